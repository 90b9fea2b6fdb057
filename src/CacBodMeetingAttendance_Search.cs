/*
 * Builds the text of a stored-procedure call that searches meeting attendance records, from
 * filters bound by MVC. Search returns one exec statement whose @uinput argument is a
 * comma-separated list of name=value pairs: the session's user entry ID and session ID, then each
 * filter that has a value.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot change which procedure Search names.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CacBodMeetingAttendance_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CacBodMeetingFK_1 { get; set; }
        public int? CacBodMeetingFK_2 { get; set; }
        public int? CacAffiliatesFK_1 { get; set; }
        public int? CacAffiliatesFK_2 { get; set; }
        public int? AlternateFK_1 { get; set; }
        public int? AlternateFK_2 { get; set; }

        /// <summary>
        /// Procedure name used unless code sets SysDataSP.
        /// </summary>
        private string _sysDataSP = "zERP_WEB_CLI";
        /// <summary>
        /// The private getter makes the name readable only inside this class.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string Search()
        {
            // Doubling ] keeps the name inside its brackets. Unset filters add nothing, so with
            // only EntryID_1 = 5 the list ends with ", EntryID_1=" plus valNull's result for "5".
            return "exec [" + this.SysDataSP.Replace("]", "]]") + "] @uinput= " +
                "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                (this.EntryID_1.HasValue ? ", EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), isNumeric: true) : "") +
                (!this.EntryID_2.HasValue ? "" : ", EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), isNumeric: true)) +
                (!this.CacBodMeetingFK_1.HasValue ? "" : ", CacBodMeetingFK_1=" + Utils.valNull(this.CacBodMeetingFK_1.ToString(), isNumeric: true)) +
                (!this.CacBodMeetingFK_2.HasValue ? "" : ", CacBodMeetingFK_2=" + Utils.valNull(this.CacBodMeetingFK_2.ToString(), isNumeric: true)) +
                (!this.CacAffiliatesFK_1.HasValue ? "" : ", CacAffiliatesFK_1=" + Utils.valNull(this.CacAffiliatesFK_1.ToString(), isNumeric: true)) +
                (!this.CacAffiliatesFK_2.HasValue ? "" : ", CacAffiliatesFK_2=" + Utils.valNull(this.CacAffiliatesFK_2.ToString(), isNumeric: true)) +
                (!this.AlternateFK_1.HasValue ? "" : ", AlternateFK_1=" + Utils.valNull(this.AlternateFK_1.ToString(), isNumeric: true)) +
                (!this.AlternateFK_2.HasValue ? "" : ", AlternateFK_2=" + Utils.valNull(this.AlternateFK_2.ToString(), isNumeric: true)) +
                "";
        }
    }
}
