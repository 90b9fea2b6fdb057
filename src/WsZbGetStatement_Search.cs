using ErpWeb.Services.MyCode;
using System;
using System.Web;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class WsZbGetStatement_Search
    {
        string _SysDataSP = "dbsp_ZetaPay_Container_Search";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsZbApiFK")]
        public int? WsZbApiFK_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "BatchId")]
        public string BatchId_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "CustomerID")]
        public string CustomerID_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Username")]
        public string Username_1 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_1 { get; set; }
        [Display(Name = "fromTransactionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? fromTransactionDate_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "toTransactionDate")]
        [DataType(DataType.Date)]
        public DateTime? toTransactionDate_1 { get; set; }
        [Display(Name = "RequestDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_1 { get; set; }
        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_1 { get; set; }
        [Display(Name = "ResponseDesc")]
        [MaxLength(250)]
        public string ResponseDesc_1 { get; set; }
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        public DateTime? DateConfirmed_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")]
        public int? CustomerMandateFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsZbApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsZbApiFK")]
        public int? WsZbApiFK_2 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }
        [Display(Name = "CustomerID")]
        [MaxLength(50)]
        public string CustomerID_2 { get; set; }
        [Display(Name = "Username")]
        [MaxLength(50)]
        public string Username_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Password")]
        public string Password_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "fromTransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "fromTransactionDate")]
        public DateTime? fromTransactionDate_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "toTransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "toTransactionDate")]
        public DateTime? toTransactionDate_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "RequestDate")]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RequestDate_2 { get; set; }
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get; set; }
        [Display(Name = "ResponseDesc")]
        [MaxLength(250)]
        public string ResponseDesc_2 { get; set; }
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_2 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_2 { get; set; }

        #if REPEAT // built in WsZbGetStatement.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return SysDataSP + " @intUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + "@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                 + (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                 + (WsZbApiFK_1 == null ? "" : ",@WsZbApiFK_1=" + MyCode.Utils.valNull(WsZbApiFK_1.ToString(), true))
                 + (WsZbApiFK_2 == null ? "" : ",@WsZbApiFK_2=" + MyCode.Utils.valNull(WsZbApiFK_2.ToString(), true))
                 + (BatchId_1 == null ? "" : ",@BatchId_1=" + MyCode.Utils.valNull(BatchId_1, false))
                 + (AccountNumber_1 == null ? "" : ",@AccountNumber_1=" + MyCode.Utils.valNull(AccountNumber_1, false))
                 + (CustomerID_1 == null ? "" : ",@CustomerID_1=" + MyCode.Utils.valNull(CustomerID_1, false))
                 + (Username_1 == null ? "" : ",@Username_1=" + MyCode.Utils.valNull(Username_1, false))
                 + (Password_1 == null ? "" : ",@Password_1=" + MyCode.Utils.valNull(Password_1, false))
                 + (fromTransactionDate_1 == null ? "" : ",@fromTransactionDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(fromTransactionDate_1)))
                 + (fromTransactionDate_2 == null ? "" : ",@fromTransactionDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(fromTransactionDate_2)))
                 + (toTransactionDate_1 == null ? "" : ",@toTransactionDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(toTransactionDate_1)))
                 + (toTransactionDate_2 == null ? "" : ",@toTransactionDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(toTransactionDate_2)))
                 + (RequestDate_1 == null ? "" : ",@RequestDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1)))
                 + (RequestDate_2 == null ? "" : ",@RequestDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2)))
                 + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + MyCode.Utils.valNull(ResponseCode_1, false))
                 + (ResponseDesc_1 == null ? "" : ",@ResponseDesc_1=" + MyCode.Utils.valNull(ResponseDesc_1, false))
                 + (CustomerBankAccountFK_1 == null ? "" : ",@CustomerBankAccountFK_1=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
                 + (CustomerBankAccountFK_2 == null ? "" : ",@CustomerBankAccountFK_2=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                 + (DateConfirmed_1 == null ? "" : ",@DateConfirmed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)))
                 + (DateConfirmed_2 == null ? "" : ",@DateConfirmed_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)))
                 + (CustomerMandateFK_1 == null ? "" : ",@CustomerMandateFK_1=" + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true))
                 + (CustomerMandateFK_2 == null ? "" : ",@CustomerMandateFK_2=" + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true))
                 + (IppFundingAccountFK_1 == null ? "" : ",@IppFundingAccountFK_1=" + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                 + (IppFundingAccountFK_2 == null ? "" : ",@IppFundingAccountFK_2=" + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true));
        }
    }
}
