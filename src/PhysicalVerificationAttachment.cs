/*
 * Maps one attachment row of a physical verification to the tbPhysicalVerificationAttachment table
 * and turns it into text. ToStringUrlParameters flattens the fields into one marker-delimited
 * string, and ToString, ToStringJson and ToStringUrl each post-process that output, so a change
 * there reaches all four. Two read-only parent properties query and cache the related verification
 * and attachment type on first read. The static methods only build Exec statements for the
 * procedure held in the shared SysDataSP value, reading user and session ids at call time.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models

{
    [Table("tbPhysicalVerificationAttachment", Schema = "dbo")]
    public class PhysicalVerificationAttachment
    {
        /// <summary>
        /// Static, so a value assigned through SysDataSP changes the procedure for every instance
        /// and every later call in the process.
        /// </summary>
        private static string _SysDataSP = "sp_PreRead_PhysicalVerificationAttachment";

        /// <summary>
        /// Primary Key
        /// </summary>
        [Display(Name = "Id")]
        [Key()]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

        [Required()]
        [Display(Name = "Physical Verification")]
        [ForeignKey("PhysicalVerificationPhysicalVerificationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 PhysicalVerificationFK { get; set; }


        [Required()]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// When null, the attachment type navigation returns null without a query and
        /// ToStringUrlParameters leaves the field out entirely instead of writing an empty
        /// "AttachmentType=".
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders it as a hidden form field so it posts back unchanged with an edit.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        /// <summary>
        /// Carries no mapping or length attributes and is never written by any of the string
        /// builders below.
        /// </summary>
        public string Base64Data { get; set; }


        public string _ModelName { get { return "PhysicalVerificationAttachment"; } }
        public string _TableName { get { return "tbPhysicalVerificationAttachment"; } }

        /// <summary>
        /// Ends with WHERE, so a condition must be appended before the text can run as a query.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [ROW_ID()] as [ID], [x9_tbPhysicalVerificationAttachment].[EntryID] FROM [tbPhysicalVerificationAttachment] [x9_tbPhysicalVerificationAttachment] WHERE"; } }

        public override string ToString()
        {
            // Uses the withParents=false form and removes every ", " sequence, including one
            // inside a filename or note.
            return ToStringUrlParameters().Replace(@"EntryID=", @"Id=").Replace(@"ParentRow?", @"ParentRow=").Replace(", ", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents=true, so parent strings are nested inline; after ", " is
            // stripped, each double quote becomes "~trip" and every "(+)" is removed.
            return ToStringUrlParameters(withParents).Replace(@"EntryID=", @"Id=").Replace(@"ParentRow?", @"ParentRow=").Replace("\"", @"~trip").Replace(", ", "").Replace("(+)", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are joined with no delimiter as Name= plus value, empty when null or blank;
            // the id follows a dot, or "=" when below 1. Example: EntryID 5,
            // PhysicalVerificationFK 3, Filename "a.pdf", the rest null, IsDeleted false,
            // SysRowVersion 0 gives
            // "?ParentRow.5PhysicalVerificationFK=3Filename=a.pdfFileSize=MimeType=Notes=CreatedBy=CreatedOn=UpdatedBy=UpdatedOn=?IsDeleted=False?SysRowVersion=0SysRef=".
            // With withParents true, a set key becomes the parent's own string plus ", ", which
            // reads the database.
            return
            "?ParentRow"
            +
            (EntryID < 1 ? "=" : "." + EntryID.ToString() + "")
            +
            (PhysicalVerificationFK < 1 ? "" : withParents ? "PhysicalVerificationPhysicalVerificationFK=" + PhysicalVerificationPhysicalVerificationFK.ToStringUrlParameters(withParents) + ", " : "PhysicalVerificationFK=" + PhysicalVerificationFK.ToString() + "")
            +
            (string.IsNullOrEmpty(Filename) ? "Filename=" : "Filename=" + Filename + "")
            +
            (FileSize == null ? "FileSize=" : "FileSize=" + FileSize.ToString() + "")
            +
            (string.IsNullOrEmpty(MimeType) ? "MimeType=" : "MimeType=" + MimeType + "")
            +
            (string.IsNullOrEmpty(Notes) ? "Notes=" : "Notes=" + Notes + "")
            +
            (AttachmentType == null ? "" : withParents ? "PhysicalVerificationAttachmentTypeAttachmentType=" + PhysicalVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ", " : "AttachmentType=" + AttachmentType.ToString() + "")
            +
            (CreatedBy == null ? "CreatedBy=" : "CreatedBy=" + CreatedBy.ToString() + "")
            +
            (CreatedOn == null ? "CreatedOn=" : "CreatedOn=" + CreatedOn.ToString() + "")
            +
            (UpdatedBy == null ? "UpdatedBy=" : "UpdatedBy=" + UpdatedBy.ToString() + "")
            +
            (UpdatedOn == null ? "UpdatedOn=" : "UpdatedOn=" + UpdatedOn.ToString() + "")
            +
            "?IsDeleted=" + IsDeleted.ToString()
            +
            "?SysRowVersion=" + SysRowVersion.ToString() + ""
            +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=" : "SysRef=" + SysRef + "")
            +
            "";
        }
        public string ToStringUrl()
        {
            // Same output without the leading "?ParentRow" marker, so the example above would
            // begin ".5PhysicalVerificationFK=3".
            return ToStringUrlParameters().Replace("?ParentRow", "").Replace(", ", "");
        }
        //
        // Foreign key Parents
        //

        [ForeignKey("PhysicalVerificationFK")]
        [InverseProperty("PhysicalVerificationAttachmentPhysicalVerificationFKs")]
        public virtual PhysicalVerification PhysicalVerificationPhysicalVerificationFK
        {
            get
            {
                // Keys below 1 give null without a query. Otherwise the first matching row is
                // cached in _PhysicalVerificationFK and reused even if PhysicalVerificationFK
                // changes later; when no row matches nothing is cached, so each read queries
                // again.
                return (PhysicalVerificationFK < 1 ? null : _PhysicalVerificationFK ?? (_PhysicalVerificationFK = DTO.PhysicalVerification_X("SELECT * FROM tbPhysicalVerification WHERE EntryID = " + PhysicalVerificationFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("PhysicalVerificationAttachmentAttachmentTypes")]
        public virtual PhysicalVerificationAttachmentType PhysicalVerificationAttachmentTypeAttachmentType
        {
            get
            {
                // Same lazy load and cache as the verification parent, but gated on a null check
                // and held in _AttachmentType.
                return (AttachmentType == null ? null : _AttachmentType ?? (_AttachmentType = DTO.PhysicalVerificationAttachmentType_X("SELECT * FROM tbPhysicalVerificationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()));
            }
        }

        private PhysicalVerification _PhysicalVerificationFK;
        private PhysicalVerificationAttachmentType _AttachmentType;

        /// <summary>
        /// Outside code can redirect the procedure every static builder uses but cannot read the
        /// current name back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds text only; arguments go by position: 'SQL', session user id, quoted session
            // id, search through valNull, then page number and page size in the invariant culture.
            // ALL("x", 2, 25) ends with ", 2, 25".
            return "Exec " + SysDataSP + " 'SQL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same statement shape as ALL, with the fixed value 1 in the page-number position and
            // the row id in the page-size position.
            return "Exec " + SysDataSP + " 'SQL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in the fixed value 999999999 before the id.
            return "Exec " + SysDataSP + " 'SQL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 999999999, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in the fixed value 0 before the id.
            return "Exec " + SysDataSP + " 'SQL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in the fixed value 2 before the id; what each fixed value
            // selects is decided by the procedure.
            return "Exec " + SysDataSP + " 'SQL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
