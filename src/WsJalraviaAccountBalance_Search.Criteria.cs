using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsJalraviaAccountBalance_Search
    {
        #region Declaration
 
        string sysDataSP = "ws_ms_WsJalraviaAccountBalance_Search";
        int? entryID; 
        int? wsJalraviaApiFK; 
        int? customerBankAccountFK; 
        string accountNumber; 
        DateTime? requestDate; 
        string responseCode; 
        decimal? drBalance; 
        decimal? crBalance; 
        string currency; 
        decimal? drBookBalance; 
        decimal? crBookBalance; 
        decimal? drAvailableBalance; 
        decimal? crAvailableBalance; 
        DateTime? responseDate; 
        DateTime? dateConfirmed; 
        int? customerMandateFK; 
        int? ippFundingAccountFK; 
        int? entryID2;
        int? wsJalraviaApiFK2;
        int? customerBankAccountFK2;
        string accountNumber2;
        DateTime? requestDate2;
        string responseCode2;
        decimal? drBalance2;
        decimal? crBalance2;
        string currency2;
        decimal? drBookBalance2;
        decimal? crBookBalance2;
        decimal? drAvailableBalance2;
        decimal? crAvailableBalance2;
        DateTime? responseDate2;
        DateTime? dateConfirmed2;
        int? customerMandateFK2;
        int? ippFundingAccountFK2;
        #endregion

        #region Properties 
		
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => entryID; set => entryID = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "WsJalraviaApiFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsJalraviaApiFK_1 { get => wsJalraviaApiFK; set => wsJalraviaApiFK = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get => customerBankAccountFK; set => customerBankAccountFK = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")] 
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AccountNumber_1 { get => accountNumber; set => accountNumber = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RequestDate")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_1 { get => requestDate; set => requestDate = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseCode")] 
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string ResponseCode_1 { get => responseCode; set => responseCode = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DrBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalance_1 { get => drBalance; set => drBalance = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CrBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalance_1 { get => crBalance; set => crBalance = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Currency")] 
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string Currency_1 { get => currency; set => currency = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DrBookBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBookBalance_1 { get => drBookBalance; set => drBookBalance = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CrBookBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBookBalance_1 { get => crBookBalance; set => crBookBalance = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DrAvailableBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_1 { get => drAvailableBalance; set => drAvailableBalance = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CrAvailableBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_1 { get => crAvailableBalance; set => crAvailableBalance = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseDate")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate_1 { get => responseDate; set => responseDate = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get => dateConfirmed; set => dateConfirmed = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get => customerMandateFK; set => customerMandateFK = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1 { get => ippFundingAccountFK; set => ippFundingAccountFK = value; }

        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get => entryID2; set => entryID2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(WsJalraviaApiFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "WsJalraviaApiFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsJalraviaApiFK_2 { get => wsJalraviaApiFK2; set => wsJalraviaApiFK2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(CustomerBankAccountFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get => customerBankAccountFK2; set => customerBankAccountFK2 = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")] 
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string AccountNumber_2 { get => accountNumber2; set => accountNumber2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(RequestDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "RequestDate")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_2 { get => requestDate2; set => requestDate2 = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseCode")] 
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string ResponseCode_2 { get => responseCode2; set => responseCode2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(DrBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "DrBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBalance_2 { get => drBalance2; set => drBalance2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(CrBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "CrBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBalance_2 { get => crBalance2; set => crBalance2 = value; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Currency")] 
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public string Currency_2 { get => currency2; set => currency2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(DrBookBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "DrBookBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrBookBalance_2 { get => drBookBalance2; set => drBookBalance2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(CrBookBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "CrBookBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrBookBalance_2 { get => crBookBalance2; set => crBookBalance2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(DrAvailableBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "DrAvailableBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailableBalance_2 { get => drAvailableBalance2; set => drAvailableBalance2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(CrAvailableBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "CrAvailableBalance")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailableBalance_2 { get => crAvailableBalance2; set => crAvailableBalance2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(ResponseDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseDate")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ResponseDate_2 { get => responseDate2; set => responseDate2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(DateConfirmed_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")] 
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_2 { get => dateConfirmed2; set => dateConfirmed2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(CustomerMandateFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerMandateFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_2 { get => customerMandateFK2; set => customerMandateFK2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(IppFundingAccountFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] 
        [System.ComponentModel.DataAnnotations.Display(Name = "IppFundingAccountFK")] 
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_2 { get => ippFundingAccountFK2; set => ippFundingAccountFK2 = value; }
        #endregion

        #region Business Logic / Methods

        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        #if REPEAT // built in WsJalraviaAccountBalance_Search.cs
        public string Search()
        {
            return SysDataSP + @"[" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
                     @"," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
                     (!EntryID_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                     (!EntryID_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                     (!WsJalraviaApiFK_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(WsJalraviaApiFK_1.ToString(), true)) +
                     (!WsJalraviaApiFK_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(WsJalraviaApiFK_2.ToString(), true)) +
                     (!CustomerBankAccountFK_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
                     (!CustomerBankAccountFK_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
                     (AccountNumber_1 == null ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) +
                     (!RequestDate_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))) +
                     (!RequestDate_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))) +
                     (ResponseCode_1 == null ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)) +
                     (!DrBalance_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!DrBalance_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!CrBalance_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!CrBalance_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (Currency_1 == null ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(Currency_1, false)) +
                     (!DrBookBalance_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!DrBookBalance_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!CrBookBalance_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!CrBookBalance_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!DrAvailableBalance_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!DrAvailableBalance_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!CrAvailableBalance_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!CrAvailableBalance_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                     (!ResponseDate_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_1))) +
                     (!ResponseDate_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_2))) +
                     (!DateConfirmed_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) +
                     (!DateConfirmed_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) +
                     (!CustomerMandateFK_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
                     (!CustomerMandateFK_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
                     (!IppFundingAccountFK_1.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) +
                     (!IppFundingAccountFK_2.HasValue ? "" : @",null, " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true));
        }
        #endif
        #endregion
    }
}
