/*
 * Represents one attachment row of a licensed activity and maps it to the
 * tbLicensedActivityAttachment table, with annotations that drive MVC validation and display.
 * Every text form of a record starts from ToStringUrlParameters, which joins name=value pairs with
 * "?". ToString, ToStringJson and ToStringUrl then reshape that string by replacing characters.
 * Two navigation properties load the parent activity and the attachment type on first access and
 * keep them in private fields. Static methods build EXEC statements for a stored procedure whose
 * name prefix sits in one static field shared by every caller in the process.
 */
using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbLicensedActivityAttachment", Schema = "dbo")]
    public class LicensedActivityAttachment
    {

        /// <summary>
        /// The database generates this identity value, so a new record holds 0 until it is saved,
        /// and ToStringUrlParameters writes an empty value for any id below 1.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Any value below 1 counts as having no parent: the navigation getter then returns null,
        /// and ToStringUrlParameters leaves out the whole pair.
        /// </summary>
        [Display(Name = "Licensed Activity")]
        [Required]
        [ForeignKey("LicensedActivityLicensedActivityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int LicensedActivityFK { get; set; }

        [Display(Name = "Filename")]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode applies the dd-MMM-yyyy pattern to edit fields as well as to
        /// read-only display.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this value as a hidden form field, so it is posted back with edits
        /// without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// This property carries no annotations and is never named in _SelectSQL or in any of the
        /// string renderings below.
        /// </summary>
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get
            {
                return "LicensedActivityAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbLicensedActivityAttachment";
            }
        }

        /// <summary>
        /// The column list omits Base64Data and reads with a NOLOCK hint. The trailing space keeps
        /// any text appended after it separate from the table name.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID, LicensedActivityFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbLicensedActivityAttachment With (NOLOCK) ";
            }
        }

        /// <summary>
        /// Every "?" is removed, so the pairs run together with no separator. EntryID 5 and
        /// Filename a.pdf give "EntryID=5Filename=a.pdfFileSize=…". Parents are never expanded
        /// here.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "(").Replace("}", ")").Replace("?", "");
        }

        /// <summary>
        /// The order of replacements matters. "?" becomes "&amp;", then "=" becomes a
        /// quote-colon-quote, then "&amp;" becomes a quote-comma-quote. "?EntryID=5?Filename=a?"
        /// therefore becomes ",\"EntryID\":\"5\",\"Filename\":\"a\",\"". Any "=" or "&amp;" inside
        /// a value is rewritten the same way. By default the parents' own strings are embedded.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("?", "&").Replace("=", "\":\"").Replace("&", "\",\"");
        }

        /// <summary>
        /// Pairs always appear in column order, each followed by "?". The foreign key and
        /// AttachmentType pairs are left out entirely when unset, while other unset values keep
        /// their name with an empty value. When withParents is true, those two pairs hold the
        /// parent's full parameter string, which loads the parent record.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                "EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "?" +
                ((LicensedActivityFK < 1) ? "" : "LicensedActivityFK=" + ((withParents) ? LicensedActivityLicensedActivityFK.ToStringUrlParameters(withParents) : LicensedActivityFK.ToString()) + "?") +
                "Filename=" + ((string.IsNullOrEmpty(Filename)) ? "" : Filename) + "?" +
                "FileSize=" + ((FileSize == null) ? "" : FileSize.ToString()) + "?" +
                "MimeType=" + ((string.IsNullOrEmpty(MimeType)) ? "" : MimeType) + "?" +
                "Notes=" + ((string.IsNullOrEmpty(Notes)) ? "" : Notes) + "?" +
                ((AttachmentType == null) ? "" : "AttachmentType=" + ((withParents) ? LicensedActivityAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : AttachmentType.ToString()) + "?") +
                "CreatedBy=" + ((CreatedBy == null) ? "" : CreatedBy.ToString()) + "?" +
                "CreatedOn=" + ((CreatedOn == null) ? "" : CreatedOn.ToString()) + "?" +
                "UpdatedBy=" + ((UpdatedBy == null) ? "" : UpdatedBy.ToString()) + "?" +
                "UpdatedOn=" + ((UpdatedOn == null) ? "" : UpdatedOn.ToString()) + "?" +
                "IsDeleted=" + IsDeleted.ToString() + "?" +
                "SysRowVersion=" + SysRowVersion.ToString() + "?" +
                "SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "" : SysRef) + "?" +
                "?";
        }

        /// <summary>
        /// The first Replace already removes every "?", so the result matches ToString except that
        /// braces are kept.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("?", "").Replace("?", "");
        }

        /// <summary>
        /// The getter returns null when LicensedActivityFK is below 1. Otherwise it queries by
        /// EntryID once and caches the first row. A query that returns no row leaves the cache
        /// null, so the next access queries again. A later change to LicensedActivityFK does not
        /// clear a cached parent.
        /// </summary>
        [InverseProperty("LicensedActivityAttachmentLicensedActivityFKs")]
        [ForeignKey("LicensedActivityFK")]
        public virtual Models.LicensedActivity LicensedActivityLicensedActivityFK
        {
            get
            {
                return (LicensedActivityFK < 1) ? null : _LicensedActivityLicensedActivityFK ?? (_LicensedActivityLicensedActivityFK = DTO.LicensedActivity_X("SELECT * FROM tbLicensedActivity WHERE EntryID = " + LicensedActivityFK.ToString()).FirstOrDefault());
            }
        }

        private LicensedActivity _LicensedActivityLicensedActivityFK;

        /// <summary>
        /// Same lazy pattern as the licensed activity parent, keyed on the nullable AttachmentType.
        /// A null AttachmentType returns null without running a query.
        /// </summary>
        [InverseProperty("LicensedActivityAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual Models.LicensedActivityAttachmentType LicensedActivityAttachmentTypeAttachmentType
        {
            get
            {
                return (AttachmentType == null) ? null : _LicensedActivityAttachmentTypeAttachmentType ?? (_LicensedActivityAttachmentTypeAttachmentType = DTO.LicensedActivityAttachmentType_X("SELECT * FROM tbLicensedActivityAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        private LicensedActivityAttachmentType _LicensedActivityAttachmentTypeAttachmentType;

        /// <summary>
        /// This holds only the prefix. Each builder appends "ALL" to it, so assigning SysDataSP
        /// changes the procedure for every later call from every instance.
        /// </summary>
        private static string sSysDataSP = "sp_SysDataRead_LicensedActivityAttachment_";
        public static string SysDataSP
        {
            private get { return sSysDataSP; }
            set { sSysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + MyCode.Utils.valNull(search) +
                ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSizePerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
                ", @Search=" + MyCode.Utils.valNull(search) +
                ", @FirstRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + MyCode.Utils.valNull(search) +
                ", @LastRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + MyCode.Utils.valNull(search) +
                ", @PreviousRow=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ", @Search=" + MyCode.Utils.valNull(search) +
                ", @NextRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
