namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using Newtonsoft.Json; //Manage Json Requests
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
    [Table("tbStaffIssueAppraisal", Schema = "dbo")]
    #endif
    public partial class StaffIssueAppraisal
    {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string StaffIssueAssignmentFK = "StaffIssueAssignmentFK";
            public const string DateCompleted = "DateCompleted";
            public const string CompletedOnTime = "CompletedOnTime";
            public const string PercentPerformanceRating = "PercentPerformanceRating";
            public const string Notes = "Notes";
        }
        private StaffIssueAssignment _staffIssueAssignmentStaffIssueAssignmentFK;

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public StaffIssueAppraisal()
        { }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public string _ModelName { get { return "StaffIssueAppraisal"; } }
        public string _TableName { get { return "tbStaffIssueAppraisal"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbStaffIssueAppraisal ";
            }
        }
                    
        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&quot;", "\"").Replace("<CurlyL>", "{").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("<CurlyL>", "{").Replace("&#39;", "'").Replace("<At>", "@").Replace("<br/>", Environment.NewLine);
        }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                "EntryID:" + ((EntryID < 1) ? "null" : EntryID.ToString() + "") + "," +
                ((StaffIssueAssignmentFK < 1) ? "" : (withParents) ? "StaffIssueAssignmentFK:" + StaffIssueAssignmentStaffIssueAssignmentFK.ToStringUrlParameters(withParents) + "," : "StaffIssueAssignmentFK:" + StaffIssueAssignmentFK.ToString() + ",") +
                "DateCompleted: '" + DateCompleted + "'," +
                "CompletedOnTime: " + CompletedOnTime + "," +
                "PercentPerformanceRating: " + ((PercentPerformanceRating < 1) ? "null" : PercentPerformanceRating.ToString() + "") + "," +
                "Notes: " + ((string.IsNullOrEmpty(Notes)) ? "null" : "'" + Notes + "'") + "," +
                "CreatedBy: " + ((CreatedBy==null) ? "null" : CreatedBy.ToString()  + "") + "," +
                "CreatedOn: " + ((CreatedOn==null)?"null" : "'" + CreatedOn.ToString() + "'" )+ "," +
                "UpdatedBy: " + ((UpdatedBy==null)?"null":UpdatedBy.ToString()  + "") + "," +
                "UpdatedOn: " + ((UpdatedOn==null)?"null" : "'" + UpdatedOn.ToString() + "'" )+ "," +
                "IsDeleted: " + IsDeleted + "," +
                "SysRowVersion: " + SysRowVersion + "," +
                "SysRef: " + ((string.IsNullOrEmpty(SysRef)) ? "null" : "'" + SysRef + "'") + "" +
                "}";
        }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", ""); }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        [ForeignKey("StaffIssueAssignmentFK")]
        [InverseProperty("StaffIssueAppraisalStaffIssueAssignmentFKs")]
        public virtual StaffIssueAssignment StaffIssueAssignmentStaffIssueAssignmentFK { //StaffIssueAssignmentFK
            get
            {
                    return (StaffIssueAssignmentFK < 1) ? null : _staffIssueAssignmentStaffIssueAssignmentFK ?? (_staffIssueAssignmentStaffIssueAssignmentFK = DTO.StaffIssueAssignment_X("SELECT * FROM tbStaffIssueAssignment WHERE EntryID = " + StaffIssueAssignmentFK.ToString()).FirstOrDefault());
                }
            }
        #endif



        static string sysData_SP = "StaffIssueAppraisal_SYSData";
        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public static string SysDataSP { set { sysData_SP = value; } private get { return sysData_SP; } }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @pagingDescriptor=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in StaffIssueAppraisal.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @first=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search=" + Utils.valNull(search) + ", @next=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
                            
    }
}
