/*
 * Maps one attachment row of a case ruling, holding each column in a private backing field, and
 * turns it into text in three ways, all derived by string replacements from the query-string form
 * built by ToStringUrlParameters. Two navigation getters load the parent ruling and the attachment
 * type through DTO queries on first use and cache them. Static methods assemble EXEC command
 * strings for the stored procedure named in the shared SysDataSP, and every command carries the
 * current session's user and session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbCaseRulingAttachment", Schema = "dbo")]
    public class CaseRulingAttachment
    {
        /// <summary>
        /// Backing fields start at 0, null or false. A new instance therefore has EntryID 0, which
        /// ToStringUrlParameters writes as "None", and CaseRulingFK 0, which leaves the parent out
        /// of every serialized form.
        /// </summary>
        int _EntryID = 0;
        int _CaseRulingFK = 0;
        string _Filename;
        int? _FileSize = null;
        string _MimeType;
        string _Notes;
        int? _AttachmentType = null;
        int? _CreatedBy = null;
        DateTime? _CreatedOn = null;
        int? _UpdatedBy = null;
        DateTime? _UpdatedOn = null;
        bool _IsDeleted = false;
        long _SysRowVersion = 0;
        string _SysRef;
        /// <summary>
        /// Caches for the two navigation getters; they are filled only by those getters and only
        /// with a non-null result.
        /// </summary>
        CaseRuling _CaseRulingCaseRulingFK = null;
        CaseRulingAttachmentType _CaseRulingAttachmentTypeAttachmentType = null;
        /// <summary>
        /// Static, so one value is shared by every instance and caller; setting it through
        /// SysDataSP redirects all later ALL and Row* commands.
        /// </summary>
        static string _SysDataSP = "spCaseRulingAttachment";

        public CaseRulingAttachment()
        {
        }

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get => _EntryID; set => _EntryID = value; }

        /// <summary>
        /// Values below 1 mean no parent: ToStringUrlParameters then omits the parent entry, and
        /// CaseRulingCaseRulingFK returns null without querying.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [ForeignKey("CaseRulingCaseRulingFK")]
        [Display(Name = "Case Ruling")]
        [Required]
        public int CaseRulingFK { get => _CaseRulingFK; set => _CaseRulingFK = value; }

        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename { get => _Filename; set => _Filename = value; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get => _FileSize; set => _FileSize = value; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get => _MimeType; set => _MimeType = value; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get => _Notes; set => _Notes = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get => _AttachmentType; set => _AttachmentType = value; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get => _SysRef; set => _SysRef = value; }

        /// <summary>
        /// Has no backing field and is never written by ToStringUrlParameters, so it appears in
        /// none of the string forms.
        /// </summary>
        public string Base64Data { get; set; }

        public string _ModelName { get { return "CaseRulingAttachment"; } }

        public string _TableName { get { return "CaseRulingAttachment"; } }

        public string _SelectSQL { get { return "SELECT * FROM spCaseRulingAttachment()"; } }

        public override string ToString()
        {
            // Turns the query string into a comma list. For example, take EntryID 5, CaseRulingFK
            // 7, Filename "a.pdf", FileSize and MimeType null, IsDeleted false, SysRowVersion 3
            // and SysRef empty. That yields
            // "@EntryID=5,CaseRulingCaseRulingFK=7,Filename=a.pdf,FileSize=None,MimeType=None,IsDeleted=False,SysRowVersion=3,SysRef=None".
            // The replacements act on the whole text, so a "?", "&" or "EntryID" inside a field
            // value changes too.
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", ",").Replace("EntryID", "@EntryID");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Here withParents defaults to true, so parents are embedded in braces, and the "?"
            // each nested call starts with is removed by the same Replace. "\r\n" is escaped
            // before "\n"; in the other order the "\n" of each pair would be escaped first and a
            // bare carriage return would remain.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("\"", "\\\"").Replace("\r\n", "\\r\\n").Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Empty fields follow three rules: EntryID, Filename, FileSize, MimeType and SysRef
            // are written as "None"; CaseRulingFK below 1, Notes, AttachmentType and the audit
            // fields are left out; IsDeleted and SysRowVersion are always written. Values are
            // appended unescaped, and dates use the current culture's DateTime format, not
            // dd-MMM-yyyy. With withParents true, each parent is read through its navigation
            // getter, which may run a query; a null result there makes the nested call throw
            // NullReferenceException.
            return
                "?" +
                "EntryID=" + (EntryID >= 1 ? this.EntryID.ToString() + "" : "None") +
                (CaseRulingFK < 1 ? "" : (withParents ? ("&CaseRuling={" + this.CaseRulingCaseRulingFK.ToStringUrlParameters(withParents) + "}") : ("&CaseRulingCaseRulingFK=" + this.CaseRulingFK.ToString() + ""))) +
                (string.IsNullOrEmpty(Filename) ? "&Filename=None" : "&Filename=" + this.Filename + "") +
                (FileSize == null ? "&FileSize=None" : "&FileSize=" + this.FileSize.ToString() + "") +
                (string.IsNullOrEmpty(MimeType) ? "&MimeType=None" : "&MimeType=" + this.MimeType + "") +
                (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + this.Notes + "") +
                (!AttachmentType.HasValue ? "" : (withParents ? ("&CaseRulingAttachmentType={" + this.CaseRulingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}") : ("&CaseRulingAttachmentTypeAttachmentType=" + this.AttachmentType.ToString() + ""))) +
                (CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") +
                "&IsDeleted=" + this.IsDeleted.ToString() +
                "&SysRowVersion=" + this.SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "&SysRef=None" : "&SysRef=" + this.SysRef + "") + "";
        }

        public string ToStringUrl()
        {
            // Removes only the leading "?" and the text "EntryID", so
            // "?EntryID=5&CaseRulingCaseRulingFK=7&..." becomes "=5&CaseRulingCaseRulingFK=7&...",
            // which keeps its "&" separators.
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("EntryID", "");
        }

        [ForeignKey("CaseRulingFK")]
        [InverseProperty("CaseRulingAttachmentCaseRulingFKs")]
        public virtual CaseRuling CaseRulingCaseRulingFK
        {
            get
            {
                if (this.CaseRulingFK >= 1)
                {
                    if (_CaseRulingCaseRulingFK == null)
                    {
                        // The query is built from the integer key, and FirstOrDefault yields null
                        // when no row matches. Because null is not cached, a missing row is
                        // queried again on every read.
                        _CaseRulingCaseRulingFK = DTO.CaseRuling_X("SELECT * FROM tbCaseRuling WHERE EntryID=" + this.CaseRulingFK.ToString()).FirstOrDefault();
                    }
                    return _CaseRulingCaseRulingFK;
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("CaseRulingAttachmentAttachmentTypes")]
        public virtual CaseRulingAttachmentType CaseRulingAttachmentTypeAttachmentType
        {
            get
            {
                // Any non-null AttachmentType, including 0 or negative values, triggers the
                // lookup, unlike the >= 1 test used for CaseRulingFK.
                if (this.AttachmentType != null)
                {
                    if (_CaseRulingAttachmentTypeAttachmentType == null)
                    {
                        _CaseRulingAttachmentTypeAttachmentType = DTO.CaseRulingAttachmentType_X("SELECT * FROM tbCaseRulingAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault();
                    }
                    return _CaseRulingAttachmentTypeAttachmentType;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The getter is private and the setter public, so callers can redirect the procedure but
        /// only this class reads the name.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Exec command
            return
                "EXEC " + SysDataSP +
                " @handleBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@sys_ses_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Search=" + Utils.valNull(search) +
                ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }
        public static string RowFirst(int id, string search = "")
        {
            // Exec command
            return
                "EXEC " + SysDataSP +
                " @handleBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@sys_ses_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Search=" + Utils.valNull(search) +
                ",@FirstRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }
        public static string RowLast(int id, string search = "")
        {
            // Exec command
            return
                "EXEC " + SysDataSP +
                " @handleBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@sys_ses_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Search=" + Utils.valNull(search) +
                ",@LastRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Exec command
            return
                "EXEC " + SysDataSP +
                " @handleBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@sys_ses_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Search=" + Utils.valNull(search) +
                ",@BeforeEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }
        public static string RowNext(int id, string search = "")
        {
            // Exec command
            return
                "EXEC " + SysDataSP +
                " @handleBy=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@sys_ses_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Search=" + Utils.valNull(search) +
                ",@AfterEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }
    }
}
