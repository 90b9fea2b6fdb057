/*
 * Maps rows of the attachment-type table to an object, renders an instance as compact Name:value
 * text in several forms, and builds EXEC command strings for the shared stored procedure. Each
 * command starts with the procedure name from SysDataSP and a numeric code, then the session's
 * user and session IDs. ToString, ToStringJson and ToStringUrl all rework the output of
 * ToStringUrlParameters, so changing that format changes all three.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseAttendanceAttachmentType", Schema = "dbo")]
    public class CourseAttendanceAttachmentType
    {
        // Column names that the DTO readers look up (rdr[CourseAttendanceAttachmentType.keyX]).
        public const string keyCourseAttendanceAttachmentTypeName = "CourseAttendanceAttachmentTypeName";
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyEntryID = "EntryID";
        public const string keyIsDeleted = "IsDeleted";
        public const string keyIsRequired = "IsRequired";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        public CourseAttendanceAttachmentType() { }
        public int EntryID { get; set; } public string CourseAttendanceAttachmentTypeName { get; set; } public bool IsRequired { get; set; } public int? CreatedBy { get; set; } public DateTime? CreatedOn { get; set; } public int? UpdatedBy { get; set; } public DateTime? UpdatedOn { get; set; } public bool IsDeleted { get; set; } public long SysRowVersion { get; set; }


        /// <summary>
        /// Static, so setting SysDataSP changes the procedure used by every command string this
        /// type builds; the getter is private, so outside code can set the name but not read it.
        /// </summary>
        private static string _SysDataSP = "sys_CourseAttendanceAttachmentType";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string _ModelName { get { return "CourseAttendanceAttachmentType"; } }
        public string _TableName { get { return "tbCourseAttendanceAttachmentType"; } }
        public string _SelectSQL {
            get { return "SELECT *... FROM tbCourseAttendanceAttachmentType "; }
        }

        /// <summary>
        /// Drops the leading "?" and every comma, so the fields run together. For example, EntryID
        /// 5 with the optional fields empty gives
        /// "EntryID:5IsRequired:FalseIsDeleted:FalseSysRowVersion:0M:".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("{M:", "?").Replace(",", ""); }
        /// <summary>
        /// Puts a quote before each colon and after each comma, so the same example becomes
        /// EntryID":5, "IsRequired":False, … "M":. Colons inside values, such as the time in
        /// CreatedOn, are quoted the same way. withParents is passed on, but ToStringUrlParameters
        /// here does not use it.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("{M:", "?").Replace("{", @"{""").Replace(":", @""":").Replace(",", @", """); }
        /// <summary>
        /// Writes "?", then one "Name:value," pair per field, then "M:". EntryID is left out below
        /// 1, the name when null or empty, and nullable fields when they have no value. IsRequired,
        /// IsDeleted and SysRowVersion are always written. Values go in unchanged, so a comma or
        /// colon in the name reads as a separator in the derived forms.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return
                 "?" +
                   (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + ",") +
                   (string.IsNullOrEmpty(CourseAttendanceAttachmentTypeName) ? "" : "CourseAttendanceAttachmentTypeName:" + CourseAttendanceAttachmentTypeName + ",") +
                   "IsRequired:" + IsRequired.ToString() + "," +
                   (!CreatedBy.HasValue ? "" : "CreatedBy:" + CreatedBy.ToString() + ",") +
                   (!CreatedOn.HasValue ? "" : "CreatedOn:" + CreatedOn.ToString() + ",") +
                   (!UpdatedBy.HasValue ? "" : "UpdatedBy:" + UpdatedBy.ToString() + ",") +
                   (!UpdatedOn.HasValue ? "" : "UpdatedOn:" + UpdatedOn.ToString() + ",") +
                   "IsDeleted:" + IsDeleted.ToString() + "," +
                   "SysRowVersion:" + SysRowVersion.ToString() + "," +

                   "M:" +
                 "";
        }
        /// <summary>
        /// Removes "?", every "M:" and every comma, leaving only the Name:value pairs run together.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("M:", "").Replace(",", ""); }


        /// <summary>
        /// Has no await, so the DTO call finishes before the caller gets the task. sqlFilter is
        /// appended right after the id with no separator, so a filter must supply its own leading
        /// delimiter.
        /// </summary>
        public virtual async Task<ICollection<CourseAttendanceAttachment>> CourseAttendanceAttachmentAttachmentTypes(string sqlFilter = "") {
            return DTO.CourseAttendanceAttachment_X("30," + EntryID.ToString() + sqlFilter);
        }

        // LIST
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " 11,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:PageNo" + pageNo.ToString(CultureInfo.InvariantCulture) + ",:PageSize" + pageSize.ToString(CultureInfo.InvariantCulture) + ""; }
        /// <summary>
        /// Each of these adds the session user and session IDs, with "NULL" as the fallback, then
        /// the search text through Utils.valNull and the id in the invariant culture. Every ":Name"
        /// marker is followed directly by its value, and the four differ only in the leading code,
        /// 12 to 15.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 12,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 13,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 14,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 15,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }

    }
}
