/*
 * Maps rows of the attachment-type table to an entity and builds the T-SQL text that reads those
 * rows through one stored procedure. The entity's static methods return ready-to-run "exec"
 * strings for paging and for moving to the first, last, previous or next row. Every one of them
 * sends the current session's user and session ids, with "0" when a value is missing. The search
 * class builds a similar call, adding only the criteria that are set. The string methods all start
 * from ToStringUrlParameters and only rewrite its output.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbDataChangeRequestAttachmentType", Schema = "dbo")]
    public class DataChangeRequestAttachmentType
    {
        public DataChangeRequestAttachmentType() { }

        /// <summary>
        /// These read-only names let generic code find the model and table without reflection; the
        /// select aliases the table with the model name so columns can be qualified as
        /// DataChangeRequestAttachmentType.Column.
        /// </summary>
        public string _ModelName { get { return "DataChangeRequestAttachmentType"; } }
        public string _TableName { get { return "tbDataChangeRequestAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT DataChangeRequestAttachmentType.* FROM tbDataChangeRequestAttachmentType AS DataChangeRequestAttachmentType"; } }

        /// <summary>
        /// With EntryID 5 the parameter string starts "&amp;ENTRYID=5"; that prefix becomes
        /// ",ID:5", and removing the remaining "&amp;" joins the other pairs directly, as in
        /// ",ID:5DataChangeRequestAttachmentTypeName=Photo...".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&ENTRYID=", ",ID:").Replace("&ENTRYNAME=", ",NAME:").Replace("&", "");
        }
        /// <summary>
        /// Turns each "=" into ": " and each "&amp;" into ", ", and swaps single quotes for double
        /// quotes, producing a loose JSON-like list of the same pairs.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&ENTRYID=", ",ID:").Replace("&ENTRYNAME=", ",NAME:").Replace("=", ": ").Replace("&", ", ").Replace("'", "\"");
        }
        /// <summary>
        /// Null or empty fields print as NULL, and an EntryID below 1 prints ENTRYID=NULL. Non-null
        /// fields carry a trailing "&amp;" that the next field's leading "&amp;" doubles, so
        /// callers must tolerate runs such as "&amp;&amp;" between pairs.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
            + (EntryID < 1 ? "ENTRYID=NULL" : "ENTRYID=" + EntryID.ToString() + "&")
            + (string.IsNullOrEmpty(DataChangeRequestAttachmentTypeName) ? "&DataChangeRequestAttachmentTypeName=NULL" : "&DataChangeRequestAttachmentTypeName=" + DataChangeRequestAttachmentTypeName + "&")
            + "&IsRequired=" + IsRequired.ToString() + "&"
            + (CreatedBy == null ? "&CreatedBy=NULL" : "&CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn == null ? "&CreatedOn=NULL" : "&CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy == null ? "&UpdatedBy=NULL" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn == null ? "&UpdatedOn=NULL" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + "&";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }

        [Key]
        [Column("EntryID", TypeName = "int")]
        [JsonProperty("EntryID")]
        [Display(Name = "EntryID", Description = "DataChangeRequestAttachmentTypeEntryID")]
        public int EntryID { get; set; }

        [StringLength(8000)]
        [Column("DataChangeRequestAttachmentTypeName", TypeName = "nvarchar(4000)")]
        [JsonProperty("DataChangeRequestAttachmentTypeName")]
        [Display(Name = "DataChangeRequestAttachmentTypeName", Description = "DataChangeRequestAttachmentTypeName")]
        public string DataChangeRequestAttachmentTypeName { get; set; }

        [Column("IsRequired", TypeName = "bit")]
        [JsonProperty("IsRequired")]
        [Display(Name = "IsRequired", Description = "IsRequired")]
        public bool IsRequired { get; set; }

        [Column("CreatedBy", TypeName = "int")]
        [JsonProperty("CreatedBy")]
        [Display(Name = "CreatedBy", Description = "CreatedByEntryID")]
        public int? CreatedBy { get; set; }

        [Column("CreatedOn", TypeName = "smalldatetime")]
        [JsonProperty("CreatedOn")]
        [Display(Name = "CreatedOn", Description = "CreatedOn")]
        public DateTime? CreatedOn { get; set; }

        [Column("UpdatedBy", TypeName = "int")]
        [JsonProperty("UpdatedBy")]
        [Display(Name = "UpdatedBy", Description = "UpdatedByEntryID")]
        public int? UpdatedBy { get; set; }

        [Column("UpdatedOn", TypeName = "smalldatetime")]
        [JsonProperty("UpdatedOn")]
        [Display(Name = "UpdatedOn", Description = "UpdatedOn")]
        public DateTime? UpdatedOn { get; set; }

        [Column("IsDeleted", TypeName = "bit")]
        [JsonProperty("IsDeleted")]
        [Display(Name = "IsDeleted", Description = "IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// JsonIgnore keeps the row version out of Newtonsoft.Json output even though a
        /// JsonProperty name is given.
        /// </summary>
        [Column("SysRowVersion", TypeName = "timestamp")]
        [JsonIgnore]
        [JsonProperty("SysRowVersion")]
        [Display(Name = "SysRowVersion", Description = "SysRowVersion")]
        public long SysRowVersion { get; set; }
        /// <summary>
        /// The getter is private, but any caller can reassign this static name, and that changes
        /// the procedure used by every statement below for all instances.
        /// </summary>
        public static string SysDataSP { private get; set; } = "[api.sel_Data_tbDataChangeRequestAttachmentType]";
        /// <summary>
        /// The page number and size are formatted with the invariant culture so the numbers in the
        /// SQL text never pick up locale separators; with the defaults the call asks for page 1 of
        /// 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in which named parameter carries
        /// the id, so the procedure decides what to return from that choice of parameter.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowFirst = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowLast = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, @Search = {Utils.valNull(search)}, @RowNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// The caller's sqlFilter is appended directly after the closing parenthesis, so it must
        /// start with its own connector such as " AND". The result is whatever
        /// DTO.DataChangeRequestAttachment_X returns for rows whose AttachmentType equals this
        /// EntryID.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<DataChangeRequestAttachment>> DataChangeRequestAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return DTO.DataChangeRequestAttachment_X($" AND (DataChangeRequestAttachment.AttachmentType = {EntryID}){sqlFilter}");
        }
    }
    /// <summary>
    /// Bind(Exclude) stops MVC model binding from filling SysDataSP from request values, so the
    /// procedure name can only be set in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DataChangeRequestAttachmentType_Search
    {
        /// <summary>
        /// The _1 and _2 suffixes pair as a from/to range on EntryID.
        /// </summary>
        [JsonProperty("EntryID_1")]
        [Display(Name = "EntryID -from-")]
        public int? EntryID_1 { get; set; }

        [JsonProperty("EntryID_2")]
        [Display(Name = "EntryID -to-")]
        public int? EntryID_2 { get; set; }

        [JsonProperty("DataChangeRequestAttachmentTypeName_1")]
        [Display(Name = "DataChangeRequestAttachmentTypeName")]
        public string DataChangeRequestAttachmentTypeName_1 { get; set; }

        [JsonProperty("IsRequired_1")]
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        public string SysDataSP { private get; set; } = "[api.sel_Data_tbDataChangeRequestAttachmentType]";
        public string Search()
        {
            return $"exec {SysDataSP} @UserID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
        + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
        + (DataChangeRequestAttachmentTypeName_1 == null ? "" : ", @DataChangeRequestAttachmentTypeName_1 = " + Utils.valNull(DataChangeRequestAttachmentTypeName_1, false))
        + (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
        + "";
        }
    }
}
