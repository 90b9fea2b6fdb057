using System.Globalization;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #region Json Serialization helper class
    public partial class WsCalrariaBulkTransferTrans_Search
    {
        /// <summary>
        /// The procedure name can be replaced by callers but is read only by Search, so each
        /// instance may target a different selection procedure.
        /// </summary>
        #if REPEAT // built in WsCalrariaBulkTransferTrans_Search.Criteria.cs
        string _SysDataSP = "ErpWeb.sp_Select"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsCalrariaBulkTransferTrans_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsCalrariaBulkTransferFK_1 { get; set; }
        public int? WsCalrariaBulkTransferFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? PaymentDate_1 { get; set; }
        public DateTime? PaymentDate_2 { get; set; }
        public string ScheduleId_1 { get; set; }
        public string ScheduleId_2 { get; set; }
        public string Narration_1 { get; set; }
        public string Narration_2 { get; set; }
        public string ReferenceNumber_1 { get; set; }
        public string ReferenceNumber_2 { get; set; }
        public string BeneficiaryAccountName_1 { get; set; }
        public string BeneficiaryAccountName_2 { get; set; }
        public string BeneficiaryAccountNumber_1 { get; set; }
        public string BeneficiaryAccountNumber_2 { get; set; }
        public string BeneficiaryBankCode_1 { get; set; }
        public string BeneficiaryBankCode_2 { get; set; }
        public string Hash_1 { get; set; }
        public string Hash_2 { get; set; }
        public int? VendorFK_1 { get; set; }
        public int? VendorFK_2 { get; set; }
        public string ResponseCode_1 { get; set; }
        public string ResponseCode_2 { get; set; }
        public string ResponseMessage_1 { get; set; }
        public string ResponseMessage_2 { get; set; }
        public bool? IsSuccessful_1 { get; set; }
        public bool? IsSuccessful_2 { get; set; }
        public string Errors_1 { get; set; }
        public string Errors_2 { get; set; }
        #endif
        #endregion
        /// <summary>
        /// Builds the text "Select:&lt;procedure&gt;:&lt;user&gt;:&lt;session&gt;:&lt;filters&gt;",
        /// where user and session fall back to "0" when the session holds no value.
        /// </summary>
        public string Search()
        {

            // Each filter term is added only when its bound is non-null, so an all-null search
            // sends an empty filter section. Numeric and date pairs give a range, with _1 as the
            // lower bound (>=) and _2 as the upper bound (<=). Text fields add a single >= term
            // from their _1 value. Terms are joined by "|", and only the EntryID term has no
            // leading separator. For example, EntryID_1 = 5 and VendorFK_2 = 12 give "EntryID>="
            // followed by valNull("5", true), then "|VendorFK<=" followed by valNull("12", true).
            // Dates pass through ToDateString before valNull, so their text format comes from that
            // helper and not from the current culture.
            return "Select:" + SysDataSP
                        + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                        + ":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ":"
                        + (EntryID_1 == null ? "" : "EntryID>=" + ErpWeb.Services.MyCode.Utils.valNull((EntryID_1).ToString(), true)) +
                        (EntryID_2 == null ? "" : "|EntryID<=" + ErpWeb.Services.MyCode.Utils.valNull((EntryID_2).ToString(), true)) +
                        (WsCalrariaBulkTransferFK_1 == null ? "" : "|WsCalrariaBulkTransferFK>=" + ErpWeb.Services.MyCode.Utils.valNull((WsCalrariaBulkTransferFK_1).ToString(), true)) +
                        (WsCalrariaBulkTransferFK_2 == null ? "" : "|WsCalrariaBulkTransferFK<=" + ErpWeb.Services.MyCode.Utils.valNull((WsCalrariaBulkTransferFK_2).ToString(), true)) +
                        (Amount_1 == null ? "" : "|Amount>=" + ErpWeb.Services.MyCode.Utils.valNull((Amount_1)?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (Amount_2 == null ? "" : "|Amount<=" + ErpWeb.Services.MyCode.Utils.valNull((Amount_2)?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (PaymentDate_1 == null ? "" : "|PaymentDate>=" + ErpWeb.Services.MyCode.Utils.valNull((ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_1)))) +
                        (PaymentDate_2 == null ? "" : "|PaymentDate<=" + ErpWeb.Services.MyCode.Utils.valNull((ErpWeb.Services.MyCode.Utils.ToDateString(PaymentDate_2)))) +
                        (ScheduleId_1 == null ? "" : "|ScheduleId>=" + ErpWeb.Services.MyCode.Utils.valNull(ScheduleId_1, false)) +
                        (Narration_1 == null ? "" : "|Narration>=" + ErpWeb.Services.MyCode.Utils.valNull(Narration_1, false)) +
                        (ReferenceNumber_1 == null ? "" : "|ReferenceNumber>=" + ErpWeb.Services.MyCode.Utils.valNull(ReferenceNumber_1, false)) +
                        (BeneficiaryAccountName_1 == null ? "" : "|BeneficiaryAccountName>=" + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryAccountName_1, false)) +
                        (BeneficiaryAccountNumber_1 == null ? "" : "|BeneficiaryAccountNumber>=" + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryAccountNumber_1, false)) +
                        (BeneficiaryBankCode_1 == null ? "" : "|BeneficiaryBankCode>=" + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryBankCode_1, false)) +
                        (Hash_1 == null ? "" : "|Hash>=" + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) +
                        (VendorFK_1 == null ? "" : "|VendorFK>=" + ErpWeb.Services.MyCode.Utils.valNull((VendorFK_1).ToString(), true)) +
                        (VendorFK_2 == null ? "" : "|VendorFK<=" + ErpWeb.Services.MyCode.Utils.valNull((VendorFK_2).ToString(), true)) +
                        (ResponseCode_1 == null ? "" : "|ResponseCode>=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)) +
                        (ResponseMessage_1 == null ? "" : "|ResponseMessage>=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseMessage_1, false)) +
                        (IsSuccessful_1 == null ? "" : "|IsSuccessful>=" + ErpWeb.Services.MyCode.Utils.valNull((IsSuccessful_1).ToString(), true)) +
                        (Errors_1 == null ? "" : "|Errors>=" + ErpWeb.Services.MyCode.Utils.valNull(Errors_1, false));
        }
    }
}
