using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    public partial class WsTsaRcRequest_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsTsaRcAPIFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsTsaRcAPIFK_1 { get; set; }

        [Display(Name = "LoginUser")]
        [MaxLength(250)]
        public string LoginUser_1 { get; set; }

        [Display(Name = "EncryptedPassword")]
        [MaxLength(250)]
        public string EncryptedPassword_1 { get; set; }

        [Display(Name = "RX")]
        [MaxLength(250)]
        public string RX_1 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(250)]
        public string ResponseCode_1 { get; set; }

        [Display(Name = "Bearer")]
        [MaxLength(750)]
        public string Bearer_1 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1 { get; set; }

        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IceCheckFK_1 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; }

        [Display(Name = "PaymentGatewayFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentGatewayFK_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsTsaRcAPIFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsTsaRcAPIFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsTsaRcAPIFK_2 { get; set; }

        [Display(Name = "LoginUser")]
        [MaxLength(250)]
        public string LoginUser_2 { get; set; }

        [Display(Name = "EncryptedPassword")]
        [MaxLength(250)]
        public string EncryptedPassword_2 { get; set; }

        [Display(Name = "RX")]
        [MaxLength(250)]
        public string RX_2 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(250)]
        public string ResponseCode_2 { get; set; }

        [Display(Name = "Bearer")]
        [MaxLength(750)]
        public string Bearer_2 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IppFundingAccountFK_2 { get; set; }

        [Display(Name = "IceCheckFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IceCheckFK_2 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerMandateFK_2 { get; set; }

        [Display(Name = "PaymentGatewayFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaymentGatewayFK_2 { get; set; }

        private string _SysData = "Proc_WsTsaRcRequest_SearchTest";
        #if REPEAT // built in WsTsaRcRequest.cs
        public string SysDataSP { private get { return _SysData; } set { _SysData = value; } }
        #endif

        public string Search()
        {
            return "exec " + SysDataSP + @" @ActiveUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (WsTsaRcAPIFK_1 == null ? "" : ",@WsTsaRcAPIFK_1=" + Utils.valNull(WsTsaRcAPIFK_1.ToString(), true))
                + (WsTsaRcAPIFK_2 == null ? "" : ",@WsTsaRcAPIFK_2=" + Utils.valNull(WsTsaRcAPIFK_2.ToString(), true))
                + (LoginUser_1 == null ? "" : ",@LoginUser_1=" + Utils.valNull(LoginUser_1, false))
                + (EncryptedPassword_1 == null ? "" : ",@EncryptedPassword_1=" + Utils.valNull(EncryptedPassword_1, false))
                + (RX_1 == null ? "" : ",@RX_1=" + Utils.valNull(RX_1, false))
                + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false))
                + (Bearer_1 == null ? "" : ",@Bearer_1=" + Utils.valNull(Bearer_1, false))
                + (IppFundingAccountFK_1 == null ? "" : ",@IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                + (IppFundingAccountFK_2 == null ? "" : ",@IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true))
                + (IceCheckFK_1 == null ? "" : ",@IceCheckFK_1=" + Utils.valNull(IceCheckFK_1.ToString(), true))
                + (IceCheckFK_2 == null ? "" : ",@IceCheckFK_2=" + Utils.valNull(IceCheckFK_2.ToString(), true))
                + (IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
                + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
                + (DateConfirmed_1 == null ? "" : ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2 == null ? "" : ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                + (CustomerMandateFK_1 == null ? "" : ",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true))
                + (CustomerMandateFK_2 == null ? "" : ",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true))
                + (PaymentGatewayFK_1 == null ? "" : ",@PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true))
                + (PaymentGatewayFK_2 == null ? "" : ",@PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true));
        }
    }
}
