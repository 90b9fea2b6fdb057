using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Provide stored procedure for searching
	/// </summary>
	public partial class WsUnityAccountBalance_Search
	{

		#region used for val controls

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "WsUnityApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsUnityApiFK_1 { get; set; }

		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get; set; }

		[Display(Name = "AccountNumber")]
		[MaxLength(50)]
		public string AccountNumber_1 { get; set; }

		[Display(Name = "RequestDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? RequestDate_1 { get; set; }

		[Display(Name = "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_1 { get; set; }

		[Display(Name = "DrBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrBalance_1 { get; set; }

		[Display(Name = "Currency")]
		[MaxLength(20)]
		public string Currency_1 { get; set; }

		[Display(Name = "DrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrBookBalance_1 { get; set; }

		[Display(Name = "ResponseDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ResponseDate_1 { get; set; }

		[Display(Name = "CrBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrBalance_1 { get; set; }

		[Display(Name = "CrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrBookBalance_1 { get; set; }

		[Display(Name = "DrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrAvailableBalance_1 { get; set; }

		[Display(Name = "CrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrAvailableBalance_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "WsUnityApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "WsUnityApiFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsUnityApiFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_2 { get; set; }

		[Display(Name = "AccountNumber")]
		[MaxLength(50)]
		public string AccountNumber_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "RequestDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? RequestDate_2 { get; set; }

		[Display(Name = "ResponseCode")]
		[MaxLength(10)]
		public string ResponseCode_2 { get; set; }

		[Display(Name = "DrBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrBalance_2 { get; set; }

		[Display(Name = "Currency")]
		[MaxLength(20)]
		public string Currency_2 { get; set; }

		[Display(Name = "DrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrBookBalance_2 { get; set; }

		[Display(Name = "ResponseDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ResponseDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ResponseDate_2 { get; set; }

		[Display(Name = "CrBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrBalance_2 { get; set; }

		[Display(Name = "CrBookBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrBookBalance_2 { get; set; }

		[Display(Name = "DrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? DrAvailableBalance_2 { get; set; }

		[Display(Name = "CrAvailableBalance")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CrAvailableBalance_2 { get; set; }
		#endregion

		public WsUnityAccountBalance_Search()
		{

		}

		#if REPEAT // built in WsUnityAccountBalance.cs
		string _SysDataSP = "Unity_Interface.dbo.spWsUnityAccountBalance_Search";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		/// <summary>
		/// builds the search stored procedure call from the filled filter values
		/// </summary>
		public string Search()
		{
			return @"exec " + SysDataSP + @"
@SessionID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@AppID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",  @EntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (WsUnityApiFK_1 == null ? "" : ",  @WsUnityApiFK_1  = " + Utils.valNull(WsUnityApiFK_1.ToString(), true)) + (WsUnityApiFK_2 == null ? "" : ", @WsUnityApiFK_2 = " + Utils.valNull(WsUnityApiFK_2.ToString(), true)) + (CustomerBankAccountFK_1 == null ? "" : ",  @CustomerBankAccountFK_1  = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + (AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false)) + (RequestDate_1 == null ? "" : ", @RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1))) + (RequestDate_2 == null ? "" : ",  @RequestDate_2  = " + Utils.valNull(Utils.ToDateString(RequestDate_2))) + (ResponseCode_1 == null ? "" : ", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false)) + (DrBalance_1 == null ? "" : ",  @DrBalance_1  = " + Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrBalance_2 == null ? "" : ", @DrBalance_2 = " + Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Currency_1 == null ? "" : ", @Currency_1 = " + Utils.valNull(Currency_1, false)) + (DrBookBalance_1 == null ? "" : ",  @DrBookBalance_1  = " + Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrBookBalance_2 == null ? "" : ", @DrBookBalance_2 = " + Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (ResponseDate_1 == null ? "" : ", @ResponseDate_1 = " + Utils.valNull(Utils.ToDateString(ResponseDate_1))) + (ResponseDate_2 == null ? "" : ",  @ResponseDate_2  = " + Utils.valNull(Utils.ToDateString(ResponseDate_2))) + (CrBalance_1 == null ? "" : ",  @CrBalance_1  = " + Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrBalance_2 == null ? "" : ", @CrBalance_2 = " + Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrBookBalance_1 == null ? "" : ",  @CrBookBalance_1  = " + Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrBookBalance_2 == null ? "" : ", @CrBookBalance_2 = " + Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrAvailableBalance_1 == null ? "" : ",  @DrAvailableBalance_1  = " + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DrAvailableBalance_2 == null ? "" : ", @DrAvailableBalance_2 = " + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrAvailableBalance_1 == null ? "" : ",  @CrAvailableBalance_1  = " + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CrAvailableBalance_2 == null ? "" : ", @CrAvailableBalance_2 = " + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "";
		}
	}
}
