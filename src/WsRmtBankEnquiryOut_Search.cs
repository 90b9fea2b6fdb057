using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary> Searching class for ws_rmt_bank_enquiry_out </summary>
    public partial class WsRmtBankEnquiryOut_Search
    {
        /// <summary> Primary Key </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary> Foreign Key </summary>
        [Display(Name = "WsRmtBankEnquiryHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtBankEnquiryHdrFK_1 { get; set; }

        /// <summary> Bank Code </summary>
        [Display(Name = "bankCode")]
        [MaxLength(50)]
        public string bankCode_1 { get; set; }

        /// <summary> Bank Name </summary>
        [Display(Name = "bankName")]
        [MaxLength(250)]
        public string bankName_1 { get; set; }

        /// <summary> Bank Type </summary>
        [Display(Name = "bankType")]
        [MaxLength(500)]
        public string bankType_1 { get; set; }

        /// <summary> Response Id </summary>
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_1 { get; set; }

        /// <summary> Response Code </summary>
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1 { get; set; }

        /// <summary> Status </summary>
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_1 { get; set; }

        /// <summary> Response Description </summary>
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_1 { get; set; }

        /// <summary> Primary Key </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary> Foreign Key </summary>
        [Display(Name = "WsRmtBankEnquiryHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtBankEnquiryHdrFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtBankEnquiryHdrFK_2 { get; set; }

        /// <summary> Bank Code </summary>
        [Display(Name = "bankCode")]
        [MaxLength(50)]
        public string bankCode_2 { get; set; }

        /// <summary> Bank Name </summary>
        [Display(Name = "bankName")]
        [MaxLength(250)]
        public string bankName_2 { get; set; }

        /// <summary> Bank Type </summary>
        [Display(Name = "bankType")]
        [MaxLength(500)]
        public string bankType_2 { get; set; }

        /// <summary> Response Id </summary>
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_2 { get; set; }

        /// <summary> Response Code </summary>
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_2 { get; set; }

        /// <summary> Status </summary>
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_2 { get; set; }

        /// <summary> Response Description </summary>
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2 { get; set; }

        private string _sysDataSP = "ws_rmt_bank_enquiry_out_s ";
        #if REPEAT // built in WsRmtBankEnquiryOut_Search-WsRmtBulkSendPaymentReqHdr.cs
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endif

        /// <summary> Build search query </summary>
        public string Search()
        {
            return
                 " Exec " + SysDataSP
                + "@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (EntryID_1.HasValue ? ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
        + (EntryID_2.HasValue ? ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
        + (WsRmtBankEnquiryHdrFK_1.HasValue ? ",@WsRmtBankEnquiryHdrFK_1 = " + MyCode.Utils.valNull(WsRmtBankEnquiryHdrFK_1.ToString(), true) : "")
        + (WsRmtBankEnquiryHdrFK_2.HasValue ? ",@WsRmtBankEnquiryHdrFK_2 = " + MyCode.Utils.valNull(WsRmtBankEnquiryHdrFK_2.ToString(), true) : "")
        + (bankCode_1 != null ? ",@bankCode_1 = " + MyCode.Utils.valNull(bankCode_1) : "")
        + (bankName_1 != null ? ",@bankName_1 = " + MyCode.Utils.valNull(bankName_1) : "")
        + (bankType_1 != null ? ",@bankType_1 = " + MyCode.Utils.valNull(bankType_1) : "")
        + (responseId_1 != null ? ",@responseId_1 = " + MyCode.Utils.valNull(responseId_1) : "")
        + (responseCode_1 != null ? ",@responseCode_1 = " + MyCode.Utils.valNull(responseCode_1) : "")
        + (status_1 != null ? ",@status_1 = " + MyCode.Utils.valNull(status_1) : "")
        + (responseDescription_1 != null ? ",@responseDescription_1 = " + MyCode.Utils.valNull(responseDescription_1) : "")
        + ""
                ;
        }
    }
}
