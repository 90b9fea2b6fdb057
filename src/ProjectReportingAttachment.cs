using System.Linq;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbProjectReportingAttachment", Schema = "dbo")]
    #endif
    public partial class ProjectReportingAttachment
    {
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public string _ModelName { get { return "ProjectReportingAttachment"; } }
        public string _TableName { get { return "tbProjectReportingAttachment"; } }
        #endif
        static string _SysDataSP = "[spSys_ProjectReportingAttachment_Data]";
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public string _SelectSQL { get { return "[ProjectReportingAttachment-DT](@UserEntryID,@SessionID, @SearchPhrase) "; } }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _EntryID;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SysRef;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _ProjectReportingFK;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Filename;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _FileSize;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _MimeType;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Notes;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _AttachmentType;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        #endif
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _SysDescription;
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(this._ModelName + ".", "").Replace("?", "").Replace(ErpMvcJQueryVb.Utils.sApp, "");
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(this._ModelName + ".", "").Replace("?", "").Replace("=", "\\\":\\\"").Replace(ErpMvcJQueryVb.Utils.sApp, "\\\",\\\"").Replace("**E**", "");
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "ProjectReportingAttachment.EntryID" + "=" + EntryID.ToString() + ErpMvcJQueryVb.Utils.sApp) + (ProjectReportingFK < 1 ? "" : withParents ? "ProjectReportingAttachment.ProjectReportingFK.ProjectReporting." + ProjectReportingProjectReportingFK.ToStringUrlParameters(withParents) + "&" : "ProjectReportingAttachment.ProjectReportingFK" + "=" + ProjectReportingFK.ToString() + ErpMvcJQueryVb.Utils.sApp) + (string.IsNullOrEmpty(Filename) ? "" : "ProjectReportingAttachment.Filename" + "=" + Filename + ErpMvcJQueryVb.Utils.sApp) + (FileSize == null ? "" : "ProjectReportingAttachment.FileSize" + "=" + FileSize.ToString() + ErpMvcJQueryVb.Utils.sApp) + (string.IsNullOrEmpty(MimeType) ? "" : "ProjectReportingAttachment.MimeType" + "=" + MimeType + ErpMvcJQueryVb.Utils.sApp) + (string.IsNullOrEmpty(Notes) ? "" : "ProjectReportingAttachment.Notes" + "=" + Notes + ErpMvcJQueryVb.Utils.sApp) + (AttachmentType == null ? "" : withParents ? "ProjectReportingAttachment.ProjectReportingAttachmentTypeAttachmentType.ProjectReportingAttachmentType." + ProjectReportingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "ProjectReportingAttachment.AttachmentType" + "=" + AttachmentType.ToString() + ErpMvcJQueryVb.Utils.sApp) + (CreatedBy == null ? "" : "ProjectReportingAttachment.CreatedBy" + "=" + CreatedBy.ToString() + ErpMvcJQueryVb.Utils.sApp) + (CreatedOn == null ? "" : "ProjectReportingAttachment.CreatedOn" + "=" + CreatedOn.ToString() + ErpMvcJQueryVb.Utils.sApp) + (UpdatedBy == null ? "" : "ProjectReportingAttachment.UpdatedBy" + "=" + UpdatedBy.ToString() + ErpMvcJQueryVb.Utils.sApp) + (UpdatedOn == null ? "" : "ProjectReportingAttachment.UpdatedOn" + "=" + UpdatedOn.ToString() + ErpMvcJQueryVb.Utils.sApp) + "ProjectReportingAttachment.IsDeleted" + "=" + IsDeleted.ToString() + ErpMvcJQueryVb.Utils.sApp + "ProjectReportingAttachment.SysRowVersion" + "=" + SysRowVersion.ToString() + ErpMvcJQueryVb.Utils.sApp + (string.IsNullOrEmpty(SysRef) ? "" :  "ProjectReportingAttachment.SysRef" + "=" + SysRef + ErpMvcJQueryVb.Utils.sApp) + "**E**";
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("**E**", "").Replace(ErpMvcJQueryVb.Utils.sApp, "");
        }
        #endif
        
        private ProjectReporting _projectReportingProjectReportingFK;
        
        private ProjectReportingAttachmentType _projectReportingAttachmentTypeAttachmentType;
        
        [ForeignKey("ProjectReportingFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectReportingAttachmentProjectReportingFKs")]
        public virtual ProjectReporting ProjectReportingProjectReportingFK
        {
            get
            {
                if ((this.ProjectReportingFK >= 1))
                {
                    return _projectReportingProjectReportingFK ?? (_projectReportingProjectReportingFK = DTO.ProjectReporting_X(("SELECT * FROM tbProjectReporting WHERE EntryID = " + this.ProjectReportingFK.ToString())).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("ProjectReportingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual ProjectReportingAttachmentType ProjectReportingAttachmentTypeAttachmentType
        {
            get
            {
                if ((this.AttachmentType != null))
                {
                    return _projectReportingAttachmentTypeAttachmentType ?? (_projectReportingAttachmentTypeAttachmentType = DTO.ProjectReportingAttachmentType_X(("SELECT * FROM tbProjectReportingAttachmentType WHERE EntryID = " + this.AttachmentType.ToString())).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Task='GET_ALL', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_FIRST', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_LAST', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_PREVIOUS', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_NEXT', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
