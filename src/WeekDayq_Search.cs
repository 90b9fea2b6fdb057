/*
 * Builds SQL exec text for a week-day search: the procedure named in SysDataSP runs with the
 * session's user entry ID and session ID, then any filters that are set.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WeekDayq_Search
    {
        /// <summary>
        /// Default procedure name; the Bind attribute stops model binding from setting it.
        /// </summary>
        private string _SysDataSP = "mt.tbWebWeekDayqRows";

        public string SysDataSP
        {
            // The getter is private, so only Search reads the name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Each filter adds a comma and value only when set. For example, with only EntryID_1 =
            // 5, one value follows @iSessionID.
            return $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}{((this.EntryID_1.HasValue) ? "," + Utils.valNull(EntryID_1.ToString(), true) : "")}{((this.EntryID_2.HasValue) ? "," + Utils.valNull(EntryID_2.ToString(), true) : "")}{((this.WeekDayName_1 !=null) ? "," + Utils.valNull(this.WeekDayName_1) : "")}";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string WeekDayName_1 { get; set; }
    }
}
