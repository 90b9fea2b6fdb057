/*
 * Builds a SQL exec statement as text for the stored procedure named in SysDataSP. The statement
 * always passes the current session's user entry ID and session ID, then one named parameter for
 * each filter property that is not null, in a fixed order. Search only returns the string and does
 * not run it.
 */
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeAttendanceDetails_Search
    {
        /// <summary>
        /// Holds the procedure name placed right after exec. The getter is private, so only Search
        /// reads it, and the bracketed default is used unless a caller assigns another name.
        /// </summary>
        public string SysDataSP { private get; set; } = "[SysDataEmployeeAttendanceDetails]";

        public string Search()
        {
            // The two session parameters always come first, so each optional one can begin with
            // its own comma. For example, with only EntryID_1 = 5, the one addition is ",
            // @EntryID_1=" plus Utils.valNull("5").
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString())) : "") +
                (EntryID_2 != null ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString())) : "") +
                (EmployeeAttendanceFK_1 != null ? (", @EmployeeAttendanceFK_1=" + Utils.valNull(EmployeeAttendanceFK_1.ToString())) : "") +
                (EmployeeAttendanceFK_2 != null ? (", @EmployeeAttendanceFK_2=" + Utils.valNull(EmployeeAttendanceFK_2.ToString())) : "") +
                (AttendedPersonFK_1 != null ? (", @AttendedPersonFK_1=" + Utils.valNull(AttendedPersonFK_1.ToString())) : "") +
                (AttendedPersonFK_2 != null ? (", @AttendedPersonFK_2=" + Utils.valNull(AttendedPersonFK_2.ToString())) : "") +
                (Notes_1 != null ? (", @Notes_1=" + Utils.valNull(Notes_1, false)) : "");
        }
        public int? AttendedPersonFK_1 { get; set; }
        public int? AttendedPersonFK_2 { get; set; }
        public int? EmployeeAttendanceFK_1 { get; set; }
        public int? EmployeeAttendanceFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// This is the only text filter and has no _2 partner, and unlike the numeric filters it is
        /// passed to Utils.valNull with false.
        /// </summary>
        public string Notes_1 { get; set; }
    }
}
