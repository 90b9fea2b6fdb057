namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using Newtonsoft.Json; //Manage Json Requests
    using ErpWeb.Services.MyCode;

    [Table("tbStaffIssueAppraisal", Schema = "dbo")]
    public partial class StaffIssueAppraisal
    {
        private StaffIssueAssignment _staffIssueAssignmentStaffIssueAssignmentFK;

        public StaffIssueAppraisal()
        { }

        public string _ModelName { get { return "StaffIssueAppraisal"; } }
        public string _TableName { get { return "tbStaffIssueAppraisal"; } }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbStaffIssueAppraisal ";
            }
        }
                    
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&quot;", "\"").Replace("<CurlyL>", "{").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("<CurlyL>", "{").Replace("&#39;", "'").Replace("<At>", "@").Replace("<br/>", Environment.NewLine);
        }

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
                "CreatedOn: " + ((CreatedOn==null)?"null" : CreatedOn.ToString() + "" )+ "," +
                "UpdatedBy: " + ((UpdatedBy==null)?"null":UpdatedBy.ToString()  + "") + "," +
                "UpdatedOn: " + ((UpdatedOn==null)?"null" : UpdatedOn.ToString() + "" )+ "," +
                "IsDeleted: " + IsDeleted + "," +
                "SysRowVersion: " + SysRowVersion + "," +
                "SysRef: " + ((string.IsNullOrEmpty(SysRef)) ? "null" : "'" + SysRef + "'") + "" +
                "}";
        }

        public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", ""); }

        [ForeignKey("StaffIssueAssignmentFK")]
        [InverseProperty("StaffIssueAppraisalStaffIssueAssignmentFKs")]
        public virtual StaffIssueAssignment StaffIssueAssignmentStaffIssueAssignmentFK { //StaffIssueAssignmentFK
            get
            {
                    return (StaffIssueAssignmentFK < 1) ? null : _staffIssueAssignmentStaffIssueAssignmentFK ?? (_staffIssueAssignmentStaffIssueAssignmentFK = DTO.StaffIssueAssignment_X("EntryID = " + StaffIssueAssignmentFK.ToString())[0]);
                }
            }



        static string sysData_SP = "StaffIssueAppraisal_SYSData";
        public static string SysDataSP { set { sysData_SP = value; } private get { return sysData_SP; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search='" + Utils.valNull(search) + "', @pagingDescriptor=" + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search='" + Utils.valNull(search) + "', @first=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search='" + Utils.valNull(search) + "', @last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search='" + Utils.valNull(search) + "', @previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @userEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ZERO) + ", @sessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ZERO) + "," +
                              " @search='" + Utils.valNull(search) + "', @next=" + id.ToString(CultureInfo.InvariantCulture);
        }
                            
    }
}
