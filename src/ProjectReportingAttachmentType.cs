/*
 * Maps one row of dbo.tbProjectReportingAttachmentType and renders it as text.
 * ToStringUrlParameters builds a keyed string, and ToString, ToStringJson and ToStringUrl reshape
 * that string by plain replacement. The static methods build exec statements for the procedure
 * held in the static SysDataSP and pass the current session's user and session IDs.
 * ProjectReportingAttachmentAttachmentTypes finds the attachments that point at this type by
 * filtering DTO.ProjectReportingAttachment_X results in memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbProjectReportingAttachmentType", Schema = "dbo")]
    public partial class ProjectReportingAttachmentType
    {
        /// <summary>
        /// Every key in ToStringUrlParameters starts with this text followed by a dot, and ToString
        /// and ToStringJson strip keys by matching this exact value, so it must stay equal to the
        /// literal prefix used there.
        /// </summary>
        public string _ModelName { get { return "ProjectReportingAttachmentType"; } }
        public string _TableName { get { return "tbProjectReportingAttachmentType"; } }
        static string _SysDataSP = "[spSys_ProjectReportingAttachmentType_Data]";
        public string _SelectSQL { get { return "[ProjectReportingAttachmentType-DT](@UserEntryID,@SessionID, @SearchPhrase) "; } }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _EntryID;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _ProjectReportingAttachmentTypeName;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsRequired;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        /// <summary>
        /// Removes the model prefix, the leading "?" and every sApp separator, so fields run
        /// together as "EntryID=5ProjectReportingAttachmentTypeName=Photo…" and the trailing
        /// "**E**" marker stays at the end.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(this._ModelName + ".", "").Replace("?", "").Replace(ErpMvcJQueryVb.Utils.sApp, "");
        }
        
        /// <summary>
        /// The model prefix is removed first so keys become bare names; then each "=" becomes \":\"
        /// and each separator becomes \",\", giving EntryID\":\"5\",\"IsRequired\":\"True\",\"…
        /// with the "**E**" end marker dropped; a "=" inside a value is rewritten the same way.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(this._ModelName + ".", "").Replace("?", "").Replace("=", "\\\":\\\"").Replace(ErpMvcJQueryVb.Utils.sApp, "\\\",\\\"").Replace("**E**", "");
        }
        
        /// <summary>
        /// Starts with "?" and appends one "ProjectReportingAttachmentType.Field=value" segment per
        /// field, each followed by sApp, then "**E**". EntryID below 1, an empty name and null
        /// nullable fields are left out, while IsRequired, IsDeleted and SysRowVersion are always
        /// written. Example: EntryID 5, name "Photo", IsRequired true, IsDeleted false,
        /// SysRowVersion 3 gives ?…EntryID=5, …Name=Photo, …IsRequired=True, …IsDeleted=False,
        /// …SysRowVersion=3, each followed by sApp, then **E**.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "ProjectReportingAttachmentType.EntryID" + "=" + EntryID.ToString() + ErpMvcJQueryVb.Utils.sApp) + (string.IsNullOrEmpty(ProjectReportingAttachmentTypeName) ? "" : "ProjectReportingAttachmentType.ProjectReportingAttachmentTypeName" + "=" + ProjectReportingAttachmentTypeName.ToString() + ErpMvcJQueryVb.Utils.sApp) + "ProjectReportingAttachmentType.IsRequired" + "=" + IsRequired.ToString() + ErpMvcJQueryVb.Utils.sApp + (CreatedBy == null ? "" : "ProjectReportingAttachmentType.CreatedBy" + "=" + CreatedBy.ToString() + ErpMvcJQueryVb.Utils.sApp) + (CreatedOn == null ? "" : "ProjectReportingAttachmentType.CreatedOn" + "=" + CreatedOn.ToString() + ErpMvcJQueryVb.Utils.sApp) + (UpdatedBy == null ? "" : "ProjectReportingAttachmentType.UpdatedBy" + "=" + UpdatedBy.ToString() + ErpMvcJQueryVb.Utils.sApp) + (UpdatedOn == null ? "" : "ProjectReportingAttachmentType.UpdatedOn" + "=" + UpdatedOn.ToString() + ErpMvcJQueryVb.Utils.sApp) + "ProjectReportingAttachmentType.IsDeleted" + "=" + IsDeleted.ToString() + ErpMvcJQueryVb.Utils.sApp + "ProjectReportingAttachmentType.SysRowVersion" + "=" + SysRowVersion.ToString() + ErpMvcJQueryVb.Utils.sApp + "**E**";
        }
        
        /// <summary>
        /// Keeps the "ProjectReportingAttachmentType." prefixes but removes "?", "**E**" and the
        /// separators.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("**E**", "").Replace(ErpMvcJQueryVb.Utils.sApp, "");
        }
        
        /// <summary>
        /// Loads rows through DTO.ProjectReportingAttachment_X using sqlFilter and keeps only those
        /// whose AttachmentType equals this EntryID; rows with a null AttachmentType never match.
        /// </summary>
        public async virtual Task<ICollection<ProjectReportingAttachment>> ProjectReportingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return ((DTO.ProjectReportingAttachment_X(sqlFilter)).Where(child => child.AttachmentType == this.EntryID).ToList());
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Task='GET_ALL', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_FIRST', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_LAST', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_PREVIOUS', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Task='GET_NEXT', @TimeZoneOffset='', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @SearchPhrase=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ProjectReportingAttachmentTypeName { get; set; }
        /// <summary>
        /// Static, so one value serves every instance and every statement builder above. It is a
        /// separate member from the _SysDataSP field.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
