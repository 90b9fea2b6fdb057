using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

// Base validation rules for entity  WsWrittenPaymentTrans


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsWrittenPaymentTrans_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsWrittenPaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsWrittenPaymentFK_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]

        public decimal? Amount_1 { get; set; }

        [Display(Name = "PaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        public DateTime? PaymentDate_1 { get; set; }

        [Display(Name = "Reference")]
        [MaxLength(150)]
        public string Reference_1 { get; set; }

        [Display(Name = "Remarks")]
        [MaxLength(100)]
        public string Remarks_1 { get; set; }

        [Display(Name = "BeneficiaryCode")]
        [MaxLength(50)]
        public string BeneficiaryCode_1 { get; set; }

        [Display(Name = "BeneficiaryName")]
        [MaxLength(250)]
        public string BeneficiaryName_1 { get; set; }

        [Display(Name = "BeneficiaryAcctNumber")]
        [MaxLength(50)]
        public string BeneficiaryAcctNumber_1 { get; set; }

        [Display(Name = "BeneficiaryBankCode")]
        [MaxLength(50)]
        public string BeneficiaryBankCode_1 { get; set; }

        [Display(Name = "ResponseDescription")]
        [MaxLength(250)]
        public string ResponseDescription_1 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_1 { get; set; }

        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BeneficiaryFK_1 { get; set; }

        [Display(Name = "PaymentStatus")]
        [MaxLength(150)]
        public string PaymentStatus_1 { get; set; }

        [Display(Name = "LastStatusCheckDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        public DateTime? LastStatusCheckDate_1 { get; set; }

        [Display(Name = "PaymentStatusRef")]
        [MaxLength(150)]
        public string PaymentStatusRef_1 { get; set; }

        [Display(Name = "SelectionRowsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SelectionRowsFK_1 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsWrittenPaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsWrittenPaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsWrittenPaymentFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "PaymentDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentDate_2 { get; set; }

        [Display(Name = "Reference")]
        [MaxLength(150)]
        public string Reference_2 { get; set; }

        [Display(Name = "Remarks")]
        [MaxLength(100)]
        public string Remarks_2 { get; set; }

        [Display(Name = "BeneficiaryCode")]
        [MaxLength(50)]
        public string BeneficiaryCode_2 { get; set; }

        [Display(Name = "BeneficiaryName")]
        [MaxLength(250)]
        public string BeneficiaryName_2 { get; set; }

        [Display(Name = "BeneficiaryAcctNumber")]
        [MaxLength(50)]
        public string BeneficiaryAcctNumber_2 { get; set; }

        [Display(Name = "BeneficiaryBankCode")]
        [MaxLength(50)]
        public string BeneficiaryBankCode_2 { get; set; }

        [Display(Name = "ResponseDescription")]
        [MaxLength(250)]
        public string ResponseDescription_2 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_2 { get; set; }

        [Display(Name = "BeneficiaryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BeneficiaryFK_2 { get; set; }

        [Display(Name = "PaymentStatus")]
        [MaxLength(150)]
        public string PaymentStatus_2 { get; set; }

        [Display(Name = "LastStatusCheckDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "LastStatusCheckDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? LastStatusCheckDate_2 { get; set; }

        [Display(Name = "PaymentStatusRef")]
        [MaxLength(150)]
        public string PaymentStatusRef_2 { get; set; }

        [Display(Name = "SelectionRowsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SelectionRowsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SelectionRowsFK_2 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2 { get; set; }

        public string SysDataSP { private get; set; } = "ssWrittenPaymentTrans";

        #if REPEAT // built in WsWrittenPaymentTrans_Search-PhoneLogCall.cs
        public String Search()
        {
            return
             "exec " + this.SysDataSP + " @sysMode='q' " +
                    ",@sysEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ",@sysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                    (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (WsWrittenPaymentFK_1 == null ? "" : ",@WsWrittenPaymentFK_1=" + Utils.valNull(WsWrittenPaymentFK_1.ToString(), true)) + (WsWrittenPaymentFK_2 == null ? "" : ",@WsWrittenPaymentFK_2=" + Utils.valNull(WsWrittenPaymentFK_2.ToString(), true)) + (Amount_1 == null ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Amount_2 == null ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (PaymentDate_1 == null ? "" : ",@PaymentDate_1=" + Utils.valNull(Utils.ToDateString(PaymentDate_1))) + (PaymentDate_2 == null ? "" : ",@PaymentDate_2=" + Utils.valNull(Utils.ToDateString(PaymentDate_2))) + (Reference_1 == null ? "" : ",@Reference_1=" + Utils.valNull(Reference_1, false)) + (Remarks_1 == null ? "" : ",@Remarks_1=" + Utils.valNull(Remarks_1, false)) + (BeneficiaryCode_1 == null ? "" : ",@BeneficiaryCode_1=" + Utils.valNull(BeneficiaryCode_1, false)) + (BeneficiaryName_1 == null ? "" : ",@BeneficiaryName_1=" + Utils.valNull(BeneficiaryName_1, false)) + (BeneficiaryAcctNumber_1 == null ? "" : ",@BeneficiaryAcctNumber_1=" + Utils.valNull(BeneficiaryAcctNumber_1, false)) + (BeneficiaryBankCode_1 == null ? "" : ",@BeneficiaryBankCode_1=" + Utils.valNull(BeneficiaryBankCode_1, false)) + (ResponseDescription_1 == null ? "" : ",@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false)) + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false)) + (BeneficiaryFK_1 == null ? "" : ",@BeneficiaryFK_1=" + Utils.valNull(BeneficiaryFK_1.ToString(), true)) + (BeneficiaryFK_2 == null ? "" : ",@BeneficiaryFK_2=" + Utils.valNull(BeneficiaryFK_2.ToString(), true)) + (PaymentStatus_1 == null ? "" : ",@PaymentStatus_1=" + Utils.valNull(PaymentStatus_1, false)) + (LastStatusCheckDate_1 == null ? "" : ",@LastStatusCheckDate_1=" + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_1))) + (LastStatusCheckDate_2 == null ? "" : ",@LastStatusCheckDate_2=" + Utils.valNull(Utils.ToDateString(LastStatusCheckDate_2))) + (PaymentStatusRef_1 == null ? "" : ",@PaymentStatusRef_1=" + Utils.valNull(PaymentStatusRef_1, false)) + (SelectionRowsFK_1 == null ? "" : ",@SelectionRowsFK_1=" + Utils.valNull(SelectionRowsFK_1.ToString(), true)) + (SelectionRowsFK_2 == null ? "" : ",@SelectionRowsFK_2=" + Utils.valNull(SelectionRowsFK_2.ToString(), true)) + (IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))

             ;
        }
        #endif
    }
}
