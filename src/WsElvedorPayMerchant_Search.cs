using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorPayMerchant_Search
    {
        #if REPEAT // built in WsElvedorPayMerchant.cs
        public WsElvedorPayMerchant_Search()
        {
        }
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "WsElvedorPayApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsElvedorPayApiFK_1 { get; set; }
        [Display(Name = "MerchantName")]
        [MaxLength(250)]
        public string MerchantName_1 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_1 { get; set; }
        [Display(Name = "MerchantID")]
        [MaxLength(50)]
        public string MerchantID_1 { get; set; }
        [Display(Name = "MerchantPassword")]
        [MaxLength(50)]
        public string MerchantPassword_1 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1 { get; set; }
        [Display(Name = "GwayName")]
        [MaxLength(50)]
        public string GwayName_1 { get; set; }
        [Display(Name = "IsGwayFirst")]
        public bool? IsGwayFirst_1 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsElvedorPayApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsElvedorPayApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsElvedorPayApiFK_2 { get; set; }
        [Display(Name = "MerchantName")]
        [MaxLength(250)]
        public string MerchantName_2 { get; set; }
        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_2 { get; set; }
        [Display(Name = "MerchantID")]
        [MaxLength(50)]
        public string MerchantID_2 { get; set; }
        [Display(Name = "MerchantPassword")]
        [MaxLength(50)]
        public string MerchantPassword_2 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderFK_2 { get; set; }
        [Display(Name = "GwayName")]
        [MaxLength(50)]
        public string GwayName_2 { get; set; }
        [Display(Name = "IsGwayFirst")]
        public bool? IsGwayFirst_2 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2 { get; set; }
        #if REPEAT // built in WsElvedorPayMerchant.cs
        public string SysDataSP { private get; set; } = "[Services].[sp_WsElvedorPayMerchant_Search]";
        #endif
        public string Search()
        {
            return SysDataSP +
                " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
             + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
            + (!EntryID_1.HasValue ? "" : ",@EntryID_1= " + Utils.valNull(EntryID_1.ToString(), isNumeric: true))
            + (!EntryID_2.HasValue ? "" : ",@EntryID_2= " + Utils.valNull(EntryID_2.ToString(), isNumeric: true))
            + (!WsElvedorPayApiFK_1.HasValue ? "" : ",@WsElvedorPayApiFK_1= " + Utils.valNull(WsElvedorPayApiFK_1.ToString(), isNumeric: true))
            + (!WsElvedorPayApiFK_2.HasValue ? "" : ",@WsElvedorPayApiFK_2= " + Utils.valNull(WsElvedorPayApiFK_2.ToString(), isNumeric: true))
            + (MerchantName_1 == null ? "" : ",@MerchantName_1= " + Utils.valNull(MerchantName_1))
            + (BatchId_1 == null ? "" : ",@BatchId_1= " + Utils.valNull(BatchId_1))
            + (MerchantID_1 == null ? "" : ",@MerchantID_1= " + Utils.valNull(MerchantID_1))
            + (MerchantPassword_1 == null ? "" : ",@MerchantPassword_1= " + Utils.valNull(MerchantPassword_1))
            + (!SenderFK_1.HasValue ? "" : ",@SenderFK_1= " + Utils.valNull(SenderFK_1.ToString(), isNumeric: true))
            + (!SenderFK_2.HasValue ? "" : ",@SenderFK_2= " + Utils.valNull(SenderFK_2.ToString(), isNumeric: true))
            + (GwayName_1 == null ? "" : ",@GwayName_1= " + Utils.valNull(GwayName_1))
            + (!IsGwayFirst_1.HasValue ? "" : ",@IsGwayFirst_1= " + Utils.valNull(IsGwayFirst_1.ToString(), isNumeric: true))
            + (!IcePaymentFK_1.HasValue ? "" : ",@IcePaymentFK_1= " + Utils.valNull(IcePaymentFK_1.ToString(), isNumeric: true))
            + (!IcePaymentFK_2.HasValue ? "" : ",@IcePaymentFK_2= " + Utils.valNull(IcePaymentFK_2.ToString(), isNumeric: true))
            + (!DateConfirmed_1.HasValue ? "" : ",@DateConfirmed_1= " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
            + (!DateConfirmed_2.HasValue ? "" : ",@DateConfirmed_2= " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
            + (!CustomerMandateFK_1.HasValue ? "" : ",@CustomerMandateFK_1= " + Utils.valNull(CustomerMandateFK_1.ToString(), isNumeric: true))
            + (!CustomerMandateFK_2.HasValue ? "" : ",@CustomerMandateFK_2= " + Utils.valNull(CustomerMandateFK_2.ToString(), isNumeric: true))
            ;
        }
    }
}
