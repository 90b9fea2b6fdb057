/*
 * Builds a SQL exec statement as text for the attendance search procedure named in SysDataSP. The
 * current session's user entry ID and session ID always lead the argument list. After them come
 * named parameters for the ID, employee, attendance type, start date, end date and address
 * location filters, each added only when its property is not null. The string is returned for the
 * caller to use.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeAttendance_Search
    {
        /// <summary>
        /// Holds the procedure name placed after exec. Only Search reads it, since the getter is
        /// private, and the default stays unless a caller sets another name.
        /// </summary>
        public string SysDataSP { private get; set; } = "[SysSearchEmployeeAttendance]";

        public string Search()
        {
            // Optional parameters are appended in this order, each with a leading comma that the
            // always-present session parameters make valid. A null property is left out entirely,
            // so with only EmployeeFK_1 = 7 the text ends with ", @EmployeeFK_1=" plus
            // Utils.valNull("7").
            return " exec " +
                SysDataSP +
                " @_EmployeeFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString())) : "") +
                (EntryID_2 != null ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString())) : "") +
                (EmployeeFK_1 != null ? (", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString())) : "") +
                (EmployeeFK_2 != null ? (", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString())) : "") +
                (AttendanceTypeFK_1 != null ? (", @AttendanceTypeFK_1=" + Utils.valNull(AttendanceTypeFK_1.ToString())) : "") +
                (AttendanceTypeFK_2 != null ? (", @AttendanceTypeFK_2=" + Utils.valNull(AttendanceTypeFK_2.ToString())) : "") +
                (StartDate_1 != null ? (", @StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) : "") +
                (StartDate_2 != null ? (", @StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) : "") +
                (EndDate_1 != null ? (", @EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) : "") +
                (EndDate_2 != null ? (", @EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) : "") +
                (AddressLocationFK_1 != null ? (", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString())) : "") +
                (AddressLocationFK_2 != null ? (", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString())) : "");
        }
        /// <summary>
        /// Every _1 and _2 property is checked and sent on its own, so either one of a pair may be
        /// set without the other.
        /// </summary>
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? AttendanceTypeFK_1 { get; set; }
        public int? AttendanceTypeFK_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public System.DateTime? EndDate_1 { get; set; }
        public System.DateTime? EndDate_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public System.DateTime? StartDate_1 { get; set; }
        public System.DateTime? StartDate_2 { get; set; }
    }
}
