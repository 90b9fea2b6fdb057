/*
 * Maps the tbBiometricFingerAttachment table to a model class and builds the SQL text the
 * application runs for it: a paged listing, four id-based row lookups and a filtered search, all
 * calling one stored procedure whose name is held in SysDataSP. Every command starts with the
 * current session's user id and its quoted session id, both read through Utils, so these builders
 * expect a live web session. Parent records are loaded lazily with plain SELECT statements through
 * DTO and are cached per instance. A companion search class holds start/end pairs (_1 and _2) that
 * Search() turns into positional procedure arguments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to dbo.tbBiometricFingerAttachment. EntryID is the identity key, and
    /// BiometricFingerFK and AttachmentType feed the two lazily loaded parent properties further
    /// down.
    /// </summary>
    [Table("tbBiometricFingerAttachment", Schema = "dbo")]
    public class BiometricFingerAttachment
    {
        /// <summary>
        /// This is static, so it is shared by every instance and thread, and setting it changes
        /// every ALL and Row* command built afterwards. Only the setter is public, so other code
        /// can redirect the procedure but cannot read its name back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sys_BiometricFingerAttachment";
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Values below 1 count as "no parent": the navigation getter returns null without
        /// querying, and ToStringUrlParameters leaves the pair out.
        /// </summary>
        [ForeignKey("BiometricFingerBiometricFingerFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Biometric Finger")]
        public int BiometricFingerFK { get; set; }

        [Required]
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public System.Nullable<int> FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public System.Nullable<int> AttachmentType { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public System.Nullable<int> CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public System.Nullable<System.DateTime> CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public System.Nullable<int> UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public System.Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput carries the value through forms without showing it. This and IsDeleted are
        /// the only fields that ToStringUrlParameters always writes, even when they are 0 or false.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }
        public string _ModelName { get { return "BiometricFingerAttachment"; } }
        public string _TableName { get { return "tbBiometricFingerAttachment"; } }
        /// <summary>
        /// The base query already excludes soft-deleted rows and ends in "where 1=1 ... " with a
        /// trailing space, so callers can append more "and ..." conditions directly.
        /// </summary>
        public string _SelectSQL { get { return "select t1.* from tbBiometricFingerAttachment t1 where 1=1 and t1.IsDeleted = 0 "; } }
        /// <summary>
        /// This reuses the URL form. For EntryID=5, Filename="a.jpg", IsDeleted=false and
        /// SysRowVersion=3, it gives ", EntryID5, Filenamea.jpg, IsDeletedFalse, SysRowVersion3",
        /// with a leading ", " left over from the first "&amp;". The replacements also hit any "?",
        /// "&amp;" or "=" inside values.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ""); }
        /// <summary>
        /// withParents defaults to true here, so parent rows are fetched. With the same values as
        /// ToString, the result is {"EntryID": "5", "Filename": "a.jpg", "IsDeleted": "False",
        /// "SysRowVersion": "3"}. Every value is quoted as a string, and a parent's own pairs are
        /// merged into the same flat object.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return "{\"" + ToStringUrlParameters(withParents).Replace("?", "").TrimStart('&').Replace("&", "\", \"").Replace("=", "\": \"") + "\"}"; }
        /// <summary>
        /// Leaves out EntryID and BiometricFingerFK below 1, null numbers and empty strings, and
        /// writes values raw with no URL encoding. When withParents is true, the FK and
        /// AttachmentType pairs become the parent's own parameter string, which triggers the lazy
        /// loads below. The result always starts with "?&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (BiometricFingerFK < 1 ? "" : withParents ? "&BiometricFingerBiometricFingerFK=" + BiometricFingerBiometricFingerFK.ToStringUrlParameters(withParents) + "": "&BiometricFingerFK=" + BiometricFingerFK.ToString() + "")
                + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")
                + (!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "")
                + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "")
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                + (!AttachmentType.HasValue ? "" : withParents ? "&BiometricFingerAttachmentTypeAttachmentType=" + BiometricFingerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "": "&AttachmentType=" + AttachmentType.ToString() + "")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + "";
        }
        /// <summary>
        /// This strips only "?" and "&amp;", so pairs run together, for example
        /// "EntryID=5Filename=a.jpgIsDeleted=FalseSysRowVersion=3".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        [InverseProperty("BiometricFingerAttachmentBiometricFingerFKs")]
        [ForeignKey("BiometricFingerFK")]
        public virtual BiometricFinger BiometricFingerBiometricFingerFK
        {
            get
            {
                // This queries only on the first access that finds nothing cached. If no row
                // matches, FirstOrDefault returns null, nothing is cached, and the next access
                // queries again. A cached parent is kept even if BiometricFingerFK changes later
                // on the same instance.
                return BiometricFingerFK < 1 ? null : _BiometricFingerBiometricFingerFK ?? (_BiometricFingerBiometricFingerFK = DTO.BiometricFinger_X("SELECT * FROM tbBiometricFinger WHERE EntryID = " + BiometricFingerFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// This is the per-instance cache behind BiometricFingerBiometricFingerFK and is filled
        /// only by its getter.
        /// </summary>
        private BiometricFinger _BiometricFingerBiometricFingerFK;

        [InverseProperty("BiometricFingerAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual BiometricFingerAttachmentType BiometricFingerAttachmentTypeAttachmentType
        {
            get
            {
                // Unlike the finger lookup, this checks only HasValue, so an AttachmentType of 0
                // or below still runs the query. Caching works the same way: a null result is not
                // remembered.
                return AttachmentType.HasValue ? _BiometricFingerAttachmentTypeAttachmentType ?? (_BiometricFingerAttachmentTypeAttachmentType = DTO.BiometricFingerAttachmentType_X("SELECT * FROM tbBiometricFingerAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        private BiometricFingerAttachmentType _BiometricFingerAttachmentTypeAttachmentType;

        /// <summary>
        /// Arguments are positional: user id, quoted session id, search text, page number, page
        /// size. The numbers are formatted with the invariant culture so the SQL text does not
        /// depend on the server's locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// This uses the same argument layout as ALL, but the page-number slot holds the fixed code
        /// -1 and the page-size slot holds the row id. RowLast, RowPrevious and RowNext differ only
        /// in that code (-2, -3, -4), so the procedure tells the four lookups apart by that value.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "-1" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "-2" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "-3" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + "-4" + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Excluding SysDataSP from MVC model binding stops a posted form field from changing which
    /// procedure Search() executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFingerAttachment_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricFingerFK")]
        public System.Nullable<int> BiometricFingerFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public System.Nullable<int> FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public System.Nullable<int> AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value lower than the start value for this range. The same
        /// rule applies to the other numeric _2 fields, while the string _2 fields carry no such
        /// check.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BiometricFingerFK")]
        [GenericCompare(CompareToPropertyName = "BiometricFingerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> BiometricFingerFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.Nullable<int> AttachmentType_2 { get; set; }
        /// <summary>
        /// This is an instance copy with the same default as the static field on
        /// BiometricFingerAttachment, so changing one does not change the other.
        /// </summary>
        public string SysDataSP { private get; set; } = "sys_BiometricFingerAttachment";
        /// <summary>
        /// Arguments are bound by position, so their order must match the procedure's parameters:
        /// user id, session id, EntryID from/to, BiometricFingerFK from/to, Filename_1, FileSize
        /// from/to, MimeType_1, Notes_1, AttachmentType from/to. Numeric fields pass null through
        /// ?.ToString() when unset, and Utils.valNull turns each value into its SQL literal.
        /// </summary>
        public string Search() { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(EntryID_1?.ToString(), true) + "" + ", " + Utils.valNull(EntryID_2?.ToString(), true) + "" + ", " + Utils.valNull(BiometricFingerFK_1?.ToString(), true) + "" + ", " + Utils.valNull(BiometricFingerFK_2?.ToString(), true) + "" + ", " + Utils.valNull(Filename_1) + "" + ", " + Utils.valNull(FileSize_1?.ToString(), true) + "" + ", " + Utils.valNull(FileSize_2?.ToString(), true) + "" + ", " + Utils.valNull(MimeType_1) + "" + ", " + Utils.valNull(Notes_1) + "" + ", " + Utils.valNull(AttachmentType_1?.ToString(), true) + "" + ", " + Utils.valNull(AttachmentType_2?.ToString(), true) + ""; }
    }
}
