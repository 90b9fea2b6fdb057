using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    //To map table name
    [Table("tbProjectReporting", Schema = "dbo")]
    public partial class ProjectReporting 
    {
        private ProjectStaffing __ProjectStaffingProjectStaffingFK;
        private static string SysDataSP = "";

        public string _ModelName { get { return "ProjectReporting"; } }
        public string _TableName { get { return "tbProjectReporting"; } }
        public string _SelectSQL { get { return ""; } }

        public int EntryID { get; set; }
        public int ProjectStaffingFK { get; set; }
        public int? ActionCount { get; set; }
        public string ActionTaken { get; set; }
        public DateTime? DateActionCompleted { get; set; }
        public DateTime? NextActionDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string DocumentationUrl { get; set; }
        public string MenuName { get; set; }
        public string ControllerName { get; set; }
        public string ViewName { get; set; }
        public int? MinutesUsed { get; set; }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "-").Replace("=", "-").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "-").Replace("=", "-").Replace("{", "").Replace("}", "").Replace("/", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "")
                + (this.ProjectStaffingFK < 1 ? "" : withParents ? "ProjectStaffingFK=" + this.ProjectStaffingProjectStaffingFK.ToStringUrlParameters(withParents) + "&" : "ProjectStaffingFK=" + this.ProjectStaffingFK.ToString() + "&")
                + (!this.ActionCount.HasValue ? "" : "ActionCount=" + this.ActionCount.ToString() + "&")
                + (string.IsNullOrEmpty(this.ActionTaken) ? "" : "ActionTaken=" + this.ActionTaken + "&")
                + (!this.DateActionCompleted.HasValue ? "" : "DateActionCompleted=" + this.DateActionCompleted.ToString() + "&")
                + (!this.NextActionDate.HasValue ? "" : "NextActionDate=" + this.NextActionDate.ToString() + "&")
                + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                + "IsDeleted=" + this.IsDeleted.ToString() + "&"
                + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
                + (string.IsNullOrEmpty(this.DocumentationUrl) ? "" : "DocumentationUrl=" + this.DocumentationUrl + "&")
                + (string.IsNullOrEmpty(this.MenuName) ? "" : "MenuName=" + this.MenuName + "&")
                + (string.IsNullOrEmpty(this.ControllerName) ? "" : "ControllerName=" + this.ControllerName + "&")
                + (string.IsNullOrEmpty(this.ViewName) ? "" : "ViewName=" + this.ViewName + "&")
                + (!this.MinutesUsed.HasValue ? "" : "MinutesUsed=" + this.MinutesUsed.ToString() + "&")
                + "IGNOREJUSTUSEDASANENDING=0"
                ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("IGNOREJUSTUSEDASANENDING=0", "").Replace("&", "");
        }

        public virtual async Task<ICollection<ProjectReportingAttachment>> ProjectReportingAttachmentProjectReportingFKs(string sqlFilter = "")
        {
            return DTO.ProjectReportingAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbProjectReportingAttachment] WHERE ProjectReportingFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        [ForeignKey("ProjectStaffingFK")]
        [InverseProperty("ProjectReportingProjectStaffingFKs")]
        public virtual ProjectStaffing ProjectStaffingProjectStaffingFK
        {
            get 
            {
                if (this.ProjectStaffingFK < 1) return null;
                if (this.__ProjectStaffingProjectStaffingFK == null) this.__ProjectStaffingProjectStaffingFK = DTO.ProjectStaffing_X("SELECT * FROM tbProjectStaffing WHERE tbProjectStaffing.EntryID = " + this.ProjectStaffingFK.ToString()).FirstOrDefault();
                return this.__ProjectStaffingProjectStaffingFK; 
            } 
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
	    {
	        return "exec " + SysDataSP + " @WhoID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Action='Grid_EntrySearch', @ModelName='" + nameof(ProjectReporting) + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowFirst(int id, string search = "") 
	    {
	        return "exec " + SysDataSP + " @WhoID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Action='Grid_EntryFirst', @ModelName='" + nameof(ProjectReporting) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowLast(int id, string search = "") 
	    {
	        return "exec " + SysDataSP + " @WhoID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Action='Grid_EntryLast', @ModelName='" + nameof(ProjectReporting) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @WhoID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Action='Grid_EntryPrevious', @ModelName='" + nameof(ProjectReporting) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @WhoID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Action='Grid_EntryNext', @ModelName='" + nameof(ProjectReporting) + "', @Search=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    public partial class ProjectReporting_Search
    {
        #if REPEAT // built in ProjectReporting_Search.cs
        public int? EntryID_1 { get; set; }
        public int? ProjectStaffingFK_1 { get; set; }
        public int? ActionCount_1 { get; set; }
        public string ActionTaken_1 { get; set; }
        public DateTime? DateActionCompleted_1 { get; set; }
        public DateTime? NextActionDate_1 { get; set; }
        public string DocumentationUrl_1 { get; set; }
        public string MenuName_1 { get; set; }
        public string ControllerName_1 { get; set; }
        public string ViewName_1 { get; set; }
        public int? MinutesUsed_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProjectStaffingFK_2 { get; set; }
        public int? ActionCount_2 { get; set; }
        public string ActionTaken_2 { get; set; }
        public DateTime? DateActionCompleted_2 { get; set; }
        public DateTime? NextActionDate_2 { get; set; }
        public string DocumentationUrl_2 { get; set; }
        public string MenuName_2 { get; set; }
        public string ControllerName_2 { get; set; }
        public string ViewName_2 { get; set; }
        public int? MinutesUsed_2 { get; set; }
        #endif

        private string SysDataSP = "";

        public string Search() 
	    {
            return "exec " + SysDataSP + " @WhoID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGUID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (this.EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + (this.EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
                + (this.ProjectStaffingFK_1 != null ? ", @ProjectStaffingFK_1=" + Utils.valNull(this.ProjectStaffingFK_1.ToString(), true) : "")
                + (this.ProjectStaffingFK_2 != null ? ", @ProjectStaffingFK_2=" + Utils.valNull(this.ProjectStaffingFK_2.ToString(), true) : "")
                + (this.ActionCount_1 != null ? ", @ActionCount_1=" + Utils.valNull(this.ActionCount_1.ToString(), true) : "")
                + (this.ActionCount_2 != null ? ", @ActionCount_2=" + Utils.valNull(this.ActionCount_2.ToString(), true) : "")
                + (this.DateActionCompleted_1 != null ? ", @DateActionCompleted_1=" + Utils.valNull(Utils.ToDateString(this.DateActionCompleted_1)) : "")
                + (this.DateActionCompleted_2 != null ? ", @DateActionCompleted_2=" + Utils.valNull(Utils.ToDateString(this.DateActionCompleted_2)) : "")
                + (this.NextActionDate_1 != null ? ", @NextActionDate_1=" + Utils.valNull(Utils.ToDateString(this.NextActionDate_1)) : "")
                + (this.NextActionDate_2 != null ? ", @NextActionDate_2=" + Utils.valNull(Utils.ToDateString(this.NextActionDate_2)) : "")
                + (this.DocumentationUrl_1 != null ?  ", @DocumentationUrl_1=" + Utils.valNull(this.DocumentationUrl_1, false) : "")
                + (this.MenuName_1 != null ?  ", @MenuName_1=" + Utils.valNull(this.MenuName_1, false) : "")
                + (this.ControllerName_1 != null ?  ", @ControllerName_1=" + Utils.valNull(this.ControllerName_1, false) : "")
                + (this.ViewName_1 != null ?  ", @ViewName_1=" + Utils.valNull(this.ViewName_1, false) : "")
                + (this.MinutesUsed_1 != null ?  ", @MinutesUsed_1=" + Utils.valNull(this.MinutesUsed_1.ToString(), true) : "")
                + (this.MinutesUsed_2 != null ?  ", @MinutesUsed_2=" + Utils.valNull(this.MinutesUsed_2.ToString(), true) : "")
                ;
		}
    }

}
