/*
 * Builds command text for a stored procedure that reads payment gateway response rows, and maps
 * those rows to an entity with lazily loaded links to its request and payment.
 * WsPmtGateWayResponse_Search turns whichever filter values are set into an argument list. The
 * entity's static ALL and Row methods build paging and single-row calls. Every call text starts
 * with the procedure name held in SysDataSP, a literal 0, the current user's ID and the session
 * ID, all read at call time, so these methods need a live session. The entity's text forms all
 * come from ToStringUrlParameters, with characters stripped or escaped.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot set the procedure name; only code can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class WsPmtGateWayResponse_Search
    {

        /// <summary>
        /// Each _1 and _2 filter is appended as its own value, in the order declared here.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsPmtGateWayRequestFK_1 { get; set; }
        public int? WsPmtGateWayRequestFK_2 { get; set; }
        public int? PgPaymentFK_1 { get; set; }
        public int? PgPaymentFK_2 { get; set; }
        public string Pending_1 { get; set; }
        public bool? IsPending_1 { get; set; }

        /// <summary>
        /// Per-instance default procedure name; the entity class keeps its own static copy, so
        /// changing one does not change the other.
        /// </summary>
        private string _SysDataSP = "ErpWebDataSP";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Unset filters add nothing, so only set ones follow the three leading arguments,
            // appended back to back in this order with no separator added here. Example: with only
            // PgPaymentFK_1 = 7, the prefix is followed by Utils.valNull("7", true) alone.
            // Pending_1 is the only filter passed with false.
            return
            $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
            $"{(!EntryID_1.HasValue ? "" : Utils.valNull(EntryID_1.ToString(), true))}" +
            $"{(!EntryID_2.HasValue ? "" : Utils.valNull(EntryID_2.ToString(), true))}" +
            $"{(!WsPmtGateWayRequestFK_1.HasValue ? "" : Utils.valNull(WsPmtGateWayRequestFK_1.ToString(), true))}" +
            $"{(!WsPmtGateWayRequestFK_2.HasValue ? "" : Utils.valNull(WsPmtGateWayRequestFK_2.ToString(), true))}" +
            $"{(!PgPaymentFK_1.HasValue ? "" : Utils.valNull(PgPaymentFK_1.ToString(), true))}" +
            $"{(!PgPaymentFK_2.HasValue ? "" : Utils.valNull(PgPaymentFK_2.ToString(), true))}" +
            $"{(Pending_1 == null ? "" : Utils.valNull(Pending_1, false))}" +
            $"{(!IsPending_1.HasValue ? "" : Utils.valNull(IsPending_1.ToString(), true))}";
            
        }

    }

    [Table("tbWsPmtGateWayResponse", Schema = "dbo")]
    public class WsPmtGateWayResponse 
    {
        public WsPmtGateWayResponse()
        {
        }

        public int EntryID { get; set; }
        public int WsPmtGateWayRequestFK { get; set; }
        public int PgPaymentFK { get; set; }
        public string Pending { get; set; }
        public bool IsPending { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        private WsPmtGateWayRequest _WsPmtGateWayRequestWsPmtGateWayRequestFK;
        private PgPayment _PgPaymentPgPaymentFK;

        /// <summary>
        /// Static, so one value is shared by every instance and by all calls to ALL and the Row
        /// methods.
        /// </summary>
        private static string _SysDataSP = "ErpWebDataSP";

        public string _ModelName
        {
            get { return "WsPmtGateWayResponse"; }
        }

        public string _TableName
        {
            get { return "tbWsPmtGateWayResponse"; }
        }

        public string _SelectSQL {
            get { return "SELECT * FROM [dbo].[vwWsPmtGateWayResponse] "; }
        }
        /// <summary>
        /// Removes "{" and "&amp;" but keeps the closing "}", so the example under
        /// ToStringUrlParameters becomes "EntryID: 5PgPaymentFK: 7Pending: IsPending: True...}".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("{", "").Replace("&", "");
            
        }
        /// <summary>
        /// Keeps the &amp; separators, backslash-escapes double and single quotes, and turns CRLF
        /// into a space.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("{", "").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\r\n", " ");
            
        }

        /// <summary>
        /// Builds a brace-wrapped list of "Name: value&amp;" pairs. Foreign keys below 1 are left
        /// out entirely, null nullables print "null", and an empty SysRef prints "null" with no
        /// trailing &amp;. Example: EntryID 5, WsPmtGateWayRequestFK 0 and PgPaymentFK 7 start
        /// "{EntryID: 5&amp;PgPaymentFK: 7&amp;Pending: &amp;IsPending: True&amp;...". With
        /// withParents, the parent's own text replaces the number and is followed by "}&amp;". That
        /// parent text is also built with withParents, and reading the navigation property may
        /// query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                $"EntryID: {(EntryID < 1 ? "&" : EntryID.ToString() + "&")}" +
                $"{(WsPmtGateWayRequestFK < 1 ? "" : "WsPmtGateWayRequestFK: " + (withParents ? $"WsPmtGateWayRequest:{WsPmtGateWayRequestWsPmtGateWayRequestFK.ToStringUrlParameters(withParents)}}}&" : WsPmtGateWayRequestFK.ToString() + "&"))}" +
                $"{(PgPaymentFK < 1 ? "" : "PgPaymentFK: " + (withParents ? $"PgPayment:{PgPaymentPgPaymentFK.ToStringUrlParameters(withParents)}}}&" : PgPaymentFK.ToString() + "&"))}" +
                $"Pending: {(string.IsNullOrEmpty(Pending) ? "&" : Pending + "&")}" +
                $"IsPending: {IsPending.ToString()}&" +
                $"CreatedBy: {(!CreatedBy.HasValue ? "null&" : CreatedBy.ToString() + "&")}" +
                $"CreatedOn: {(!CreatedOn.HasValue ? "null&" : CreatedOn.ToString() + "&")}" +
                $"UpdatedBy: {(!UpdatedBy.HasValue ? "null&" : UpdatedBy.ToString() + "&")}" +
                $"UpdatedOn: {(!UpdatedOn.HasValue ? "null&" : UpdatedOn.ToString() + "&")}" +
                $"IsDeleted: {IsDeleted.ToString()}&" +
                $"SysRowVersion: {SysRowVersion.ToString()}&" +
                $"SysRef: {(string.IsNullOrEmpty(SysRef) ? "null" : SysRef + "&")}" +
                "}";
            
        }
        /// <summary>
        /// Same as ToString but also drops the closing "}".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }

        // EF Navigation properties
        [ForeignKey("WsPmtGateWayRequestFK")]
        [InverseProperty("WsPmtGateWayResponseWsPmtGateWayRequestFKs")]
        public virtual WsPmtGateWayRequest WsPmtGateWayRequestWsPmtGateWayRequestFK {
            // Loads the request row on first read and caches it in the backing field; a key below
            // 1 returns null without querying.
            get {
                if (WsPmtGateWayRequestFK >= 1)
                {
                    // Only a non-null result is kept, so when no row matches, each later read
                    // queries again. Once cached, the object is returned even if
                    // WsPmtGateWayRequestFK changes afterwards.
                    if (this._WsPmtGateWayRequestWsPmtGateWayRequestFK == null)
                    {
                        this._WsPmtGateWayRequestWsPmtGateWayRequestFK = DTO.WsPmtGateWayRequest_X("SELECT * FROM tbWsPmtGateWayRequest WHERE EntryID = " + this.WsPmtGateWayRequestFK.ToString()).FirstOrDefault();
                    }
                    return this._WsPmtGateWayRequestWsPmtGateWayRequestFK;
                }
                return null;
            }
        }
        [ForeignKey("PgPaymentFK")]
        [InverseProperty("WsPmtGateWayResponsePgPaymentFKs")]
        public virtual PgPayment PgPaymentPgPaymentFK {
            // Same lazy load and caching as the request link, against tbPgPayment by PgPaymentFK.
            get {
                if (PgPaymentFK >= 1)
                {
                    if (this._PgPaymentPgPaymentFK == null)
                    {
                        this._PgPaymentPgPaymentFK = DTO.PgPayment_X("SELECT * FROM tbPgPayment WHERE EntryID = " + this.PgPaymentFK.ToString()).FirstOrDefault();
                    }
                    return this._PgPaymentPgPaymentFK;
                }
                return null;
                }
        }

        public static string SysDataSP
        {
            // Readable only inside the class; callers can set the name but not read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Page numbers use invariant culture so they never pick up culture-specific formatting;
        /// the defaults ask for page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Differs from ALL by passing one id after the search text instead of page number and
        /// size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Builds the same argument list as RowFirst; only id and search vary between calls.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
