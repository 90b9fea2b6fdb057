/*
 * Represents one attendance row of table tbCacBodMeetingAttendance, with its columns, text forms,
 * lazily loaded related records and static builders of stored-procedure command text.
 * ToStringUrlParameters builds the base text that ToString, ToStringJson and ToStringUrl each
 * rewrite. The three navigation properties run a query through DTO on first read and keep the
 * result in private fields. ALL and the Row methods read the shared static SysDataSP and the
 * current session's user and session id to form one exec string.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCacBodMeetingAttendance", Schema = "dbo")]
    public class CacBodMeetingAttendance
    {
        /// <summary>
        /// Backing caches for the navigation properties. Each is filled on the first read that
        /// finds a row, and it is not cleared when the matching key changes later.
        /// </summary>
        private CacBodMeeting _cacBodMeetingCacBodMeetingFK;
        private CacAffiliates _cacAffiliatesCacAffiliatesFK;
        private Customer _customerAlternateFK;

        public CacBodMeetingAttendance() {}

        public int EntryID { get; set; }
        public int CacBodMeetingFK { get; set; }
        public int CacAffiliatesFK { get; set; }
        public int? AlternateFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Static, so setting SysDataSP changes the procedure named by ALL and every Row method for
        /// all callers. The private getter means only this class reads it.
        /// </summary>
        private static string _sysDataSP = "zERP_WEB_CLI";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string _ModelName => "CacBodMeetingAttendance";
        public string _TableName => "tbCacBodMeetingAttendance";
        public string _SelectSQL => "select * from dbo.fnCacBodMeetingAttendance()";

        /// <summary>
        /// The curly apostrophe is turned into a straight one before all apostrophes are removed,
        /// so it is stripped as well, along with the field separators. For example, "SysRef=a b'"
        /// becomes "SysRef=a+b".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace(" ", "+").Replace("’", "'").Replace("'", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(" ", "+").Replace("’", "'").Replace("%", "(percent)").Replace("”", "\"").Replace("“", "\""); }
        /// <summary>
        /// Each field ends with an apostrophe separator, and an unset scalar prints as "null". A
        /// foreign key below 1, or null, leaves its field out entirely. With withParents, the
        /// related object is loaded, which may run a query, and its own text is nested in place of
        /// the id. An empty SysRef yields "''" with no extra separator, and a non-empty one gets a
        /// single trailing apostrophe. For example, EntryID 0 gives "EntryID=null'".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "EntryID=" + (this.EntryID < 1 ? "null" : this.EntryID.ToString()) + "'" +
                (this.CacBodMeetingFK < 1 ? "" : withParents ? "CacBodMeetingFK=" + this.CacBodMeetingCacBodMeetingFK.ToStringUrlParameters(withParents)+"'" : "CacBodMeetingFK=" + this.CacBodMeetingFK.ToString() + "'") +
                (this.CacAffiliatesFK < 1 ? "" : withParents ? "CacAffiliatesFK=" + this.CacAffiliatesCacAffiliatesFK.ToStringUrlParameters(withParents)+"'" : "CacAffiliatesFK=" + this.CacAffiliatesFK.ToString() + "'") +
                (!this.AlternateFK.HasValue ? "" : withParents ? "AlternateFK=" + this.CustomerAlternateFK.ToStringUrlParameters(withParents)+"'" : "AlternateFK=" + this.AlternateFK.ToString() + "'") +
                "CreatedBy=" + (!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString()) + "'" +
                "CreatedOn=" + (!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString()) + "'" +
                "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString()) + "'" +
                "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString()) + "'" +
                "IsDeleted=" + this.IsDeleted + "'" +
                "SysRowVersion=" + this.SysRowVersion + "'" +
                "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "''" : this.SysRef + "'") +
                "";
        }
        /// <summary>
        /// Unlike ToString, this removes spaces outright instead of turning them into '+'.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace(" ", "").Replace("'", ""); }

        /// <summary>
        /// The query runs only when the key is at least 1. When FirstOrDefault finds no row it
        /// returns null, and because ?? treats that null as uncached, the next read queries again.
        /// </summary>
        [ForeignKey("CacBodMeetingFK"), InverseProperty("CacBodMeetingAttendanceCacBodMeetingFKs")]
        public virtual CacBodMeeting CacBodMeetingCacBodMeetingFK => CacBodMeetingFK >= 1 ? _cacBodMeetingCacBodMeetingFK ?? (_cacBodMeetingCacBodMeetingFK = DTO.CacBodMeeting_X("SELECT * FROM tbCacBodMeeting WHERE EntryID=" + CacBodMeetingFK.ToString()).FirstOrDefault()) : null;

        [ForeignKey("CacAffiliatesFK"), InverseProperty("CacBodMeetingAttendanceCacAffiliatesFKs")]
        public virtual CacAffiliates CacAffiliatesCacAffiliatesFK => CacAffiliatesFK >= 1 ? _cacAffiliatesCacAffiliatesFK ?? (_cacAffiliatesCacAffiliatesFK = DTO.CacAffiliates_X("SELECT * FROM tbCacAffiliates WHERE EntryID=" + CacAffiliatesFK.ToString()).FirstOrDefault()) : null;

        /// <summary>
        /// This check uses HasValue rather than "&gt;= 1", so an AlternateFK of 0 still issues a
        /// query.
        /// </summary>
        [ForeignKey("AlternateFK"), InverseProperty("CacBodMeetingAttendanceAlternateFKs")]
        public virtual Customer CustomerAlternateFK => AlternateFK.HasValue ? _customerAlternateFK ?? (_customerAlternateFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + AlternateFK.ToString()).FirstOrDefault()) : null;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Everything is sent as one @uinput argument of comma-separated name=value pairs, and
            // page numbers use the invariant culture. With the defaults the string ends in ",
            // PageNo=1, PageSize=25".
            return "exec " + SysDataSP + " @uinput= " +
                "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                ", Search=" + Utils.valNull(search) +
                ", PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row methods differ only in the last key (RowFirst, RowLast, RowPrevious,
        /// RowNext), which carries id in place of the paging pairs.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @uinput= " +
                "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                ", Search=" + Utils.valNull(search) +
                ", RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @uinput= " +
                "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                ", Search=" + Utils.valNull(search) +
                ", RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @uinput= " +
                "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                ", Search=" + Utils.valNull(search) +
                ", RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @uinput= " +
                "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                ", Search=" + Utils.valNull(search) +
                ", RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// None of the shown methods or string forms read or write these properties.
        /// </summary>
        public bool AlternateFKNull { get; set; }
        public string BoardAddress { get; set; }
        public bool CacAffiliatesFKNull { get; set; }
        public int? CacBodFK { get; set; }
        public bool CacBodMeetingFKNull { get; set; }
        public int CacBodMeetingID { get; set; }
        public int? CacBodMeetingTypeFK { get; set; }
        public int? CacBodOrgInfoFK { get; set; }
        public int? FinancialYearFK { get; set; }
        public DateTime MeetingDate { get; set; }
        public DateTime? MeetingTime { get; set; }
        public DateTime? RecordDate { get; set; }
        public int? MeetingNo { get; set; }
    }
}
