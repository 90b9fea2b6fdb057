using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbInspectionTeamStaff", Schema = "dbo")]
    public partial class InspectionTeamStaff    // A.K.A. InspectionTeamStaffModel
    {
        #if REPEAT // built in InspectionTeamStaff.Mapped.cs
        public string _ModelName      { get { return "Services.Models.InspectionTeamStaffModel"; } }
        public string _TableName      { get { return "tbInspectionTeamStaff"; } }
        public string _SelectSQL      { get { return "tbInspectionTeamStaffs.* "; } }
        #endif

        public override string ToString()
        {
            // Same text as the agent model: all ampersands are removed, so the fields run
            // together.
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)   // For use when serializing this Model object to a JSON string
        {
            // Entity-escapes quotes and angle brackets for embedding; the parent records are
            // expanded by default.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("\"", "&quot;").Replace(">", "&gt;").Replace("<", "&lt;");
        }

        /// <summary>
        /// EmployeeFK takes the place of the agent's CustomerFK; everything else is the same.
        /// withParents triggers database loads for the inspection and the employee, and the string
        /// ends in one or two ampersands, depending on SysRef.
        /// </summary>
        #if REPEAT // built in InspectionTeamStaff.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
                (InspectionFK < 1 ? "" : withParents ? "InspectionInspectionFK." + InspectionInspectionFK.ToStringUrlParameters(withParents) + "&" : "InspectionFK=" + InspectionFK + "&") +
                (EmployeeFK < 1 ? "" : withParents ? "EmployeeEmployeeFK." + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + EmployeeFK + "&") +
                (!DateStarted.HasValue ? "DateStarted=<null>&" : "DateStarted=" + DateStarted + "&") +
                (!DateEnded.HasValue ? "DateEnded=<null>&" : "DateEnded=" + DateEnded + "&") +
                "IsTeamLeader=" + IsTeamLeader + "&" +
                (!CreatedBy.HasValue ? "CreatedBy=<null>&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=<null>&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=<null>&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=<null>&" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=<null>" : "SysRef=" + SysRef + "&") + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in InspectionTeamStaff.Mapped.cs
        [ForeignKey("InspectionFK")]
        [InverseProperty("InspectionTeamStaffInspectionFKs")]
        public virtual Inspection InspectionInspectionFK { get { return InspectionFK < 1 ? null : _InspectionInspectionFK ?? (_InspectionInspectionFK = DTO.Inspection_X(Inspection.cSelectSql + InspectionFK).FirstOrDefault()); } }
        private Inspection _InspectionInspectionFK;
        #endif

        #if REPEAT // built in InspectionTeamStaff.Mapped.cs
        [InverseProperty("InspectionTeamStaffEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK { get { return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X(Employee.cSelectSql + EmployeeFK).FirstOrDefault()); } }
        private Employee _EmployeeEmployeeFK;
        #endif

        /// <summary>
        /// Paging arguments are formatted with the invariant culture; the search text is passed
        /// through Utils.valNull, and the user and session come from the current session.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The row-navigation builders differ only in the final parameter name that carries the
        /// current id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.GetSessionValue(Sessions.SessionID) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
