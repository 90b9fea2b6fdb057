/*
 * Maps one row of tbEmployeeAttendanceDetails, links it to its parent attendance record and its
 * attended person, and builds text forms of the row and SQL command text for reading it.
 * ToStringUrlParameters is the core serializer, and ToString, ToStringJson and ToStringUrl each
 * rewrite its output with chained string replacements. The two navigation properties load their
 * parents on first read through DTO with a plain SELECT and cache them in private fields. The
 * static methods build exec text for the procedure held in SysDataSP, and every command starts
 * with the current session's user and session ID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeAttendanceDetails", Schema = "dbo")]
    public partial class EmployeeAttendanceDetails
    {
        /// <summary>
        /// Backing caches for the two navigation properties; they stay null until the matching
        /// property is first read with a key of 1 or more.
        /// </summary>
        private EmployeeAttendance _FK_EmployeeAttendanceEmployeeAttendanceFK;
        private Noncorporate _FK_AttendedPersonNoncorporateAttendedPersonFK;

        /// <summary>
        /// Static, so one value is shared by every instance and by all the static command builders;
        /// it can be set from outside but read only inside the class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "[SysDataEmployeeAttendanceDetails]";
        public string _ModelName { get { return "EmployeeAttendanceDetails"; } }
        public string _TableName {
            get { return "tbEmployeeAttendanceDetails"; }
        }

        public string _SelectSQL
        {
            get
            {
                return
                    "select " +
                        "EntryID" +
                        ", EmployeeAttendanceFK" +
                        ", AttendedPersonFK" +
                        ", Notes" +
                        " from tbEmployeeAttendanceDetails" +
                        " where EntryID = @_EntryID" +
                        "";
            }
        }
        /// <summary>
        /// Every ampersand is stripped, so the pairs run together without separators, for example
        /// "EntryID=5Notes=CreatedBy=...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("https://", "http::").Replace("/VELMEVODemo", "&").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so parent records are serialized inline. Existing
        /// "&amp;amp;" sequences become a marker before bare "&amp;" is escaped to "&amp;amp;",
        /// which keeps them from being escaped twice; swapping that order would double-escape them.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                Replace("https://", "http::").                
                Replace("/VELMEVODemo", "&").
                Replace("&amp;", "-xyz1-").
                Replace("&", "&amp;").
                Replace("VELMEVO_Demo_VELMEVO_Demo", "/VELMEVODemo");
        }

        /// <summary>
        /// Each value sits between ampersands, and empty or null fields still emit their key with
        /// no value. Example: EntryID 5, both keys 0, every nullable null, IsDeleted false,
        /// SysRowVersion 3 and SysRef null give
        /// "&amp;&amp;EntryID=5&amp;&amp;Notes=&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=3&amp;&amp;SysRef=&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                  "&"
                + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=")
                + (EmployeeAttendanceFK >= 1 ? (withParents ? "&EmployeeAttendanceFK=" + EmployeeAttendanceEmployeeAttendanceFK.ToStringUrlParameters(withParents) + "&" : "&EmployeeAttendanceFK=" + EmployeeAttendanceFK.ToString() + "&") : "")
                + (AttendedPersonFK >= 1 ? (withParents ? "&NoncorporateAttendedPersonFK=" + NoncorporateAttendedPersonFK.ToStringUrlParameters(withParents) + "&" : "&AttendedPersonFK=" + AttendedPersonFK.ToString() + "&") : "")
                + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "&")
                + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted="
                + IsDeleted.ToString()
                + "&SysRowVersion="
                + SysRowVersion.ToString()
                + "&"
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&")
                + "&"
                ;
        }

        /// <summary>
        /// Strips every ampersand, so the result is the same as ToString without its other two
        /// replacements.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
        }

        #region FKs

        [InverseProperty("EmployeeAttendanceDetailsEmployeeAttendanceFKs")]
        [ForeignKey("EmployeeAttendanceFK")]
        public virtual EmployeeAttendance EmployeeAttendanceEmployeeAttendanceFK
        {
            // Returns null when the key is below 1. FirstOrDefault can yield null, and ?? re-runs
            // the query whenever the cache is null, so a key with no matching row queries again on
            // every read.
            get { return EmployeeAttendanceFK < 1 ? null : _FK_EmployeeAttendanceEmployeeAttendanceFK ?? (_FK_EmployeeAttendanceEmployeeAttendanceFK = DTO.EmployeeAttendance_X("SELECT * FROM tbEmployeeAttendance WHERE EntryID=" + EmployeeAttendanceFK.ToString()).FirstOrDefault()); }
        }
        [InverseProperty("EmployeeAttendanceDetailsAttendedPersonFKs")]
        [ForeignKey("AttendedPersonFK")]
        public virtual Noncorporate NoncorporateAttendedPersonFK
        {
            // Same lazy load as the attendance parent, keyed on AttendedPersonFK and read from
            // tbNoncorporate.
            get { return AttendedPersonFK < 1 ? null : _FK_AttendedPersonNoncorporateAttendedPersonFK ?? (_FK_AttendedPersonNoncorporateAttendedPersonFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + AttendedPersonFK.ToString()).FirstOrDefault()); }
        }
        #endregion

        #region HTTP GET methods

        /// <summary>
        /// Passes search, page number and page size as named parameters; the numbers use the
        /// invariant culture so no locale digit grouping reaches the SQL text.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unlike ALL, search and id follow the named session parameters positionally. RowLast,
        /// RowPrevious and RowNext build their text the same way.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        public int AttendedPersonFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime Date { get; set; }
        public int EmployeeAttendanceFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
