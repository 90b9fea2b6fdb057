/*
 * Describes one knowledge-base support attachment and builds the text commands used to read it.
 * The same class serves as an attribute-mapped entity and as a row filled by hand from a data
 * reader. Parent records are loaded on demand through the DTO query helpers and kept in private
 * fields. Static methods build exec strings for one shared stored procedure, each starting with
 * the session's user id and session id. SupportKbAttachment_Search turns a bound filter form into
 * a command for the same procedure, with one triple per active filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Attributes map the class to dbo.tbSupportKbAttachment with EntryID as the identity key,
    /// while the reader constructor and the SQL-string helpers work with the same columns directly.
    /// </summary>
    [Table("tbSupportKbAttachment", Schema = "dbo")]
    public class SupportKbAttachment
    {
        #region *** PROPERTIES ***
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Names the navigation property rather than a table; the navigation getter and the
        /// serializer both treat a value below 1 as "no parent", so 0 from the parameterless
        /// constructor means unset.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Support Kb")]
        [Required]
        [ForeignKey("SupportKbSupportKbFK")]
        public int SupportKbFK { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename { get; set; }

        /// <summary>
        /// Nullable so an unknown size stays distinct from zero; a null value is left out of every
        /// ToString form.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public Nullable<int> FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public Nullable<int> AttachmentType { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Always written by ToStringUrlParameters, even when false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in edit forms but, like IsDeleted, always serialized, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Neither constructor sets this, and none of the ToString methods include it, so it holds
        /// only what callers assign.
        /// </summary>
        public string Base64Data { get; set; }
        #endregion

        /// <summary>
        /// Leaves every property at its default, so the navigation getters return null until
        /// SupportKbFK or AttachmentType is given a usable value.
        /// </summary>
        public SupportKbAttachment() { }

        /// <summary>
        /// The row the reader stands on (its columns named as the properties; Base64Data is not a column).
        /// </summary>
        public SupportKbAttachment(System.Data.IDataRecord reader)
        {
            // Each column is read by name, so the reader's result must contain all these columns
            // with exactly these names; nullable properties go through the Null helpers and the
            // others through the plain ones, matching each property's type.
            EntryID = Utils.GetDBInt32(reader["EntryID"]);
            SupportKbFK = Utils.GetDBInt32(reader["SupportKbFK"]);
            Filename = Utils.GetDBString(reader["Filename"]);
            FileSize = Utils.GetDBInt32Null(reader["FileSize"]);
            MimeType = Utils.GetDBString(reader["MimeType"]);
            Notes = Utils.GetDBString(reader["Notes"]);
            AttachmentType = Utils.GetDBInt32Null(reader["AttachmentType"]);
            CreatedBy = Utils.GetDBInt32Null(reader["CreatedBy"]);
            CreatedOn = Utils.GetDBDateTimeNull(reader["CreatedOn"]);
            UpdatedBy = Utils.GetDBInt32Null(reader["UpdatedBy"]);
            UpdatedOn = Utils.GetDBDateTimeNull(reader["UpdatedOn"]);
            IsDeleted = Utils.GetDBBool(reader["IsDeleted"]);
            SysRowVersion = Utils.GetDBInt64(reader["SysRowVersion"]);
            SysRef = Utils.GetDBString(reader["SysRef"]);
        }

        #region *** REFERENCES ***
        /// <summary>
        /// Paired with the SupportKbAttachmentSupportKbFKs collection on SupportKb, and keyed by
        /// SupportKbFK.
        /// </summary>
        [InverseProperty("SupportKbAttachmentSupportKbFKs")]
        [ForeignKey("SupportKbFK")]
        public virtual SupportKb SupportKbSupportKbFK
        {
            get
            {
                // Returns null without a query when the key is below 1; otherwise the first read
                // runs, for example, SELECT * FROM tbSupportKb WHERE EntryID = 7 for key 7 and
                // caches the first row. If no row matches, the field stays null and each later
                // read queries again. The cache is not cleared when SupportKbFK changes.
                return SupportKbFK < 1 ? null : _SupportKbSupportKbFK ?? (_SupportKbSupportKbFK = DTO.SupportKb_X("SELECT * FROM tbSupportKb WHERE EntryID = " + SupportKbFK.ToString()).FirstOrDefault());
            }
        }
        private SupportKb _SupportKbSupportKbFK;

        /// <summary>
        /// Paired with the SupportKbAttachmentAttachmentTypes collection on
        /// SupportKbAttachmentType.
        /// </summary>
        [InverseProperty("SupportKbAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual SupportKbAttachmentType SupportKbAttachmentTypeAttachmentType
        {
            get
            {
                // Tests only HasValue, so a stored 0 still runs a query, unlike the below-1 check
                // for SupportKbFK; a found row is cached the same way.
                return !AttachmentType.HasValue ? null : _SupportKbAttachmentTypeAttachmentType ?? (_SupportKbAttachmentTypeAttachmentType = DTO.SupportKbAttachmentType_X("SELECT * FROM tbSupportKbAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        private SupportKbAttachmentType _SupportKbAttachmentTypeAttachmentType;
        #endregion

        #region *** SPROC NAMES ***
        /// <summary>
        /// Static, so a new name set here changes the procedure called by all five builders below
        /// for every caller in the process; only the setter is public.
        /// </summary>
        public static string SysDataSP { private get; set; } = "SupportKbAttachment_SysData";
        /// <summary>
        /// Arguments in order: user id (session value, or -1), quoted session id (or -1), mode
        /// 'ALL', search passed through valNull, page number, page size. For example, page 2 of 25
        /// ends in "..., 2, 25". Invariant culture keeps the numbers free of group separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", 'ALL', " +
                Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unlike ALL, the navigation modes put the search text before the row id and send no
        /// paging values; the procedure picks the row from the mode word and the current id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", 'FIRST', " + Utils.valNull(search) + ", " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same argument layout as RowFirst, with mode 'LAST'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", 'LAST', " + Utils.valNull(search) + ", " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout with mode 'PREVIOUS'; the id is the current row to step back from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", 'PREVIOUS', " + Utils.valNull(search) + ", " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } 

        /// <summary>
        /// Same layout with mode 'NEXT'; the id is the current row to step forward from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", 'NEXT', " + Utils.valNull(search) + ", " +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region *** PROPERTIES ***
        public string _ModelName => "SupportKbAttachment";
        public string _TableName => "tbSupportKbAttachment";
        /// <summary>
        /// Reads from the view vSupportKbAttachment, not from the table named in _TableName.
        /// </summary>
        public string _SelectSQL => "select * from [dbo].[vSupportKbAttachment]";
        #endregion

        #region *** SERIALIZATION ***
        /// <summary>
        /// Turns the parameter string into labelled text. For example, EntryID 5, Filename a.pdf,
        /// IsDeleted false and SysRowVersion 3 give "EntryID: 5,Filename: a.pdf,IsDeleted:
        /// False,SysRowVersion: 3,", with a trailing comma. An = or &amp; inside a value is
        /// replaced too.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", ": ").Replace("&", ",").Replace("\"", "");
        }

        /// <summary>
        /// Defaults to including parents, so it can trigger the navigation queries, and unlike
        /// ToString it keeps double quotes. A key that matches no row leaves the navigation null,
        /// and the nested call then has no object to use, so parents must exist when withParents is
        /// true.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", ": ").Replace("&", ",")
                                                                .Replace("\"SupportKb\":{", "</end>")
                                                                .Replace("\"SupportKbDetail\":[{", "</end>")
                                                                .Replace("<end>", "");
        }

        /// <summary>
        /// Appends "Name=value&amp;" for each field that is set. Null, empty, or below-1 key values
        /// are skipped, while IsDeleted and SysRowVersion always appear. Values are not
        /// URL-encoded, and dates use the current culture. With parents, the parent's own parameter
        /// string is inserted after SupportKb= or AttachmentType=, and its &amp; separators merge
        /// into this flat list.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (SupportKbFK < 1 ? "" : withParents ? "SupportKb=" + SupportKbSupportKbFK.ToStringUrlParameters(withParents) + "&" : "SupportKbFK=" + SupportKbFK.ToString() + "&") +
                (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") +
                (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + SupportKbAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                ("IsDeleted=" + IsDeleted.ToString() + "&") +
                ("SysRowVersion=" + SysRowVersion.ToString() + "&") +
                (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&");
        }

        /// <summary>
        /// Drops every separator, so the fields run together, for example
        /// "EntryID=5Filename=a.pdfIsDeleted=False...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "");
        }
        #endregion
    }

    /// <summary>
    /// Bind Exclude stops MVC model binding from setting SysDataSP from request data. Each _1
    /// property is a single value or a range start, and each _2 property is a range end.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SupportKbAttachment_Search
    {
        // Search filter parameters
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SupportKbFK")]
        public Nullable<int> SupportKbFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public Nullable<int> FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public Nullable<int> AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to check this end value against EntryID_1 with GreaterThanOrEqual;
        /// the same pattern repeats for the other numeric _2 fields.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "SupportKbFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SupportKbFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> SupportKbFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FileSize")]
        public Nullable<int> FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AttachmentType")]
        public Nullable<int> AttachmentType_2 { get; set; }

        /// <summary>
        /// Instance value, separate from the static SupportKbAttachment.SysDataSP, so changing one
        /// does not affect the other.
        /// </summary>
        public string SysDataSP { private get; set; } = "SupportKbAttachment_SysData";

        /// <summary>
        /// After the user and session ids, each active filter adds a column, operator, value triple
        /// in fixed order. A numeric _1 on its own adds '='; with its _2 set, it becomes '&gt;='
        /// and the _2 adds a '&lt;=' triple, for example FileSize 100 to 500 gives '&gt;=' 100 then
        /// '&lt;=' 500. A _2 on its own adds only '&lt;='. Text filters use 'like' on the _1 value,
        /// and an empty string, unlike null, still adds a triple.
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                        (EntryID_1.HasValue ? ", 'EntryID', '" + (EntryID_2.HasValue ? ">=" : "=") + "', " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                        (EntryID_2.HasValue ? ", 'EntryID', '<=', " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                        (SupportKbFK_1.HasValue ? ", 'SupportKbFK', '" + (SupportKbFK_2.HasValue ? ">=" : "=") + "', " + Utils.valNull(SupportKbFK_1.ToString(), true) : "") +
                        (SupportKbFK_2.HasValue ? ", 'SupportKbFK', '<=', " + Utils.valNull(SupportKbFK_2.ToString(), true) : "") +
                        (Filename_1 != null ? ", 'Filename', 'like', " + Utils.valNull(Filename_1, false) : "") +
                        (FileSize_1.HasValue ? ", 'FileSize', '" + (FileSize_2.HasValue ? ">=" : "=") + "', " + Utils.valNull(FileSize_1.ToString(), true) : "") +
                        (FileSize_2.HasValue ? ", 'FileSize', '<=', " + Utils.valNull(FileSize_2.ToString(), true) : "") +
                        (MimeType_1 != null ? ", 'MimeType', 'like', " + Utils.valNull(MimeType_1, false) : "") +
                        (Notes_1 != null ? ", 'Notes', 'like', " + Utils.valNull(Notes_1, false) : "") +
                        (AttachmentType_1.HasValue ? ", 'AttachmentType', '" + (AttachmentType_2.HasValue ? ">=" : "=") + "', " + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                        (AttachmentType_2.HasValue ? ", 'AttachmentType', '<=', " + Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
    }
}
