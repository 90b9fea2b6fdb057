/*
 * Maps a row of dbo.tbLeaveType and turns it into text: query-string style dumps of its columns,
 * SQL EXEC statements for paging, row navigation and searching, and filter strings for fetching
 * related leave records through DTO. The dumps all start from ToStringUrlParameters and differ
 * only in the replacements applied afterwards. The statement builders here and in LeaveType_Search
 * share one layout: the SysDataSP schema, the session's user and session ID from
 * Utils.GetSessionValue, then the caller's arguments. They return the text without running it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
    [Table("tbLeaveType", Schema = "dbo")]
    public partial class LeaveType {

        /// <summary>
        /// These names repeat the literal in the Table attribute, so renaming the table means
        /// changing both.
        /// </summary>
        public string _ModelName { get { return "LeaveType"; } }
        public string _TableName { get { return "tbLeaveType"; } }
        public string _SelectSQL { get { return  ""; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String leaveTypeName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? updatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isDeleted = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 sysRowVersion;

        /// <summary>
        /// Default schema for every EXEC the static builders produce; read and replaced through
        /// SysDataSP.
        /// </summary>
        private static String sysDataSP = "LeaveType_SysData";


        /// <summary>
        /// Every "?" becomes "{" and every "&amp;" becomes "?", values included, so EntryID 5 and
        /// name Sick start "{EntryID=5?LeaveTypeName=Sick?".
        /// </summary>
        public override String ToString() {
            var s = ToStringUrlParameters();
            return s.Replace("?", "{").Replace("&", "?").Replace("&", "");
        }

        /// <summary>
        /// Adds "=" to ":" to the ToString swaps, so "?EntryID=5&amp;" becomes "{EntryID:5?"; a
        /// name or culture-formatted date containing "=" or "?" is altered too.
        /// </summary>
        public String ToStringJson(Boolean withParents = true) {
            var s = ToStringUrlParameters(withParents);
            return s.Replace("?", "{").Replace("&", "?").Replace("=", ":")
                .Replace("/Date(", "new Date(").Replace(")/", ")");
        }

        /// <summary>
        /// Writes every column in a fixed order as Name=value plus "&amp;", ending with an empty
        /// NonUserSetSearchCriteria=. An EntryID below 1, a null or empty name and any null audit
        /// column give an empty value rather than a missing key. Dates use the current culture;
        /// IsDeleted prints True or False.
        /// </summary>
        public String ToStringUrlParameters(
            Boolean withParents = false)
        {

            var parameters =
                "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&") +
                (String.IsNullOrEmpty(LeaveTypeName) ? "LeaveTypeName=&" : "LeaveTypeName=" + LeaveTypeName + "&") +
                (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "NonUserSetSearchCriteria=";
            return parameters;
        }

        /// <summary>
        /// Dropping "?", the trailing key and every "&amp;" runs the pairs together: EntryID 5,
        /// name Sick gives "EntryID=5LeaveTypeName=SickCreatedBy=..." ending in "SysRowVersion=0".
        /// </summary>
        public String ToStringUrl() {
            var parameters = ToStringUrlParameters().Replace("?", "");
            parameters = parameters.Replace("NonUserSetSearchCriteria=", "");
            return parameters.Replace("&", "");
        }

        /// <summary>
        /// EntryID 3 gives the filter "LWHERELeaveEntitlement.LeaveTypeFK=3". sqlFilter follows the
        /// number directly, so an extra condition needs its own leading space and connector, such
        /// as " AND ...". The schedule and utilization methods below follow the same pattern.
        /// </summary>
        public async virtual Task<ICollection<LeaveEntitlement>> LeaveEntitlementLeaveTypeFKs(
            String sqlFilter = "")
        {
            return (await DTO.LeaveEntitlement(
                "LWHERELeaveEntitlement.LeaveTypeFK=" + EntryID.ToString() + sqlFilter));
        }
        public async virtual Task<ICollection<LeaveSchedule>> LeaveScheduleLeaveTypeFKs(
            String sqlFilter = "")
        {
            return (await DTO.LeaveSchedule(
                "LWHERELeaveSchedule.LeaveTypeFK=" + EntryID.ToString() + sqlFilter));
        }
        public async virtual Task<ICollection<LeaveUtilization>> LeaveUtilizationLeaveTypeFKs(
            String sqlFilter = "")
        {
            return (await DTO.LeaveUtilization(
                "LWHERELeaveUtilization.LeaveTypeFK=" + EntryID.ToString() + sqlFilter));
        }

        /// <summary>
        /// With defaults this yields "EXEC LeaveType_SysData.LeaveType_ALL u, s, N'', 1, 25". A
        /// null search becomes empty and single quotes are doubled, so it's is sent as N'it''s'.
        /// Numbers use the invariant culture, so the text doesn't depend on the server's culture.
        /// </summary>
        public static String ALL(
                String search = "",
                Int32 pageNo = 1,
                Int32 pageSize = 25)
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveType_ALL "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
            + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// First, Last, Previous and Next differ only in the procedure name; each passes user,
        /// session, the quoted search, then id, so id 7 ends the statement with ", 7".
        /// </summary>
        public static String RowFirst(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveType_First "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowLast(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveType_Last "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveType_Previous "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        public static String RowNext(
                Int32 id,
                String search = "")
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveType_Next "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + "N'" + (search ?? "").Replace("'", "''") + "', "
            + id.ToString(CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Static, so a new value changes the schema of every statement the static builders produce
        /// afterwards, for all callers sharing this type.
        /// </summary>
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string LeaveTypeName { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LeaveType_Search {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? entryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String leaveTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? entryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String nonUserSetSearchCriteria;

        private String sysDataSP = "LeaveType_SysData";

        /// <summary>
        /// User, session and both entry IDs are always sent, the IDs through Utils.valNull with
        /// isNumeric set. LeaveTypeName_1 becomes a fifth argument only when not null: null leaves
        /// four arguments, while an empty string still sends N''. Quotes in the name are doubled.
        /// </summary>
        public String Search()
        {
            return ""
            + "EXEC " + SysDataSP
            + ".LeaveType_Search "
            + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true) + ""
            + ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true) + ""
            + (LeaveTypeName_1 == null ? "" : ", N'" + (LeaveTypeName_1 ?? "").Replace("'", "''") + "'");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string LeaveTypeName_1 { get; set; }
        /// <summary>
        /// The class's Bind attribute keeps MVC model binding from setting this from a request;
        /// each new search object starts with LeaveType_SysData.
        /// </summary>
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
    }
}
