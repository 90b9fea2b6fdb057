/*
 * Maps the dbo.tbCaseRulingAttachmentType table to a model class whose data annotations drive MVC
 * display, validation and key handling, and builds text from its values. Instance members turn the
 * current row into a qualified SELECT, a slash-separated property/value path and two escaped
 * variants of it. They also load related CaseRulingAttachment rows for this EntryID through DTO,
 * after a filter check and a Read permission check. Static members build EXEC statements for the
 * procedure named by SysDataSP plus "_get", each starting with the session's user entry id and
 * session id, then a search string plus paging or row-navigation arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCaseRulingAttachmentType", Schema = "dbo")]
    public class CaseRulingAttachmentType
    {
        /// <summary>
        /// The database assigns the key on insert, so a new unsaved row still holds 0, which
        /// ToStringUrlParameters treats as no id because it only writes ids of 1 or more.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated
            (System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Required and capped at 150 characters, matching the MaxLength on both name filters of
        /// CaseRulingAttachmentType_Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Case Ruling Attachment Type Name")]
        public string CaseRulingAttachmentTypeName { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
         public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// Shown as day, abbreviated month and year, also in edit mode; ToStringUrlParameters
        /// writes the same pattern with the invariant culture so month names do not vary with the
        /// server's culture.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
         public Nullable<System.DateTime> CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
         public Nullable<int> UpdatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
         public Nullable<System.DateTime> UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC editor templates render this value as a hidden field, so it goes
        /// round an edit form without being shown.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "CaseRulingAttachmentType"; } }
        /// <summary>
        /// Must match the Table attribute above, since every SQL fragment built here names the
        /// table through this property.
        /// </summary>
        public string _TableName { get { return "tbCaseRulingAttachmentType"; } }

        public string _SelectSQL
        {
            get
            {
                // Every column is prefixed with the table name, which keeps the references
                // unambiguous if a caller appends joins to tables with like-named columns such as
                // EntryID.
                return @"SELECT " + 
                    _TableName + ".EntryID" + ", " + 
                    _TableName + ".CaseRulingAttachmentTypeName" + ", " +
                    _TableName + ".IsRequired" + ", " +
                    _TableName + ".CreatedBy" + ", " +
                    _TableName + ".CreatedOn" + ", " +
                    _TableName + ".UpdatedBy" + ", " +
                    _TableName + ".UpdatedOn" + ", " +
                    _TableName + ".IsDeleted" + ", " +
                    _TableName + ".SysRowVersion" +
                    " FROM " + _TableName;
            }
        }

        /// <summary>
        /// Escapes &amp; and &gt; as HTML entities and deletes every encoded slash "%2F"; for the
        /// example under ToStringUrlParameters nothing changes, because no value holds those
        /// characters.
        /// </summary>
        public override string ToString()
        {
            // uses PROPERTY names, NOT database column names!!!
            return ToStringUrlParameters(false).Replace("&", "&amp;").Replace(">", "&gt;").Replace("%2F", "");
        }

        /// <summary>
        /// The order of the replacements matters: "%2F" is turned back into "/" before "%" becomes
        /// "%25", otherwise an encoded slash would end up as "%252F"; "#" and backslash are then
        /// percent-encoded as well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // uses PROPERTY names, NOT database column names!!!

            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace(">", "&gt;").Replace("%2F", "/")
                .Replace("%", "%25").Replace("#", "%23").Replace("\\", "%5C");
        }

        /// <summary>
        /// Writes "/" and then a name/value pair per property, skipping an EntryID below 1 and null
        /// or empty values, while IsRequired, IsDeleted and SysRowVersion are written every time.
        /// Example: EntryID 5, name "Photo", IsRequired true, audit ids and dates null, IsDeleted
        /// false, SysRowVersion 7 gives
        /// "/id/5/CaseRulingAttachmentTypeName/Photo/IsRequired/True/IsDeleted/False/SysRowVersion/7/".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // uses PROPERTY names, NOT database column names!!!
            return "/" +
            // id
            (EntryID < 1 ? "" : "id/" + EntryID.ToString() + "/") +

            // CaseRulingAttachmentTypeName
            (string.IsNullOrEmpty(CaseRulingAttachmentTypeName) ? "" : "CaseRulingAttachmentTypeName/" + CaseRulingAttachmentTypeName + "/") + 
            "IsRequired/" +
            IsRequired.ToString() + "/" +
            (CreatedBy == null ? "" : "CreatedBy/" + CreatedBy.ToString() + "/") +
            (CreatedOn == null ? "" : "CreatedOn/" + CreatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "/") +
            (UpdatedBy == null ? "" : "UpdatedBy/" + UpdatedBy.ToString() + "/") +
            (UpdatedOn == null ? "" : "UpdatedOn/" + UpdatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "/") + 
            "IsDeleted/" +
            IsDeleted.ToString() + "/" +
            "SysRowVersion/" +
            SysRowVersion.ToString() + "/";
        }

        /// <summary>
        /// Strips the "id/" label, so the example above starts
        /// "/5/CaseRulingAttachmentTypeName/Photo/".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("id/", "").Replace("%2F", ""); }
  
        /// <summary>
        /// Returns the CaseRulingAttachment rows linked to this type's EntryID, optionally narrowed
        /// by sqlFilter, which is joined to the WHERE clause with AND.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CaseRulingAttachment>> CaseRulingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // A filter that CRUD.IsFilterCondition does not accept makes the method throw, before
            // any permission check or query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // simple permission check for user the license is running under. 
            if (!ErpWeb.Services.MyCode.Utils.HasPermission("CaseRulingAttachmentType", "Read")) { return new HashSet<CaseRulingAttachment>(); }

            // Query text is the DynamicSql prefix for this model, the table name and an equality
            // on EntryID; with EntryID 5 and filter X it ends "WHERE
            // tbCaseRulingAttachmentType.EntryID = 5 AND X", and with an empty filter the AND part
            // is left out.
            string sql = ErpWeb.Services.MyCode.Utils.DynamicSql("CaseRulingAttachmentType") + _TableName + " WHERE " + _TableName + ".EntryID" + " = " + EntryID;
            return await DTO.CaseRulingAttachment(sql + (sqlFilter.Length > 0 ? " AND " + sqlFilter : ""));
        }

        /// <summary>
        /// Static, so one assignment changes the procedure name for ALL and every Row method across
        /// all instances; the private getter stops callers from reading it, and "_get" is appended
        /// where it is used.
        /// </summary>
        public static string SysDataSP { private get; set; } = "ErpWeb.SysDataSP";

        /// <summary>
        /// Builds a paged listing call: the defaults ask for page 1 with 25 rows, and the numbers
        /// are formatted with the invariant culture so no culture-specific digits or separators
        /// reach the SQL text.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Positional arguments come first: the session's user entry id, then the session id
            // passed through SingleQuotesExceptNull, each read with "0" as GetSessionValue's
            // second argument; named arguments follow.
            return "EXEC " + SysDataSP + "_get " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                  ", @_Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ", @_PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                  ", @_PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <param name="id">id of CaseRulingAttachmentType</param>
        /// <param name="search">multiline search string - exactly the same as passed to ./all</param>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but in place of a page number it asks for the first row of the
            // page holding the given id, with the same search text as the listing so both calls
            // describe the same set.
            return "EXEC " + SysDataSP + "_get " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                  ", @_Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ", @_FirstRowOfPageWithId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in naming @_LastRowOfPageWithId.
            return "EXEC " + SysDataSP + "_get " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                  ", @_Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ", @_LastRowOfPageWithId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Asks for the row before the row with this id within the searched set.
            return "EXEC " + SysDataSP + "_get " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                  ", @_Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ", @_PreviousRowOfRowWithId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            // Asks for the row after the row with this id; with id 9 the statement ends ",
            // @_NextRowOfRowWithId=9".
            return "EXEC " + SysDataSP + "_get " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                  ", @_Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                  ", @_NextRowOfRowWithId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
}
