/*
 * Maps one row of tbStaffIssueProgressAttachmentType and builds the text that reads it: a
 * query-string form of the row, SQL filters for its attachments, and EXEC commands for a stored
 * procedure that pages, steps through and searches rows. The row builders and the search builder
 * each prefix the procedure name with a SysDataSP schema value, and each passes the session's user
 * and session IDs. The row form feeds the ToString, ToStringJson and ToStringUrl variants.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // row class
    [System.ComponentModel.DataAnnotations.Schema.Table("tbStaffIssueProgressAttachmentType", Schema = "dbo")]
    public partial class StaffIssueProgressAttachmentType
    {
        public StaffIssueProgressAttachmentType() {}

        /// <summary>
        /// Static, so one value is shared by every row instance; all the row-class EXEC builders
        /// read it through the SysDataSP property.
        /// </summary>
        private static string _SysDataSP = "note";
        public string _ModelName { get { return "StaffIssueProgressAttachmentType"; } }
        public string _TableName { get { return "tbStaffIssueProgressAttachmentType"; } }
        /// <summary>
        /// Reads through the rvStaffIssueProgressAttachmentType view rather than the table named in
        /// _TableName.
        /// </summary>
        public string _SelectSQL { get { return "SELECT rv.* FROM rvStaffIssueProgressAttachmentType rv"; } }
        // ToString
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("/StaffIssueProgressAttachmentType/", "").Replace("params:?", "").Replace("&", "");
        }
        // ToStringJson
        public string ToStringJson(bool withParents = true)
        {
            // The two Replace calls run in order, so "IsRequired=True" becomes "IsRequired: True"
            // and then "IsRequired:%20True"; the spaces inside values are encoded the same way.
            return this.ToStringUrlParameters(withParents).Replace("/StaffIssueProgressAttachmentType/", "").Replace("params:?", "").Replace("&amp;", "&").Replace("=", ": ").Replace(" ", "%20");
        }
        // ToString for Urls
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, as on a new unsaved row, keeps the key but leaves its value
            // empty, so the string starts "/StaffIssueProgressAttachmentType?EntryID=&".
            var rtn = "/StaffIssueProgressAttachmentType" + "?" + "EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "&";
            // The name is the only field dropped entirely when null or empty; the nullable audit
            // fields below keep their key with an empty value.
            rtn += ((!string.IsNullOrEmpty(StaffIssueProgressAttachmentTypeName)) ? "StaffIssueProgressAttachmentTypeName=" + StaffIssueProgressAttachmentTypeName + "&" : "");
            // Booleans are always written, as "True" or "False".
            rtn += "IsRequired=" + IsRequired.ToString() + "&";
            rtn += "CreatedBy=" + ((!CreatedBy.HasValue) ? "" : CreatedBy.ToString()) + "&";
            rtn += "CreatedOn=" + ((!CreatedOn.HasValue) ? "" : CreatedOn.ToString()) + "&";
            rtn += "UpdatedBy=" + ((!UpdatedBy.HasValue) ? "" : UpdatedBy.ToString()) + "&";
            rtn += "UpdatedOn=" + ((!UpdatedOn.HasValue) ? "" : UpdatedOn.ToString()) + "&";
            rtn += "IsDeleted=" + IsDeleted.ToString() + "&";
            rtn += "SysRowVersion=" + SysRowVersion.ToString() + "&";
            return rtn;
        }
        // ToStringUrl
        public string ToStringUrl()
        {
            // Removing the path, "?" and every "&" runs the pairs together; for example EntryID 5
            // gives "EntryID=5IsRequired=False..." with no separators.
            return this.ToStringUrlParameters().Replace("/StaffIssueProgressAttachmentType", "").Replace("?", "").Replace("&", "");
        }

        //  Queries
        public virtual async Task<System.Collections.Generic.ICollection<Models.StaffIssueProgressAttachment>> StaffIssueProgressAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The caller's filter is pasted into SQL, so it must pass CRUD.IsFilterCondition or
            // the call throws before any query is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // For EntryID 7 and filter "IsDeleted = 0" this queries
            // "rvStaffIssueProgressAttachment WHERE rvStaffIssueProgressAttachment.AttachmentType
            // = 7 AND IsDeleted = 0"; an empty filter adds no AND.
            return DTO.StaffIssueProgressAttachment_X("rvStaffIssueProgressAttachment WHERE rvStaffIssueProgressAttachment.AttachmentType = " + this.EntryID.ToString() + ((sqlFilter.Length > 0) ? " AND " + sqlFilter : ""));
        }
        // Static functions
        public static string SysDataSP
        {
            set
            {
                _SysDataSP = value;
            }
            // The getter is private, so outside code can set the schema but only this class reads
            // it.
            private get
            {
                return _SysDataSP;
            }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Paging numbers use the invariant culture so they stay plain digits; ALL("", 2, 25)
            // ends with "@PageNo = 2, @PageSize = 25".
            return "EXEC " + SysDataSP + ".Rv_StaffIssueProgressAttachmentType@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the ALL prefix and differ only in the
        /// final named parameter, which carries the id to move from.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffIssueProgressAttachmentType@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffIssueProgressAttachmentType@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffIssueProgressAttachmentType@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".Rv_StaffIssueProgressAttachmentType@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string StaffIssueProgressAttachmentTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffIssueProgressAttachmentType_Search
    {
        public StaffIssueProgressAttachmentType_Search() { }

        /// <summary>
        /// Unlike the row class, this schema value is per instance, and the Bind attribute keeps
        /// model binding from setting it from a request.
        /// </summary>
        private string _SysDataSP = "note";
        public string SysDataSP
        {
            set
            {
                _SysDataSP = value;
            }
            private get
            {
                return _SysDataSP;
            }
        }

        public string Search()
        {
            // Each optional parameter is appended only when its criterion is set, so unset
            // criteria never reach the procedure; numbers and the boolean go through valNull with
            // true, the name text with false.
            return "EXEC " + SysDataSP + ".Rv_StaffIssueProgressAttachmentType@uid = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @ssid = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ((EntryID_1.HasValue) ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + ((EntryID_2.HasValue) ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + ((StaffIssueProgressAttachmentTypeName_1 != null) ? ", @StaffIssueProgressAttachmentTypeName_1 = " + MyCode.Utils.valNull(StaffIssueProgressAttachmentTypeName_1, false) : "") + ((IsRequired_1.HasValue) ? ", @IsRequired_1 = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string StaffIssueProgressAttachmentTypeName_1 { get; set; }
    }
}
