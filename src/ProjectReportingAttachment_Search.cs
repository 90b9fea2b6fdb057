using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class ProjectReportingAttachment_Search
    {
        string _SysDataSP = "[spSys_ProjectReportingAttachment_Data]";
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ProjectReportingFK_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _ProjectReportingFK_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Filename_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Filename_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _FileSize_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _FileSize_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _MimeType_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _MimeType_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Notes_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _Notes_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _AttachmentType_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _AttachmentType_2;
        
        public ProjectReportingAttachment_Search()
        {
        }
        
        #if REPEAT // built in ProjectReportingAttachment.Mapped.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @Task='GET_SEARCH', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + (EntryID_1.HasValue ? "@EntryID_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + ", " : "") + (EntryID_2.HasValue ? "@EntryID_2" + "=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + ", " : "") + (ProjectReportingFK_1.HasValue ? "@ProjectReportingFK_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectReportingFK_1.ToString(), true) + ", " : "") + (ProjectReportingFK_2.HasValue ? "@ProjectReportingFK_2" + "=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectReportingFK_2.ToString(), true) + ", " : "") + (Filename_1 == null ? "" : "@Filename_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) + ", ") + (FileSize_1.HasValue ? "@FileSize_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) + ", " : "") + (FileSize_2.HasValue ? "@FileSize_2" + "=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) + ", " : "") + (MimeType_1 == null ? "" : "@MimeType_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1) + ", ") + (Notes_1 == null ? "" : "@Notes_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) + ", ") + (AttachmentType_1.HasValue ? "@AttachmentType_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) + ", " : "") + (AttachmentType_2.HasValue ? "@AttachmentType_2" + "=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) + ", " : "");
        }
        #endif
    }
}
