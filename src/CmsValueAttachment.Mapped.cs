/*
 * Maps one row of the tbCmsValueAttachment table, with attributes that drive MVC validation and
 * display. It also turns a row into flat text in several forms and builds T-SQL exec strings for
 * one stored procedure. ToString, ToStringJson and ToStringUrl all reshape the output of
 * ToStringUrlParameters. When parent output is requested, that method reads the lazily loaded
 * parent navigation properties, which can query the database. The static ALL and Row* methods page
 * through rows, while CmsValueAttachment_Search sends filter ranges to the same procedure. Both
 * start their exec strings with the session's user and session IDs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Runtime.CompilerServices;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbCmsValueAttachment", Schema = "dbo")]
    public partial class CmsValueAttachment
    {
        public CmsValueAttachment()
        {
        }

        /// <summary>
        /// Default procedure name, shared by every static exec builder below. SysDataSP can replace
        /// it for all later calls in the process.
        /// </summary>
        private static string _SysDataSP = "dbo.spCmsValueAttachment_SysData";

        /// <summary>
        /// Database identity key. ToStringUrlParameters treats values below 1 as unset and leaves
        /// them out.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key()]
        public int EntryID { get; set; } = default(int);

        /// <summary>
        /// Link to the parent tbCmsValue row. Values below 1 are treated as "no parent" by both the
        /// navigation property and the serializer.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CmsValueCmsValueFK")]
        [Display(Name = "Cms Value")]
        [Required()]
        public int CmsValueFK { get; set; } = default(int);

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [Required()]
        public string Filename { get; set; } = default(string);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; } = default(int?);

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; } = default(string);

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; } = default(string);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; } = default(int?);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } = default(int?);

        /// <summary>
        /// The dd-MMM-yyyy format applies to display and editors only. ToStringUrlParameters writes
        /// this value with DateTime's default ToString.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } = default(DateTime?);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } = default(int?);

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } = default(DateTime?);

        /// <summary>
        /// Unlike the nullable fields, IsDeleted is always written by ToStringUrlParameters, even
        /// when false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; } = default(bool);

        /// <summary>
        /// Rendered as a hidden input so the value makes the round trip through a form. It is
        /// always serialized, even when 0.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = default(long);

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; } = default(string);

        public string Base64Data { get; set; } = default(string);

        public string _ModelName => "CmsValueAttachment"; // will not work in combination with model inheritance

        public string _TableName => "tbCmsValueAttachment";

        /// <summary>
        /// Left outer joins keep attachments whose parent or type row is missing, with the two
        /// extra Name columns coming back null.
        /// </summary>
        public string _SelectSQL => "select CmsValueAttachment.*,Sys_CmsValue_tbCmsValueAttachment_FK_Name =Sys_CmsValue_tbCmsValueAttachment_FK.Name,Sys_CmsValueAttachmentType_tbCmsValueAttachment_FK_Name =Sys_CmsValueAttachmentType_tbCmsValueAttachment_FK.Name from tbCmsValueAttachment CmsValueAttachment "
        + "left outer join tbCmsValue CmsValue on CmsValue.EntryID = CmsValueAttachment.CmsValueFK "
        + "left outer join tbCmsValueAttachmentType CmsValueAttachmentType on CmsValueAttachmentType.EntryID = CmsValueAttachment.AttachmentType";

        /// <summary>
        /// Escapes double quotes and strips '?' and '&amp;', so EntryID=5&amp;IsDeleted=False&amp;
        /// becomes EntryID=5IsDeleted=False. It uses the default withParents=false, so no parent
        /// lookup runs.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("\"", "\\\"").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents=true, which may load both parents. Trace:
        /// "?EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;" loses '?' and then '['. Each
        /// '=' becomes '= "' and each '&amp;' becomes '",', which yields EntryID= "5",IsDeleted=
        /// "False",SysRowVersion= "0",
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "").Replace("[", "").Replace("=", "= \"").Replace("&", "\",");
        }

        /// <summary>
        /// Writes "name=value&amp;" for each set field. Ints below 1, nulls and empty strings are
        /// skipped, but IsDeleted and SysRowVersion are always present. With withParents=true, a
        /// set foreign key is replaced by the parent's own parameter string in parentheses, e.g.
        /// CmsValueCmsValueFK=(?EntryID=3&amp;...)&amp;, and that nesting recurses into the parent.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
            + (this.CmsValueFK < 1 ? "" : withParents ? "CmsValueCmsValueFK=(" + this.CmsValueCmsValueFK.ToStringUrlParameters(withParents) + ")&" : "CmsValueFK=" + this.CmsValueFK + "&")
            + (String.IsNullOrEmpty(this.Filename) ? "" : "Filename=" + this.Filename + "&")
            + (!this.FileSize.HasValue ? "" : "FileSize=" + this.FileSize + "&")
            + (String.IsNullOrEmpty(this.MimeType) ? "" : "MimeType=" + this.MimeType + "&")
            + (String.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&")
            + (this.AttachmentType == null ? "" : withParents ? "AttachmentTypeAttachmentType=(" + this.CmsValueAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ")&" : "AttachmentType=" + this.AttachmentType + "&")
            + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&")
            + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&")
            + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&")
            + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&")
            + "IsDeleted=" + this.IsDeleted
            + "&" + "SysRowVersion=" + this.SysRowVersion
            + "&"
            + (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
            + "";
        }

        /// <summary>
        /// Strips '?' and '&amp;' without escaping quotes, so the pairs are joined back to back.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [ForeignKey("CmsValueFK")]
        [InverseProperty("CmsValueAttachmentCmsValueFKs")]
        public virtual CmsValue CmsValueCmsValueFK
        {
            get
            {
                // Returns null when CmsValueFK is below 1. Otherwise the first query result is
                // cached in the backing field, and later reads return that object even if
                // CmsValueFK changes. A null result is not cached, so the query runs again on the
                // next read.
                return CmsValueFK < 1 ? null : this._CmsValueCmsValueFK ?? (this._CmsValueCmsValueFK = DTO.CmsValue_X("SELECT * FROM tbCmsValue WHERE [EntryID]=" + this.CmsValueFK).FirstOrDefault());
            }
        }

        private CmsValue _CmsValueCmsValueFK = null;

        [ForeignKey("AttachmentType")]
        [InverseProperty("CmsValueAttachmentAttachmentTypes")]
        public virtual CmsValueAttachmentType CmsValueAttachmentTypeAttachmentType
        {
            get
            {
                // Same lazy pattern keyed on AttachmentType having a value. A query finding no row
                // leaves the cache null, so each read queries again.
                return !this.AttachmentType.HasValue ? null : this._CmsValueAttachmentTypeAttachmentType ?? (this._CmsValueAttachmentTypeAttachmentType = DTO.CmsValueAttachmentType_X("SELECT * FROM tbCmsValueAttachmentType WHERE [EntryID]=" + this.AttachmentType).FirstOrDefault());
            }
        }

        private CmsValueAttachmentType _CmsValueAttachmentTypeAttachmentType = null;

        /// <summary>
        /// Static and write-only from outside. A set here changes the procedure name for every
        /// later ALL and Row* call in the process.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @RowsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @OverrideCurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @PagingMove=2, @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @PagingMove=-1, @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @PagingMove=1, @CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "";
        }
        public string name { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CmsValueAttachment_Search
    {
        public CmsValueAttachment_Search()
        {
        }

        /// <summary>
        /// Each _1 property is a range start or a plain filter value. Its _2 partner holds the
        /// range end where one exists.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; } = default(int?);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsValueFK")]
        public int? CmsValueFK_1 { get; set; } = default(int?);

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; } = default(string);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; } = default(int?);

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; } = default(string);

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } = default(string);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; } = default(int?);

        /// <summary>
        /// GenericCompare rejects an end value below EntryID_1 during model validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; } = default(int?);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CmsValueFK")]
        [GenericCompare(CompareToPropertyName = "CmsValueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CmsValueFK_2 { get; set; } = default(int?);

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; } = default(string);

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; } = default(int?);

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; } = default(string);

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } = default(string);

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; } = default(int?);

        private string _SysDataSP = "dbo.spCmsValueAttachment_SysData";

        /// <summary>
        /// Instance copy of the procedure name. Bind(Exclude = "SysDataSP") on the class keeps the
        /// MVC model binder from filling it from request data.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds one exec string for a filtered search. Only criteria that are set are appended,
        /// so an empty search object sends just the user and session IDs.
        /// </summary>
        public string Search()
        {
            string sqlSearch = "";

            sqlSearch += "exec " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));

            // Parameter names shift by one: a _1 property goes to @Name and its _2 partner to
            // @Name_1. Example: EntryID_1=10 and EntryID_2=20 append ", @EntryID=…10…,
            // @EntryID_1=…20…".
            sqlSearch += this.EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true) : "";
            sqlSearch += this.EntryID_2.HasValue ? ", @EntryID_1=" + Utils.valNull(this.EntryID_2.ToString(), true) : "";
            sqlSearch += this.CmsValueFK_1.HasValue ? ", @CmsValueFK=" + Utils.valNull(this.CmsValueFK_1.ToString(), true) : "";
            sqlSearch += this.CmsValueFK_2.HasValue ? ", @CmsValueFK_1=" + Utils.valNull(this.CmsValueFK_2.ToString(), true) : "";
            // String criteria are tested against null only, so an empty string is still sent as a
            // parameter.
            sqlSearch += this.Filename_1 != null ? ", @Filename=" + Utils.valNull(this.Filename_1, false) : "";
            sqlSearch += this.FileSize_1.HasValue ? ", @FileSize=" + Utils.valNull(this.FileSize_1.ToString(), true) : "";
            sqlSearch += this.FileSize_2.HasValue ? ", @FileSize_1=" + Utils.valNull(this.FileSize_2.ToString(), true) : "";
            sqlSearch += this.MimeType_1 != null ? ", @MimeType=" + Utils.valNull(this.MimeType_1, false) : "";
            sqlSearch += this.Notes_1 != null ? ", @Notes=" + Utils.valNull(this.Notes_1, false) : "";
            sqlSearch += this.AttachmentType_1.HasValue ? ", @AttachmentType=" + Utils.valNull(this.AttachmentType_1.ToString(), true) : "";
            sqlSearch += this.AttachmentType_2.HasValue ? ", @AttachmentType_1=" + Utils.valNull(this.AttachmentType_2.ToString(), true) : "";

            return sqlSearch;
        }

    }

}
