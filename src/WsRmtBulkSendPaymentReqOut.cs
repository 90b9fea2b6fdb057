/*
 * Represents one row of the dbo table tbWsRmtBulkSendPaymentReqOut, holding authorization,
 * transaction, payment and response fields tied to a bulk send payment header by
 * WsRmtBulkSendPaymentReqHdrFK. ToStringUrlParameters is the single serializer, and ToString,
 * ToStringJson and ToStringUrl each post-process its output with fixed string replacements. The
 * header is fetched through DTO on first access and cached per instance. The static ALL and Row*
 * methods build command strings from the shared static SysDataSP, the current session's user and
 * session IDs, the search text and a number, so their result depends on session state at call
 * time.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// The schema attributes map this class to the named table, and the ForeignKey and
    /// InverseProperty attributes below pair the navigation property with
    /// WsRmtBulkSendPaymentReqHdrFK.
    /// </summary>
    [Table("tbWsRmtBulkSendPaymentReqOut", Schema = "dbo")]
    public class WsRmtBulkSendPaymentReqOut
    {
        /// <summary>
        /// Values below 1 are treated as unset, and ToStringUrlParameters then writes a fixed
        /// default fragment instead of the number.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// Values below 1 mean there is no header, so the navigation property returns null without
        /// querying and ToStringUrlParameters leaves the header out entirely.
        /// </summary>
        public int WsRmtBulkSendPaymentReqHdrFK { get; set; }

        public string authorizationId { get; set; }

        public string transRef { get; set; }

        public DateTime? transDate { get; set; }

        public DateTime? paymentDate { get; set; }

        public string responseId { get; set; }

        public string responseCode { get; set; }

        public string status { get; set; }

        public string responseDescription { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        // Names of the users who created and last updated the row (set before a save; not columns).
        public string CreatedByName { get; set; }
        public string UpdatedByName { get; set; }
        /// <summary>
        /// Like CreatedByName, UpdatedByName is never written by ToStringUrlParameters, while
        /// UpdatedBy and UpdatedOn are.
        /// </summary>
        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// IsDeleted and SysRowVersion have no unset case, so ToStringUrlParameters always writes
        /// them.
        /// </summary>
        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        /// <summary>
        /// Cache for the lazily loaded header; it stays null until a lookup returns a row.
        /// </summary>
        private WsRmtBulkSendPaymentReqHdr _WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK;

        public WsRmtBulkSendPaymentReqOut()
        {

        }

        #region Non_SQL Object Info

        public string _ModelName
        {
            get
            {
                return A.OTWB.B(988602);
            }

        }

        public string _TableName
        {
            get
            {
                return A.OTWB.B(988655);
            }

        }

        public string _SelectSQL
        {
            get
            {
                return A.OTWB.B(988712);
            }

        }

        public override string ToString()
        {

            // Uses the parent-free form and applies three fixed replacements, the last of which
            // deletes every separator fragment written after each value.
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");

        }

        public string ToStringJson(bool withParents = true)
        {

            // Defaults withParents to true, so the nested header text is included and producing it
            // may trigger the header lookup; five fixed replacements then follow.
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));

        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            // Each field emits either a value fragment or a default fragment: strings are tested
            // with IsNullOrEmpty, nullable values with HasValue, and dates are formatted by
            // DateTime's current-culture ToString. With withParents true and an FK of 7, the
            // header's own ToStringUrlParameters(true) text is nested in place of the bare number
            // 7.
            return A.OTWB.B(8419) + ((EntryID >= 1) ? (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15109)) + ((WsRmtBulkSendPaymentReqHdrFK < 1) ? "" : (withParents ? (A.OTWB.B(984266) + WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(984199) + WsRmtBulkSendPaymentReqHdrFK.ToString() + A.OTWB.B(6461)))) + (string.IsNullOrEmpty(authorizationId) ? A.OTWB.B(988848) : (A.OTWB.B(988807) + authorizationId + A.OTWB.B(6461))) + (string.IsNullOrEmpty(transRef) ? A.OTWB.B(987246) : (A.OTWB.B(987219) + transRef + A.OTWB.B(6461))) + (!transDate.HasValue ? A.OTWB.B(988920) : (A.OTWB.B(988891) + transDate.ToString() + A.OTWB.B(6461))) + (!paymentDate.HasValue ? A.OTWB.B(988984) : (A.OTWB.B(988951) + paymentDate.ToString() + A.OTWB.B(6461))) + (string.IsNullOrEmpty(responseId) ? A.OTWB.B(980638) : (A.OTWB.B(980607) + responseId + A.OTWB.B(6461))) + (string.IsNullOrEmpty(responseCode) ? A.OTWB.B(980706) : (A.OTWB.B(980671) + responseCode + A.OTWB.B(6461))) + (string.IsNullOrEmpty(status) ? A.OTWB.B(199067) : (A.OTWB.B(199044) + status + A.OTWB.B(6461))) + (string.IsNullOrEmpty(responseDescription) ? A.OTWB.B(980792) : (A.OTWB.B(980743) + responseDescription + A.OTWB.B(6461))) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) + A.OTWB.B(16224);

        }

        public string ToStringUrl()
        {

            // Strips the leading fragment, the closing fragment and every per-value separator from
            // the parent-free form.
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");

        }
        #endregion

        [InverseProperty("WsRmtBulkSendPaymentReqOutWsRmtBulkSendPaymentReqHdrFKs"), ForeignKey("WsRmtBulkSendPaymentReqHdrFK")]
        public virtual WsRmtBulkSendPaymentReqHdr WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK
        {

            get
            {
                // If the cached field is null, this queries DTO with a fixed filter followed by
                // the FK number and caches the first row. When the query finds nothing, null is
                // returned and is not cached, so the next access queries again.
                return (WsRmtBulkSendPaymentReqHdrFK < 1) ? null : (this._WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK ?? (this._WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK = DTO.WsRmtBulkSendPaymentReqHdr_X(A.OTWB.B(984761) + WsRmtBulkSendPaymentReqHdrFK.ToString()).FirstOrDefault()));
            }

        }

        /// <summary>
        /// Because it is static, one value is shared by every instance and caller, and its private
        /// getter means only this class's string builders read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = A.OTWB.B(989019);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            // For ALL("abc", 2, 50), the string ends with the search text passed through valNull,
            // then "2" and then "50". Both numbers are formatted with the invariant culture, so
            // their text does not follow the thread's culture.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowFirst(int id, string search = "")
        {

            // Uses the same prefix as ALL. RowFirst, RowLast, RowPrevious and RowNext differ only
            // in the fixed fragment placed before the id, so which row is returned is decided by
            // whatever consumes the string.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowLast(int id, string search = "")
        {

            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowPrevious(int id, string search = "")
        {

            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowNext(int id, string search = "")
        {

            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string bulkRef { get; set; }
    }

}
