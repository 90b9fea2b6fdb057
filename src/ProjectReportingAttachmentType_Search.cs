/*
 * Holds optional search filters for project reporting attachment types and turns them into the
 * text of a stored-procedure call. Search takes the procedure name from the SysDataSP property and
 * the user and session IDs from session values. It then adds a named parameter only for each
 * filter that has a value. SysDataSP and the filters must be set before Search is called. The MVC
 * model binder is told to skip SysDataSP, so request values cannot fill it.
 */
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProjectReportingAttachmentType_Search
    {
        string _SysDataSP = "[spSys_ProjectReportingAttachmentType_Data]";
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ProjectReportingAttachmentTypeName_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ProjectReportingAttachmentTypeName_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? _IsRequired_1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? _IsRequired_2;
        
        public ProjectReportingAttachmentType_Search()
        {
        }
        
        /// <summary>
        /// Returns the SQL text only and does not run it, so the caller must execute the result.
        /// </summary>
        public string Search()
        {
            // Task is fixed to GET_SEARCH and TimeZoneOffset to an empty string. A null filter
            // adds nothing, and a set filter adds its name, "=", its value and a trailing comma.
            // For example, if only EntryID_1 = 5 is set, the text ends with "@EntryID_1=" plus
            // valNull("5", true) plus ", ". The name filter is compared only with null, so an
            // empty string is still sent.
            return "exec " + SysDataSP + " @Task='GET_SEARCH', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + (EntryID_1.HasValue ? "@EntryID_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + ", " : "") + (EntryID_2.HasValue ? "@EntryID_2" + "=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + ", " : "") + (ProjectReportingAttachmentTypeName_1 == null ? "" : "@ProjectReportingAttachmentTypeName_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectReportingAttachmentTypeName_1) + ", ") + (IsRequired_1.HasValue ? "@IsRequired_1" + "=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) + ", " : "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ProjectReportingAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// Unlike the other filter properties, IsRequired_1 is stored in the _IsRequired_1 field.
        /// </summary>
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
