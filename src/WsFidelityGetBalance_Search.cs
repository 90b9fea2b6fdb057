using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsFidelityGetBalance_Search 
    {

#region Public Members
#region Public Members (Search)
private string _SysDataSP = "WsFidelityGetBalance_Search";
        private int? _EntryID = null;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {
            get 
			{
				return _EntryID;
			}
            set
			{
				_EntryID = value;
			}
        }
		private int? _WsFidelityApiFK = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsFidelityApiFK")]
        public int? WsFidelityApiFK_1 {
            get 
			{
				return _WsFidelityApiFK;
			}
            set
			{
				_WsFidelityApiFK = value;
			}
        }
    private string _ClientId = null;
    [Display(Name = "ClientId")]
    [MaxLength(50)]
        public string ClientId_1 {
            get 
			{
				return _ClientId;
			}
            set
			{
				_ClientId = value;
			}
        }
		private string _ClientKey = null;
        [Display(Name = "ClientKey")]
        [MaxLength(50)]
        public string ClientKey_1 {
            get 
			{
				return _ClientKey;
			}
            set
			{
				_ClientKey = value;
			}
        }
		private string _AccountNumber = null;
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 {
            get 
			{
				return _AccountNumber;
			}
            set
			{
				_AccountNumber = value;
			}
        }
		private DateTime? _BalanceDate = null;
        [Display(Name = "BalanceDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BalanceDate_1 {
            get 
			{
				return _BalanceDate;
			}
            set
			{
				_BalanceDate = value;
			}
        }
		private string _StatusCode = null;
        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public string StatusCode_1 {
            get 
			{
				return _StatusCode;
			}
            set
			{
				_StatusCode = value;
			}
        }
		private string _StatusMessage = null;
        [Display(Name = "StatusMessage")]
        [MaxLength(150)]
        public string StatusMessage_1 {
            get 
			{
				return _StatusMessage;
			}
            set
			{
				_StatusMessage = value;
			}
        }
		private decimal? _DrAvailableBalance = null;
        [Display(Name = "DrAvailableBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_1 {
            get 
			{
				return _DrAvailableBalance;
			}
            set
			{
				_DrAvailableBalance = value;
			}
        }
		private string _AccountName = null;
        [Display(Name = "AccountName")]
        [MaxLength(150)]
        public string AccountName_1 {
            get 
			{
				return _AccountName;
			}
            set
			{
				_AccountName = value;
			}
        }
		private string _Nuban = null;
        [Display(Name = "Nuban")]
        [MaxLength(50)]
        public string Nuban_1 {
            get 
			{
				return _Nuban;
			}
            set
			{
				_Nuban = value;
			}
        }
		private string _BankSortCode = null;
        [Display(Name = "BankSortCode")]
        [MaxLength(50)]
        public string BankSortCode_1 {
            get 
			{
				return _BankSortCode;
			}
            set
			{
				_BankSortCode = value;
			}
        }
		private string _AccountCurrency = null;
        [Display(Name = "AccountCurrency")]
        [MaxLength(20)]
        public string AccountCurrency_1 {
            get 
			{
				return _AccountCurrency;
			}
            set
			{
				_AccountCurrency = value;
			}
        }
		private DateTime? _DateOfBalance = null;
        [Display(Name = "DateOfBalance")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateOfBalance_1 {
            get 
			{
				return _DateOfBalance;
			}
            set
			{
				_DateOfBalance = value;
			}
        }
		private int? _CustomerBankAccountFK = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 {
            get 
			{
				return _CustomerBankAccountFK;
			}
            set
			{
				_CustomerBankAccountFK = value;
			}
        }
		private decimal? _CrAvailableBalance = null;
        [Display(Name = "CrAvailableBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_1 {
            get 
			{
				return _CrAvailableBalance;
			}
            set
			{
				_CrAvailableBalance = value;
			}
        }
		private decimal? _DrBookBalance = null;
        [Display(Name = "DrBookBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBookBalance_1 {
            get 
			{
				return _DrBookBalance;
			}
            set
			{
				_DrBookBalance = value;
			}
        }
		private decimal? _CrBookBalance = null;
        [Display(Name = "CrBookBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBookBalance_1 {
            get 
			{
				return _CrBookBalance;
			}
            set
			{
				_CrBookBalance = value;
			}
        }
private int? _EntryID2 = null;
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 {
            get 
			{
				return _EntryID2;
			}
            set
			{
				_EntryID2 = value;
			}
        }
		private int? _WsFidelityApiFK2 = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsFidelityApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsFidelityApiFK")]
        public int? WsFidelityApiFK_2 {
            get 
			{
				return _WsFidelityApiFK2;
			}
            set
			{
				_WsFidelityApiFK2 = value;
			}
        }
    private string _ClientId2 = null;
    [Display(Name = "ClientId")]
    [MaxLength(50)]
        public string ClientId_2 {
            get 
			{
				return _ClientId2;
			}
            set
			{
				_ClientId2 = value;
			}
        }
		private string _ClientKey2 = null;
        [Display(Name = "ClientKey")]
        [MaxLength(50)]
        public string ClientKey_2 {
            get 
			{
				return _ClientKey2;
			}
            set
			{
				_ClientKey2 = value;
			}
        }
		private string _AccountNumber2 = null;
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_2 {
            get 
			{
				return _AccountNumber2;
			}
            set
			{
				_AccountNumber2 = value;
			}
        }
		private DateTime? _BalanceDate2 = null;
        [Display(Name = "BalanceDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "BalanceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? BalanceDate_2 {
            get 
			{
				return _BalanceDate2;
			}
            set
			{
				_BalanceDate2 = value;
			}
        }
		private string _StatusCode2 = null;
        [Display(Name = "StatusCode")]
        [MaxLength(50)]
        public string StatusCode_2 {
            get 
			{
				return _StatusCode2;
			}
            set
			{
				_StatusCode2 = value;
			}
        }
		private string _StatusMessage2 = null;
        [Display(Name = "StatusMessage")]
        [MaxLength(150)]
        public string StatusMessage_2 {
            get 
			{
				return _StatusMessage2;
			}
            set
			{
				_StatusMessage2 = value;
			}
        }
		private decimal? _DrAvailableBalance2 = null;
        [Display(Name = "DrAvailableBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DrAvailableBalance_2 {
            get 
			{
				return _DrAvailableBalance2;
			}
            set
			{
				_DrAvailableBalance2 = value;
			}
        }
		private string _AccountName2 = null;
        [Display(Name = "AccountName")]
        [MaxLength(150)]
        public string AccountName_2 {
            get 
			{
				return _AccountName2;
			}
            set
			{
				_AccountName2 = value;
			}
        }
		private string _Nuban2 = null;
        [Display(Name = "Nuban")]
        [MaxLength(50)]
        public string Nuban_2 {
            get 
			{
				return _Nuban2;
			}
            set
			{
				_Nuban2 = value;
			}
        }
		private string _BankSortCode2 = null;
        [Display(Name = "BankSortCode")]
        [MaxLength(50)]
        public string BankSortCode_2 {
            get 
			{
				return _BankSortCode2;
			}
            set
			{
				_BankSortCode2 = value;
			}
        }
		private string _AccountCurrency2 = null;
        [Display(Name = "AccountCurrency")]
        [MaxLength(20)]
        public string AccountCurrency_2 {
            get 
			{
				return _AccountCurrency2;
			}
            set
			{
				_AccountCurrency2 = value;
			}
        }
		private DateTime? _DateOfBalance2 = null;
        [Display(Name = "DateOfBalance")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateOfBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateOfBalance_2 {
            get 
			{
				return _DateOfBalance2;
			}
            set
			{
				_DateOfBalance2 = value;
			}
        }
		private int? _CustomerBankAccountFK2 = null;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_2 {
            get 
			{
				return _CustomerBankAccountFK2;
			}
            set
			{
				_CustomerBankAccountFK2 = value;
			}
        }
		private decimal? _CrAvailableBalance2 = null;
        [Display(Name = "CrAvailableBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CrAvailableBalance_2 {
            get 
			{
				return _CrAvailableBalance2;
			}
            set
			{
				_CrAvailableBalance2 = value;
			}
        }
		private decimal? _DrBookBalance2 = null;
        [Display(Name = "DrBookBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DrBookBalance_2 {
            get 
			{
				return _DrBookBalance2;
			}
            set
			{
				_DrBookBalance2 = value;
			}
        }
		private decimal? _CrBookBalance2 = null;
        [Display(Name = "CrBookBalance")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrBookBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? CrBookBalance_2 {
            get 
			{
				return _CrBookBalance2;
			}
            set
			{
				_CrBookBalance2 = value;
			}
        }
        public string SysDataSP
        {
            private get 
			{
				return _SysDataSP;
			}
            set
			{
				_SysDataSP = value;
			}
        }
#endregion
		#region Query
        #if REPEAT // built in WsFidelityGetBalance.cs
        public string Search()
        {
			return
			" , @pgSize=" + SysDataSP +
			" , @LoggedInUser=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
			" , @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
			(EntryID_1 == null ? "" : " , @EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : " , @EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(WsFidelityApiFK_1 == null ? "" : " , @WsFidelityApiFK=" + MyCode.Utils.valNull(WsFidelityApiFK_1.ToString(), true)) +
			(WsFidelityApiFK_2 == null ? "" : " , @WsFidelityApiFK2=" + MyCode.Utils.valNull(WsFidelityApiFK_2.ToString(), true)) +
			(ClientId_1 == null ? "" : " , @ClientId=" + MyCode.Utils.valNull(ClientId_1)) +
			(ClientKey_1 == null ? "" : " , @ClientKey=" + MyCode.Utils.valNull(ClientKey_1)) +
			(AccountNumber_1 == null ? "" : " , @AccountNumber=" + MyCode.Utils.valNull(AccountNumber_1)) +
			(BalanceDate_1 == null ? "" : " , @BalanceDate=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BalanceDate_1))) +
			(BalanceDate_2 == null ? "" : " , @BalanceDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BalanceDate_2))) +
			(StatusCode_1 == null ? "" : " , @StatusCode=" + MyCode.Utils.valNull(StatusCode_1)) +
			(StatusMessage_1 == null ? "" : " , @StatusMessage=" + MyCode.Utils.valNull(StatusMessage_1)) +
			(DrAvailableBalance_1 == null ? "" : " , @DrAvailableBalance=" + MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(DrAvailableBalance_2 == null ? "" : " , @DrAvailableBalance2=" + MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(AccountName_1 == null ? "" : " , @AccountName=" + MyCode.Utils.valNull(AccountName_1)) +
			(Nuban_1 == null ? "" : " , @Nuban=" + MyCode.Utils.valNull(Nuban_1)) +
			(BankSortCode_1 == null ? "" : " , @BankSortCode=" + MyCode.Utils.valNull(BankSortCode_1)) +
			(AccountCurrency_1 == null ? "" : " , @AccountCurrency=" + MyCode.Utils.valNull(AccountCurrency_1)) +
			(DateOfBalance_1 == null ? "" : " , @DateOfBalance=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfBalance_1))) +
			(DateOfBalance_2 == null ? "" : " , @DateOfBalance2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfBalance_2))) +
			(CustomerBankAccountFK_1 == null ? "" : " , @CustomerBankAccountFK=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
			(CustomerBankAccountFK_2 == null ? "" : " , @CustomerBankAccountFK2=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
			(CrAvailableBalance_1 == null ? "" : " , @CrAvailableBalance=" + MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(CrAvailableBalance_2 == null ? "" : " , @CrAvailableBalance2=" + MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(DrBookBalance_1 == null ? "" : " , @DrBookBalance=" + MyCode.Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(DrBookBalance_2 == null ? "" : " , @DrBookBalance2=" + MyCode.Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(CrBookBalance_1 == null ? "" : " , @CrBookBalance=" + MyCode.Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(CrBookBalance_2 == null ? "" : " , @CrBookBalance2=" + MyCode.Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));

        }
        #endif
		#endregion
#endregion
    }
}
