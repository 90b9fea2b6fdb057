using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtSinglePaymentReqOut_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtSinglePaymentReqHdrFK")]
        public int? WsRmtSinglePaymentReqHdrFK_1
        {
            get;
            set;
        }

        [Display(Name = "authorizationId")]
        [MaxLength(400)]
        public string authorizationId_1
        {
            get;
            set;
        }

        [Display(Name = "transRef")]
        [MaxLength(400)]
        public string transRef_1
        {
            get;
            set;
        }

        [Display(Name = "transDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? transDate_1
        {
            get;
            set;
        }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "paymentDate")]
        public DateTime? paymentDate_1
        {
            get;
            set;
        }

        [MaxLength(500)]
        [Display(Name = "responseId")]
        public string responseId_1
        {
            get;
            set;
        }

        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_1
        {
            get;
            set;
        }

        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1
        {
            get;
            set;
        }

        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_1
        {
            get;
            set;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "WsRmtSinglePaymentReqHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtSinglePaymentReqHdrFK")]
        public int? WsRmtSinglePaymentReqHdrFK_2
        {
            get;
            set;
        }

        [MaxLength(400)]
        [Display(Name = "authorizationId")]
        public string authorizationId_2
        {
            get;
            set;
        }

        [MaxLength(400)]
        [Display(Name = "transRef")]
        public string transRef_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "transDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "transDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? transDate_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "paymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "paymentDate")]
        public DateTime? paymentDate_2
        {
            get;
            set;
        }

        [MaxLength(500)]
        [Display(Name = "responseId")]
        public string responseId_2
        {
            get;
            set;
        }

        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_2
        {
            get;
            set;
        }

        [MaxLength(500)]
        [Display(Name = "status")]
        public string status_2
        {
            get;
            set;
        }

        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2
        {
            get;
            set;
        }

        #if REPEAT // built in WsRmtSinglePaymentReqOut_Search.cs
        public string SysDataSP { private get; set; } = "usp_WsRmtSinglePaymentReqOut_Search";
        #endif

        #if REPEAT // built in WsRmtSinglePaymentReqOut_Search.cs
        public string Search()
        {
            return "{\"P\":\"" + SysDataSP + "\"," + "\"UEID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + "\"," + "\"SID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + "\"," + (!EntryID_1.HasValue ? "" : "\"EntryID_1\":" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "\"EntryID_2\":" + Utils.valNull(EntryID_2.ToString(), true)) + (!WsRmtSinglePaymentReqHdrFK_1.HasValue ? "" : "\"WsRmtSinglePaymentReqHdrFK_1\":" + Utils.valNull(WsRmtSinglePaymentReqHdrFK_1.ToString(), true)) + (!WsRmtSinglePaymentReqHdrFK_2.HasValue ? "" : "\"WsRmtSinglePaymentReqHdrFK_2\":" + Utils.valNull(WsRmtSinglePaymentReqHdrFK_2.ToString(), true)) + ((authorizationId_1 == null) ? "" : "\"authorizationId_1\":" + Utils.valNull(authorizationId_1, false)) + ((transRef_1 == null) ? "" : "\"transRef_1\":" + Utils.valNull(transRef_1, false)) + (!transDate_1.HasValue ? "" : "\"transDate_1\":" + Utils.valNull(Utils.ToDateString(transDate_1))) + (!transDate_2.HasValue ? "" : "\"transDate_2\":" + Utils.valNull(Utils.ToDateString(transDate_2))) + (!paymentDate_1.HasValue ? "" : "\"paymentDate_1\":" + Utils.valNull(Utils.ToDateString(paymentDate_1))) + (!paymentDate_2.HasValue ? "" : "\"paymentDate_2\":" + Utils.valNull(Utils.ToDateString(paymentDate_2))) + ((responseId_1 == null) ? "" : "\"responseId_1\":" + Utils.valNull(responseId_1, false)) + ((responseCode_1 == null) ? "" : "\"responseCode_1\":" + Utils.valNull(responseCode_1, false)) + ((status_1 == null) ? "" : "\"status_1\":" + Utils.valNull(status_1, false)) + ((responseDescription_1 == null) ? "" : "\"responseDescription_1\":" + Utils.valNull(responseDescription_1, false)) + "}";
        }
        #endif
    }
}
