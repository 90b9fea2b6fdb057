/*
 * Maps one row of dbo.tbComplianceReportedAttachment to an entity with validation and display
 * attributes. It also provides text renderings of the row and builders for stored-procedure calls
 * that page through and step between rows. The two navigation properties load the parent
 * ComplianceReported record and the attachment type on first access, by querying through DTO and
 * caching what they find. ToStringUrlParameters is the base text form, and ToString, ToStringJson
 * and ToStringUrl each reshape it with string replacements. Changing its markers (?, &, `, $)
 * therefore changes all three. The static SysDataSP is shared by every call builder.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Writes map to the dbo table, while _SelectSQL reads from the vd-prefixed view of the same
    /// name.
    /// </summary>
    [Table("tbComplianceReportedAttachment", Schema = "dbo")]
    public class ComplianceReportedAttachment
    {
        #region Properties for [ComplianceReportedAttachment]
        private int _EntryID;

        /// <summary>
        /// The database assigns this identity value, so an unsaved row holds 0, which
        /// ToStringUrlParameters writes as `null`.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID
        {
            get { return (_EntryID); }
            set { _EntryID = value; }
        }

        private int _ComplianceReportedFK;

        /// <summary>
        /// The ForeignKey attribute names the navigation property for this column. A value below 1
        /// makes that property return null and drops the field from the text forms.
        /// </summary>
        [ForeignKey("ComplianceReportedComplianceReportedFK")]
        [Display(Name = "Compliance Reported")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ComplianceReportedFK
        {
            get { return (_ComplianceReportedFK); }
            set { _ComplianceReportedFK = value; }
        }

        private string _Filename;

        /// <summary>
        /// Required and capped at 250 characters. It is edited as multiline text, and an empty
        /// value is rendered as `null` in the text form.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename
        {
            get { return (_Filename); }
            set { _Filename = value; }
        }

        private int? _FileSize;

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize
        {
            get { return (_FileSize); }
            set { _FileSize = value; }
        }

        private string _MimeType;

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType
        {
            get { return (_MimeType); }
            set { _MimeType = value; }
        }

        private string _Notes;

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes
        {
            get { return (_Notes); }
            set { _Notes = value; }
        }

        /// <summary>
        /// Nullable key of the attachment type. When it is null, the navigation property returns
        /// null and the text form omits the field entirely rather than writing `null`.
        /// </summary>
        private int? _AttachmentType;

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType
        {
            get { return (_AttachmentType); }
            set { _AttachmentType = value; }
        }

        private int? _CreatedBy;

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return (_CreatedBy); }
            set { _CreatedBy = value; }
        }

        private DateTime? _CreatedOn;

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get { return (_CreatedOn); }
            set { _CreatedOn = value; }
        }

        private int? _UpdatedBy;

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return (_UpdatedBy); }
            set { _UpdatedBy = value; }
        }

        private DateTime? _UpdatedOn;

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return (_UpdatedOn); }
            set { _UpdatedOn = value; }
        }

        private bool _IsDeleted;

        /// <summary>
        /// Required on a non-nullable bool never fails, because the property always holds true or
        /// false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return (_IsDeleted); }
            set { _IsDeleted = value; }
        }

        private Int64 _SysRowVersion;

        /// <summary>
        /// Rendered as a hidden form input so the value travels back with a posted form. It is
        /// always written in the text form, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion
        {
            get { return (_SysRowVersion); }
            set { _SysRowVersion = value; }
        }

        private string _SysRef;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return (_SysRef); }
            set { _SysRef = value; }
        }

        /// <summary>
        /// Has no attributes and is never written by ToStringUrlParameters, so the file data never
        /// appears in any text rendering.
        /// </summary>
        private string _Base64Data;

        public string Base64Data
        {
            get { return (_Base64Data); }
            set { _Base64Data = value; }
        }

        #endregion

        #region Properties for [ComplianceReportedAttachment]

    public string _ModelName { get { return "ComplianceReportedAttachment"; } }
    public string _TableName { get { return "tbComplianceReportedAttachment"; } }
    /// <summary>
    /// Fixed read query over the view. It takes no filter, so it returns every row the view
    /// exposes.
    /// </summary>
    public string _SelectSQL { get { return "SELECT * FROM [vdComplianceReportedAttachment]"; } }

        public override string ToString()
        {
            // For "?EntryID=5&Filename=a.pdf&" the result is "EntryID=5&amp;Filename=a.pdf&amp;".
            // Backticks are removed, so a null field reads "Filename=null". The closing "`&"
            // becomes a trailing "&amp;".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("`", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // This includes parents by default. "?EntryID=5&Filename=a.pdf&" becomes
            // "EntryID:'5',Filename:'a.pdf',". Backticks are kept, giving "Filename:'`null`',".
            // The $ markers and ? marks from nested parent strings are removed, so parent fields
            // run straight into the text after the marker name.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":'").Replace("&", "',").Replace("&", "&amp;").Replace("$", "");
        }

        /// <summary>
        /// Display the object properties and values as: "?EntryID={EntryID}&Filename={Filename}&..."
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 becomes `null`. A ComplianceReportedFK below 1 is left out, the
            // value 12 gives "ComplianceReportedFK=12&", and with parents it becomes
            // "$ComplianceReportedComplianceReportedFK" plus the parent's own string, which
            // triggers the lazy load. AttachmentType follows the same pattern with
            // "$AttachmentType". Null or empty text and null numbers or dates become `null`. Dates
            // use the current culture's default DateTime text. The trailing "`&" is the terminator
            // that ToStringUrl strips.
            string sString = "?"
                + "EntryID=" + ((EntryID < 1) ? "`null`" : EntryID.ToString()) + "&"
                + ((ComplianceReportedFK < 1) ? "" : (!withParents) ? "ComplianceReportedFK=" + ComplianceReportedFK.ToString() + "&" : "$ComplianceReportedComplianceReportedFK" + ComplianceReportedComplianceReportedFK.ToStringUrlParameters(withParents) + "&") + ""
                + ((string.IsNullOrEmpty(Filename)) ? "Filename=`null`" : "Filename=" + Filename) + "&"
                + ((FileSize == null) ? "FileSize=`null`" : "FileSize=" + FileSize.ToString()) + "&"
                + ((string.IsNullOrEmpty(MimeType)) ? "MimeType=`null`" : "MimeType=" + MimeType) + "&"
                + ((string.IsNullOrEmpty(Notes)) ? "Notes=`null`" : "Notes=" + Notes) + "&"
                + ((AttachmentType == null) ? "" : (withParents) ? "$AttachmentType" + ComplianceReportedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") + ""
                + ((CreatedBy == null) ? "CreatedBy=`null`" : "CreatedBy=" + CreatedBy.ToString()) + "&"
                + ((CreatedOn == null) ? "CreatedOn=`null`" : "CreatedOn=" + CreatedOn.ToString()) + "&"
                + ((UpdatedBy == null) ? "UpdatedBy=`null`" : "UpdatedBy=" + UpdatedBy.ToString()) + "&"
                + ((UpdatedOn == null) ? "UpdatedOn=`null`" : "UpdatedOn=" + UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + ((string.IsNullOrEmpty(SysRef)) ? "SysRef=`null`" : "SysRef=" + SysRef) + "&"
                + "`&";
            return sString;
        }

        public string ToStringUrl()
        {
            // "`&" is removed before "&", which also eats the closing backtick of any `null`
            // value. All separators then vanish: "?EntryID=5&Filename=`null`&`&" becomes
            // "EntryID=5Filename=`null".
            string sString = ToStringUrlParameters()
                .Replace("?", "")
                .Replace("`&", "")
                .Replace("&", "");

            return sString;
        }

        #endregion

        #region methods for relationships

        /// <summary>
        /// ComplianceReportedComplianceReportedFK - Backward/Reverse one to many relationship, FK [dbo.tbComplianceReportedComplianceReportedFK] to [tbComplianceReportedAttachment.tbComplianceReportedAttachment.ComplianceReportedFK]
        /// </summary>
        [InverseProperty("ComplianceReportedAttachmentComplianceReportedFKs")]
        [ForeignKey("ComplianceReportedFK")]
        public virtual ComplianceReported ComplianceReportedComplianceReportedFK
        {
            get
            {
                // A foreign key below 1 counts as no parent, and no query is run.
                if (ComplianceReportedFK < 1)
                    return (null);
                // The lookup runs only while the cache is empty. If no row matches, FirstOrDefault
                // yields null, nothing is cached, and the next access queries again.
                if (_ComplianceReportedComplianceReportedFK == null)
                    _ComplianceReportedComplianceReportedFK = DTO.ComplianceReported_X("SELECT * FROM tbComplianceReported WHERE EntryID=" + ComplianceReportedFK.ToString()).FirstOrDefault();
                return (_ComplianceReportedComplianceReportedFK);
            }
        }
        /// <summary>
        /// Per-instance cache for the parent record. It is not cleared when ComplianceReportedFK
        /// changes, so a new key still returns the earlier parent.
        /// </summary>
        private ComplianceReported _ComplianceReportedComplianceReportedFK;

        /// <summary>
        /// ComplianceReportedAttachmentTypeAttachmentType - Backward/Reverse one to many relationship, FK [dbo.tbComplianceReportedAttachmentTypeAttachmentType] to [tbComplianceReportedAttachment.tbComplianceReportedAttachment.AttachmentType]
        /// </summary>
        [InverseProperty("ComplianceReportedAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual ComplianceReportedAttachmentType ComplianceReportedAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null)
                    return (null);
                // Same one-time load and caching as the parent property, keyed by the nullable
                // AttachmentType.
                if (_ComplianceReportedAttachmentTypeAttachmentType == null)
                    _ComplianceReportedAttachmentTypeAttachmentType = DTO.ComplianceReportedAttachmentType_X("SELECT * FROM tbComplianceReportedAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
                return (_ComplianceReportedAttachmentTypeAttachmentType);
            }
        }
        private ComplianceReportedAttachmentType _ComplianceReportedAttachmentTypeAttachmentType;

        #endregion
        #region functions

        /// <summary>
        /// Static, so one assignment redirects every builder below for all callers in the process.
        /// </summary>
        public static string SysDataSP
        {
            private get { return (_SysDataSP); }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Initialised once per process from Constants.ErpDbName() when the class is first used.
        /// </summary>
        private static string _SysDataSP = Constants.ErpDbName() + ".[telleza].[spCall]";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments are the procedure, the model name, the quoted user and session IDs,
            // the search text through valNull, then the page number and size. Those two are
            // formatted with the invariant culture. ALL("", 2, 25) ends with ",2,25".
            return "exec " + SysDataSP
                    + " 'ComplianceReportedAttachment',"
                    + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + "," + pageNo.ToString(CultureInfo.InvariantCulture)
                    + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The same prefix as ALL is followed by the code 1, then 1, '0' and the row id. The
            // other row builders differ only in that first code.
            return "exec " + SysDataSP
                + " 'ComplianceReportedAttachment',"
                + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",1"
                + ",1"
                + ",'0'"
                + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except that the code after the search text is 2.
            return "exec " + SysDataSP
                    + " 'ComplianceReportedAttachment',"
                    + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + ",2"
                    + ",1"
                    + ",'0'"
                    + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except that the code after the search text is 3.
            return "exec " + SysDataSP
                        + " 'ComplianceReportedAttachment',"
                        + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                        + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                        + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
                        + ",3"
                        + ",1"
                        + ",'0'"
                        + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except that the code after the search text is 4. The id is
            // formatted with the invariant culture, as in the other row builders.
            return "exec " + SysDataSP
            + " 'ComplianceReportedAttachment',"
            + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
            + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
            + "," + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ",4"
            + ",1"
            + ",'0'"
            + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
