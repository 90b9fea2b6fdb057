/*
 * Holds optional search criteria for deployment-hours records and turns them into the text of an
 * exec call to a stored procedure. Search builds the procedure name from the SysDataSP prefix plus
 * "DeploymentHours_Search". It always passes the user entry ID and session ID read from session
 * values, then adds one named parameter per non-null criterion. The Bind attribute keeps MVC model
 * binding from filling SysDataSP from a request, so only code sets it.
 */
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DeploymentHours_Search
    {
        /// <summary>
        /// Criteria come in _1/_2 pairs, and each half is sent as its own named parameter.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? DeploymentFK_1 { get; set; }
        public int? DeploymentFK_2 { get; set; }
        /// <summary>
        /// A short? year and byte? month hold up to 32767 and 255, so larger input cannot be stored
        /// in them.
        /// </summary>
        public short? pYear_1 { get; set; }
        public short? pYear_2 { get; set; }
        public byte? pMonth_1 { get; set; }
        public byte? pMonth_2 { get; set; }
        /// <summary>
        /// The hour fields are byte?, so each is limited to 0 through 255.
        /// </summary>
        public byte? WeekdayNormalHoursWorked_1 { get; set; }
        public byte? WeekdayNormalHoursWorked_2 { get; set; }
        public byte? WeekdayOvertimeHoursWorked_1 { get; set; }
        public byte? WeekdayOvertimeHoursWorked_2 { get; set; }
        public byte? WeekendOvertimeHoursWorked_1 { get; set; }
        public byte? WeekendOvertimeHoursWorked_2 { get; set; }
        public byte? HolidayOvertimeHoursWorked_1 { get; set; }
        public byte? HolidayOvertimeHoursWorked_2 { get; set; }
        public int? ApprovedBy_1 { get; set; }
        public int? ApprovedBy_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }

        /// <summary>
        /// With the empty default, the call names the procedure without a prefix, as "exec
        /// DeploymentHours_Search".
        /// </summary>
        string _SysDataSP = "";
        public string SysDataSP
        {
            // The getter is private, so outside code can set the prefix but not read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // A null criterion adds an empty string, so its parameter is left out. For example,
            // EntryID_1 = 5 appends ",@EntryID_1 = " and then what Utils.valNull returns for "5"
            // with true. Notes_1 is passed with false.
            return "exec " + SysDataSP + "DeploymentHours_Search   @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
               (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(""+EntryID_1, true)) +
               (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(""+EntryID_2, true)) +
               (DeploymentFK_1 == null ? "" : ",@DeploymentFK_1 = " + Utils.valNull(""+DeploymentFK_1, true)) +
               (DeploymentFK_2 == null ? "" : ",@DeploymentFK_2 = " + Utils.valNull(""+DeploymentFK_2, true)) +
               (pYear_1 == null ? "" : ",@pYear_1 = " + Utils.valNull(""+pYear_1, true)) +
               (pYear_2 == null ? "" : ",@pYear_2 = " + Utils.valNull(""+pYear_2, true)) +
               (pMonth_1 == null ? "" : ",@pMonth_1 = " + Utils.valNull(""+pMonth_1, true)) +
               (pMonth_2 == null ? "" : ",@pMonth_2 = " + Utils.valNull(""+pMonth_2, true)) +
               (WeekdayNormalHoursWorked_1 == null ? "" : ",@WeekdayNormalHoursWorked_1 = " + Utils.valNull(""+WeekdayNormalHoursWorked_1, true)) +
               (WeekdayNormalHoursWorked_2 == null ? "" : ",@WeekdayNormalHoursWorked_2 = " + Utils.valNull(""+WeekdayNormalHoursWorked_2, true)) +
               (WeekdayOvertimeHoursWorked_1 == null ? "" : ",@WeekdayOvertimeHoursWorked_1 = " + Utils.valNull(""+WeekdayOvertimeHoursWorked_1, true)) +
               (WeekdayOvertimeHoursWorked_2 == null ? "" : ",@WeekdayOvertimeHoursWorked_2 = " + Utils.valNull(""+WeekdayOvertimeHoursWorked_2, true)) +
               (WeekendOvertimeHoursWorked_1 == null ? "" : ",@WeekendOvertimeHoursWorked_1 = " + Utils.valNull(""+WeekendOvertimeHoursWorked_1, true)) +
               (WeekendOvertimeHoursWorked_2 == null ? "" : ",@WeekendOvertimeHoursWorked_2 = " + Utils.valNull(""+WeekendOvertimeHoursWorked_2, true)) +
               (HolidayOvertimeHoursWorked_1 == null ? "" : ",@HolidayOvertimeHoursWorked_1 = " + Utils.valNull(""+HolidayOvertimeHoursWorked_1, true)) +
               (HolidayOvertimeHoursWorked_2 == null ? "" : ",@HolidayOvertimeHoursWorked_2 = " + Utils.valNull(""+HolidayOvertimeHoursWorked_2, true)) +
               (ApprovedBy_1 == null ? "" : ",@ApprovedBy_1 = " + Utils.valNull(""+ApprovedBy_1, true)) +
               (ApprovedBy_2 == null ? "" : ",@ApprovedBy_2 = " + Utils.valNull(""+ApprovedBy_2, true)) +
               (Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(""+Notes_1, false));
        }
    }
}
