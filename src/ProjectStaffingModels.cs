/*
 * Maps one row of tbProjectStaffing to an object and builds the SQL and query-string text used
 * around it. Private backing fields hold the column values behind plain properties. Navigation
 * properties load the parent Project, Noncorporate and AssignedTask rows through DTO readers on
 * first access and cache them, while the child Appraisal and ProjectReporting lists are read again
 * on every call. ToStringUrlParameters builds an ampersand-separated key=value string that
 * ToString, ToStringJson and ToStringUrl then reshape with Replace calls. The static ALL and Row*
 * methods build EXECUTE statements for the procedure named in the shared SysDataSP, so that must
 * hold a name before they are called.
 */
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Globalization;
using System.Data.SqlTypes;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    [Table("tbProjectStaffing", Schema = "dbo")]
    public partial class ProjectStaffing
    {
        /// <summary>
        /// The rows of tbProjectStaffing that meet sqlFilter (conditions starting with AND), as the table T0 that a caller
        /// can go on to filter with WHERE T0.column ...
        /// </summary>
        public static string SELECTSQL(string sqlFilter = "")
        {
            // The filter is pasted in verbatim after WHERE 1=1, so an empty filter still gives
            // valid SQL; " AND ProjectFK = 5" yields "SELECT T0.* FROM (SELECT * FROM
            // tbProjectStaffing WHERE 1=1  AND ProjectFK = 5) T0".
            return "SELECT T0.* FROM (SELECT * FROM tbProjectStaffing WHERE 1=1 " + sqlFilter + ") T0";
        }
        /// <summary>
        /// Backing fields for the column properties, hidden from debugger variable windows so only
        /// the properties show there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _ProjectFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _AssignedPersonFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime _DateAssigned;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateLeft;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _AssignedTaskFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _TargetCompletionDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _ActualCompletionDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateTested;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _TestedBy;

        /// <summary>
        /// Constants readable from an instance; _SelectSQL reads the whole table with no filter,
        /// unlike the static SELECTSQL.
        /// </summary>
        public string _ModelName { get { return "ProjectStaffing"; } }
        public string _TableName { get { return "tbProjectStaffing"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbProjectStaffing"; } }
        /// <summary>
        /// Uses withParents false, so no nested brackets appear; the leading "&amp;" stays unless a
        /// "?" precedes it, and removing the closing "[]" leaves a trailing "&amp;", e.g.
        /// "&amp;EntryID=7&amp;ProjectFK=3&amp;...&amp;".
        /// </summary>
        public override string ToString()
        {
            // Create nice comma separated string
            // This is useful for accessing Controller/GET?this.toString()
            return this.ToStringUrlParameters().Replace("?&","?").Replace("&,","&").Replace("[]",""); 
        }

        /// <summary>
        /// withParents defaults to true here, so each parent is loaded and nested; brackets become
        /// braces and double quotes become single quotes, giving for example
        /// "ProjectFK={&amp;EntryID=3&amp;...{}}&amp;", which keeps the key=value&amp; layout with
        /// braces marking nesting.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Create nice comma separated string
            // This is useful for accessing Controller/GET?this.toString()
            return this.ToStringUrlParameters(withParents).Replace("?&","?").Replace("&,","&").Replace("\"","'").Replace("[","{").Replace("]","}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Empty values follow fixed rules: EntryID below 1 and null nullable columns give
            // "Key=&", while foreign keys below 1 and a null TestedBy are left out entirely. With
            // withParents each parent is loaded from the database and serialised recursively
            // inside [ ]; if that row is missing the navigation property returns null and the call
            // throws NullReferenceException. Dates and nullable values use current-culture
            // ToString, and IsDeleted prints True or False. The trailing "[]" marks the end for
            // the callers' Replace calls.
            return 
                "&" +
                ((EntryID<1) ? "EntryID=&" : "EntryID=" + this.EntryID.ToString() + "&") +
                ((ProjectFK<1) ? "" : withParents ? "ProjectFK=[" + this.ProjectProjectFK.ToStringUrlParameters(withParents) + "]&" : ("ProjectFK=" + this.ProjectFK.ToString() + "&")) + 
                ((AssignedPersonFK<1) ? "" : withParents ? "AssignedPersonFK=[" + this.NoncorporateAssignedPersonFK.ToStringUrlParameters(withParents) + "]&" : ("AssignedPersonFK=" + this.AssignedPersonFK.ToString() + "&")) + 
                "DateAssigned=" + this.DateAssigned + "&" +
                ((!this.DateLeft.HasValue) ? "DateLeft=&" : "DateLeft=" + this.DateLeft + "&") + 
                ((AssignedTaskFK<1) ? "" : withParents ? "AssignedTaskFK=[" + this.AssignedTaskAssignedTaskFK.ToStringUrlParameters(withParents) + "]&" : ("AssignedTaskFK=" + this.AssignedTaskFK.ToString() + "&")) + 
                ((!this.TargetCompletionDate.HasValue) ? "TargetCompletionDate=&" : "TargetCompletionDate=" + this.TargetCompletionDate + "&") + 
                ((!this.ActualCompletionDate.HasValue) ? "ActualCompletionDate=&" : "ActualCompletionDate=" + this.ActualCompletionDate + "&") + 
                ((!this.CreatedBy.HasValue) ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy + "&") + 
                ((!this.CreatedOn.HasValue) ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn + "&") + 
                ((!this.UpdatedBy.HasValue) ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy + "&") + 
                ((!this.UpdatedOn.HasValue) ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn + "&") + 
                "IsDeleted=" + this.IsDeleted + "&" +
                "SysRowVersion=" + this.SysRowVersion + "&" +
                (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&") + 
                ((!this.DateTested.HasValue) ? "DateTested=&" : "DateTested=" + this.DateTested + "&") + 
                ((!this.TestedBy.HasValue) ? "" : withParents ? "TestedBy=[" + this.NoncorporateTestedBy.ToStringUrlParameters(withParents) + "]&" : ("TestedBy=" + this.TestedBy.ToString() + "&")) + 
                "[]";
        }
        /// <summary>
        /// Removing every "&amp;" and "," runs the pairs together, so
        /// "&amp;EntryID=7&amp;ProjectFK=3&amp;" becomes "EntryID=7ProjectFK=3", and any comma
        /// inside a date or SysRef value is lost too.
        /// </summary>
        public string ToStringUrl()
        {
            // Create nice comma separated string to be used with Url parameters
            // This is useful for accessing Controller/GET?parameters
            return this.ToStringUrlParameters().Replace("&","").Replace("[]","").Replace(",","");
        }

        
        /// <summary>
        /// The filter is checked before the default is applied, so an empty filter reaches the
        /// default only if IsFilterCondition accepts it; with EntryID 7 the default becomes "WHERE
        /// ProjectStaffingFK == 7". A rejected filter throws. With no await, the method runs
        /// synchronously and returns an already completed task.
        /// </summary>
        public virtual async Task<ICollection<Appraisal>> AppraisalProjectStaffingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if( sqlFilter == "" ) sqlFilter = "ProjectStaffingFK == " + this.EntryID;
            return DTO.Appraisal_X("WHERE " + sqlFilter);
        }
        /// <summary>
        /// Same steps as AppraisalProjectStaffingFKs, reading ProjectReporting rows through
        /// DTO.ProjectReporting_X instead.
        /// </summary>
        public virtual async Task<ICollection<ProjectReporting>> ProjectReportingProjectStaffingFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if( sqlFilter == "" ) sqlFilter = "ProjectStaffingFK == " + this.EntryID;
            return DTO.ProjectReporting_X("WHERE " + sqlFilter);
        }
        #region Navigation Properties
        // ************************************************************************************

        // ===========================================================================> ProjectFK : ParentFK-NN
        private Project _ProjectProjectFK;
        /// <summary>
        /// Returns null while ProjectFK is below 1; otherwise the first read queries tbProject by
        /// EntryID and caches the result. The cache is not cleared when ProjectFK changes, so a
        /// later change still returns the old parent. When no row matches, FirstOrDefault gives
        /// null, nothing is cached and the query runs again on the next read.
        /// </summary>
        [InverseProperty("ProjectStaffingProjectFKs")]
        [ForeignKey("ProjectFK")]
        public virtual Project ProjectProjectFK { get { return this.ProjectFK < 1 ? null : 
			this._ProjectProjectFK ?? (this._ProjectProjectFK = DTO.Project_X("SELECT * FROM tbProject WHERE EntryID = " + this.ProjectFK).FirstOrDefault() ) ; } }

        // ===========================================================================> AssignedPersonFK : ParentFK-NN
        private Noncorporate _NoncorporateAssignedPersonFK;
        /// <summary>
        /// Same lazy load and cache as ProjectProjectFK, keyed on AssignedPersonFK against
        /// tbNoncorporate.
        /// </summary>
        [InverseProperty("ProjectStaffingAssignedPersonFKs")]
        [ForeignKey("AssignedPersonFK")]
        public virtual Noncorporate NoncorporateAssignedPersonFK { get { return this.AssignedPersonFK < 1 ? null : 
			this._NoncorporateAssignedPersonFK ?? (this._NoncorporateAssignedPersonFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.AssignedPersonFK).FirstOrDefault() ) ; } }

        // ===========================================================================> AssignedTaskFK : ParentFK-NN
        private AssignedTask _AssignedTaskAssignedTaskFK;
        /// <summary>
        /// Same lazy load and cache as ProjectProjectFK, keyed on AssignedTaskFK against
        /// tbAssignedTask.
        /// </summary>
        [InverseProperty("ProjectStaffingAssignedTaskFKs")]
        [ForeignKey("AssignedTaskFK")]
        public virtual AssignedTask AssignedTaskAssignedTaskFK { get { return this.AssignedTaskFK < 1 ? null : 
			this._AssignedTaskAssignedTaskFK ?? (this._AssignedTaskAssignedTaskFK = DTO.AssignedTask_X("SELECT * FROM tbAssignedTask WHERE EntryID = " + this.AssignedTaskFK).FirstOrDefault() ) ; } }

        // ===========================================================================> TestedBy : ParentFK-N
        private Noncorporate _NoncorporateTestedBy;
        /// <summary>
        /// The guard tests HasValue rather than below 1, so unlike the other three parents a
        /// TestedBy of 0 still runs the query.
        /// </summary>
        [ForeignKey("TestedBy")]
        [InverseProperty("ProjectStaffingTestedBys")]
        public virtual Noncorporate NoncorporateTestedBy { get { return !this.TestedBy.HasValue ? null : 
			this._NoncorporateTestedBy ?? (this._NoncorporateTestedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.TestedBy).FirstOrDefault() ) ; } }

        // ************************************************************************************
        #endregion

        #region Model Dynamic Methods 

        private static string ModelName = "ProjectStaffing";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXECUTE "+ SysDataSP +" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ActionType='ALL',@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowFirst(int id, string search = "") 
        {
            return @"EXECUTE "+ SysDataSP +" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ActionType='ROWFIRST',@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As RowFirst with ActionType ROWLAST.
        /// </summary>
        public static string RowLast(int id, string search = "") 
        {
            return @"EXECUTE "+ SysDataSP +" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ActionType='ROWLAST',@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As RowFirst with ActionType ROWPREVIOUS, keyed on the given id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXECUTE "+ SysDataSP +" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ActionType='ROWPREVIOUS',@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As RowFirst with ActionType ROWNEXT, keyed on the given id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"EXECUTE "+ SysDataSP +" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@ActionType='ROWNEXT',@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Model Dynamic Methods 
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// A value below 1 is written as an empty EntryID by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? ActualCompletionDate { get { return _ActualCompletionDate; } set { _ActualCompletionDate = value; } }
        public int AssignedPersonFK { get { return _AssignedPersonFK; } set { _AssignedPersonFK = value; } }
        public int AssignedTaskFK { get { return _AssignedTaskFK; } set { _AssignedTaskFK = value; } }
        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes it, as DateTime.MinValue when never
        /// set.
        /// </summary>
        public DateTime DateAssigned { get { return _DateAssigned; } set { _DateAssigned = value; } }
        public DateTime? DateLeft { get { return _DateLeft; } set { _DateLeft = value; } }
        public DateTime? DateTested { get { return _DateTested; } set { _DateTested = value; } }
        /// <summary>
        /// Changing this value does not reset the cached ProjectProjectFK.
        /// </summary>
        public int ProjectFK { get { return _ProjectFK; } set { _ProjectFK = value; } }
        /// <summary>
        /// Static, so one value is shared by every instance and caller; if unset it is null and
        /// concatenates as an empty procedure name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public DateTime? TargetCompletionDate { get { return _TargetCompletionDate; } set { _TargetCompletionDate = value; } }
        /// <summary>
        /// Nullable, unlike the other foreign keys, so null rather than a value below 1 marks it as
        /// absent.
        /// </summary>
        public int? TestedBy { get { return _TestedBy; } set { _TestedBy = value; } }
    } // End Model 
}
