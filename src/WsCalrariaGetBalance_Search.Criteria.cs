using System.Globalization;
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

using System.Linq.Expressions;

namespace ErpWeb.Services.Models {
	[Bind(Exclude = "SysDataSP")]
	public partial class WsCalrariaGetBalance_Search {
		#if REPEAT // built in WsCalrariaGetBalance_Search.cs
		public WsCalrariaGetBalance_Search() {
		}
		#endif
		  
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		        
		[Display(Name = "WsCalrariaApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsCalrariaApiFK_1 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "AppId")]
		public string AppId_1 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "AppKey")]
		public string AppKey_1 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "AccountNumber")]
		public string AccountNumber_1 { get; set; }
		        
		[Display(Name = "BalanceDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? BalanceDate_1 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "StatusCode")]
		public string StatusCode_1 { get; set; }
		        
		[MaxLength(150)]
		[Display(Name = "StatusMessage")]
		public string StatusMessage_1 { get; set; }
		        
		[Display(Name = "DrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrAvailableBalance_1 { get; set; }
		        
		[MaxLength(150)]
		[Display(Name = "AccountName")]
		public string AccountName_1 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "Nuban")]
		public string Nuban_1 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "BankSortCode")]
		public string BankSortCode_1 { get; set; }
		        
		[MaxLength(20)]
		[Display(Name = "AccountCurrency")]
		public string AccountCurrency_1 { get; set; }
		        
		[Display(Name = "DateOfBalance")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateOfBalance_1 { get; set; }
		        
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get; set; }
		        
		[Display(Name = "CrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrAvailableBalance_1 { get; set; }
		        
		[Display(Name = "DrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrBookBalance_1 { get; set; }
		        
		[Display(Name = "CrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrBookBalance_1 { get; set; }
		        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		        
		[Display(Name = "WsCalrariaApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsCalrariaApiFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsCalrariaApiFK_2 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "AppId")]
		public string AppId_2 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "AppKey")]
		public string AppKey_2 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "AccountNumber")]
		public string AccountNumber_2 { get; set; }
		        
		[Display(Name = "BalanceDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BalanceDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? BalanceDate_2 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "StatusCode")]
		public string StatusCode_2 { get; set; }
		        
		[MaxLength(150)]
		[Display(Name = "StatusMessage")]
		public string StatusMessage_2 { get; set; }
		        
		[Display(Name = "DrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DrAvailableBalance_2 { get; set; }
		        
		[MaxLength(150)]
		[Display(Name = "AccountName")]
		public string AccountName_2 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "Nuban")]
		public string Nuban_2 { get; set; }
		        
		[MaxLength(50)]
		[Display(Name = "BankSortCode")]
		public string BankSortCode_2 { get; set; }
		        
		[MaxLength(20)]
		[Display(Name = "AccountCurrency")]
		public string AccountCurrency_2 { get; set; }
		        
		[Display(Name = "DateOfBalance")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateOfBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateOfBalance_2 { get; set; }
		        
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerBankAccountFK_2 { get; set; }
		        
		[Display(Name = "CrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CrAvailableBalance_2 { get; set; }
		        
		[Display(Name = "DrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DrBookBalance_2 { get; set; }
		        
		[Display(Name = "CrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CrBookBalance_2 { get; set; }
		        
		string sysDataSP = "WsCalrariaGetBalanceWithPaging_SELECT";
		public string SysDataSP {
			private get {
				return this.sysDataSP;
			}
			set {
				this.sysDataSP = value;
			}
		}
		#if REPEAT // built in WsCalrariaGetBalance_Search.cs
		public string Search() {
			return "EXEC " + this.SysDataSP + " " + "@PageSize=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@PageNumber=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (this.WsCalrariaApiFK_1 == null ? "" : ",@WsCalrariaApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsCalrariaApiFK_1.ToString(), true)) + (this.WsCalrariaApiFK_2 == null ? "" : ",@WsCalrariaApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.WsCalrariaApiFK_2.ToString(), true)) + (this.AppId_1 == null ? "" : ",@AppId_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AppId_1, false)) + (this.AppKey_1 == null ? "" : ",@AppKey_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AppKey_1, false)) + (this.AccountNumber_1 == null ? "" : ",@AccountNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AccountNumber_1, false)) + (this.BalanceDate_1 == null ? "" : ",@BalanceDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BalanceDate_1))) + (this.BalanceDate_2 == null ? "" : ",@BalanceDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BalanceDate_2))) + (this.StatusCode_1 == null ? "" : ",@StatusCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.StatusCode_1, false)) + (this.StatusMessage_1 == null ? "" : ",@StatusMessage_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.StatusMessage_1, false)) + (this.DrAvailableBalance_1 == null ? "" : ",@DrAvailableBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.DrAvailableBalance_2 == null ? "" : ",@DrAvailableBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.AccountName_1 == null ? "" : ",@AccountName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AccountName_1, false)) + (this.Nuban_1 == null ? "" : ",@Nuban_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Nuban_1, false)) + (this.BankSortCode_1 == null ? "" : ",@BankSortCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.BankSortCode_1, false)) + (this.AccountCurrency_1 == null ? "" : ",@AccountCurrency_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AccountCurrency_1, false)) + (this.DateOfBalance_1 == null ? "" : ",@DateOfBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateOfBalance_1))) + (this.DateOfBalance_2 == null ? "" : ",@DateOfBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateOfBalance_2))) + (this.CustomerBankAccountFK_1 == null ? "" : ",@CustomerBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_1.ToString(), true)) + (this.CustomerBankAccountFK_2 == null ? "" : ",@CustomerBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CustomerBankAccountFK_2.ToString(), true)) + (this.CrAvailableBalance_1 == null ? "" : ",@CrAvailableBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.CrAvailableBalance_2 == null ? "" : ",@CrAvailableBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.DrBookBalance_1 == null ? "" : ",@DrBookBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.DrBookBalance_2 == null ? "" : ",@DrBookBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.CrBookBalance_1 == null ? "" : ",@CrBookBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (this.CrBookBalance_2 == null ? "" : ",@CrBookBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
		#endif
	}
}
