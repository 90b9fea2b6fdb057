/*
 * Models one attachment row tied to an invoice request LPO and turns it into text in several
 * forms. ToStringUrlParameters builds the base "?name=value&" string, and ToString, ToStringJson
 * and ToStringUrl only rewrite that string with character replacements. The two parent properties
 * load their related rows on first access and keep them in private fields. The static Row and ALL
 * methods build EXEC command text for the stored procedure named in the settings, using session
 * values; they return the text and do not run it.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to dbo.tbInvoiceRequestLpoAttachment; the data annotations below set the
    /// required fields, the 255-character limits and the SQL column types used for validation and
    /// mapping.
    /// </summary>
    [Table("tbInvoiceRequestLpoAttachment", Schema = "dbo")]
    public class InvoiceRequestLpoAttachment
    {
        /// <summary>
        /// Read once, when the type is first used, so a settings change after that is not seen by
        /// the static command builders.
        /// </summary>
        private static string SysDataSP = Properties.Settings.Default.SysDataSP;
        public string _ModelName
        {
            get { return "InvoiceRequestLpoAttachment"; }
        }
        public string _TableName
        {
            get { return "tbInvoiceRequestLpoAttachment"; }
        }
        public string _SelectSQL
        {
            // Selects from InvoiceRequestLpoAttachment, which is a different name from the table
            // given in _TableName.
            get { return "SELECT InvoiceRequestLpoAttachment.* FROM InvoiceRequestLpoAttachment"; }
        }
        #region Constructors
        #endregion
        //-EntryID
        #region  EntryID
        public int EntryID { get; set; }
        #endregion
        //-InvoiceRequestLpoFK
        #region  InvoiceRequestLpoFK
        public int InvoiceRequestLpoFK { get; set; }
        #endregion
        //-Filename
        #region  Filename
        [Display(Name = "Filename\n", Description = "Colunm Names：\r\nFilename", Prompt = "Filename\r\n---------------\r\nFilename")]
        [Required(ErrorMessage = "Invalid Filename.")]
        [StringLength(255, ErrorMessage = "Invalid Filename.")]
        [Column(TypeName = "varchar")]
        public string Filename { get; set; }
        #endregion
        //-FileSize
        #region  FileSize
        [Display(Name = "FileSize\n", Description = "Colunm Names：\r\nFileSize", Prompt = "FileSize\r\n---------------\r\nFileSize")]
        [Required(ErrorMessage = "Invalid FileSize.")]
        [Column(TypeName = "int")]
        public int? FileSize { get; set; }
        #endregion
        //-MimeType
        #region  MimeType
        [Display(Name = "MimeType\n", Description = "Colunm Names：\r\nMimeType", Prompt = "MimeType\r\n---------------\r\nMimeType")]
        [Required(ErrorMessage = "Invalid MimeType.")]
        [StringLength(255, ErrorMessage = "Invalid MimeType.")]
        [Column(TypeName = "varchar")]
        public string MimeType { get; set; }
        #endregion
        //-Notes
        #region  Notes
        [Display(Name = "Notes\n", Description = "Colunm Names：\r\nNotes", Prompt = "Notes\r\n---------------\r\nNotes")]
        [StringLength(255, ErrorMessage = "Invalid Notes.")]
        [Column(TypeName = "varchar")]
        public string Notes { get; set; }
        #endregion
        //-AttachmentType
        #region  AttachmentType
        public int? AttachmentType { get; set; }
        #endregion
        //-CreatedBy
        #region  CreatedBy
        public int? CreatedBy { get; set; }
        #endregion
        //-CreatedOn
        #region  CreatedOn
        [Column(TypeName = "datetime2")]
        public DateTime? CreatedOn { get; set; }
        #endregion
        //-UpdatedBy
        #region  UpdatedBy
        public int? UpdatedBy { get; set; }
        #endregion
        //-UpdatedOn
        #region  UpdatedOn
        [Column(TypeName = "datetime2")]
        public DateTime? UpdatedOn { get; set; }
        #endregion
        #region Schema_Specification
        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes it, even when false.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written to the parameter string as well; a fresh object gives
        /// "SysRowVersion=0&amp;".
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Unlike the two fields above, this is left out of the parameter string when null or
        /// empty.
        /// </summary>
        public string SysRef { get; set; }
        #endregion
        public override string ToString()
        {
            // Turns every "&" into "$" and leaves the leading "?"; for example
            // "?EntryID=7&Filename=a.pdf&" becomes "?EntryID=7$Filename=a.pdf$".
            return ToStringUrlParameters().Replace("&", "$").Replace("$amp;", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Starts from the parent-expanded form by default, then swaps the nested-parent
            // brackets for braces and puts a quote after every colon; colons inside values, such
            // as the time part of CreatedOn, are changed too.
            return ToStringUrlParameters(withParents).Replace("&", "$").Replace("$amp;", "?").Replace("[", "{").Replace("]", "}").Replace(":", ":\"")
                ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes only the fields that hold a value, each as "name=value&". The ids must be 1
            // or more, and the other fields must be non-null or non-empty. For example, EntryID=7,
            // InvoiceRequestLpoFK=3 and Filename "a.pdf" give
            // "?EntryID=7&InvoiceRequestLpoFK=3&Filename=a.pdf&IsDeleted=False&SysRowVersion=0&".
            // With withParents set, each key is replaced by the parent's own string in brackets,
            // which loads that parent through its property.
            return "?" +
            (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
            + (InvoiceRequestLpoFK < 1 ? "" : (withParents ? "InvoiceRequestLpoInvoiceRequestLpoFK=[" + InvoiceRequestLpoInvoiceRequestLpoFK.ToStringUrlParameters(withParents) + "]&" : "InvoiceRequestLpoFK=" + InvoiceRequestLpoFK.ToString() + "&"))
            + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
            + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
            + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + ((!AttachmentType.HasValue) ? "" : (withParents ? "InvoiceRequestLpoAttachmentTypeAttachmentType=[" + InvoiceRequestLpoAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]&" : "AttachmentType=" + AttachmentType.ToString() + "&"))
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            +   "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            ;
        }

        public string ToStringUrl()
        {
            // Removes the "?" and every "&", so the example above becomes
            // "EntryID=7InvoiceRequestLpoFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        //-InvoiceRequestLpoFK

        private Models.InvoiceRequestLpo P_InvoiceRequestLpo = null;


        [ForeignKey("InvoiceRequestLpoFK")]
        [InverseProperty("InvoiceRequestLpoAttachmentInvoiceRequestLpoFKs")]
        public virtual Models.InvoiceRequestLpo InvoiceRequestLpoInvoiceRequestLpoFK
        {
            get
            {
                // A key below 1 returns null with no query. Otherwise the first loaded parent is
                // cached and returned on later calls, even if the key changes afterwards. When no
                // row matches, FirstOrDefault gives null, nothing is cached, and the next access
                // queries again.
                return (InvoiceRequestLpoFK < 1) ? null : P_InvoiceRequestLpo ?? (P_InvoiceRequestLpo = Models.DTO.InvoiceRequestLpo_X("SELECT * FROM tbInvoiceRequestLpo WHERE EntryID=" + InvoiceRequestLpoFK.ToString()).FirstOrDefault());
            }
        }
        //-AttachmentType

        private Models.InvoiceRequestLpoAttachmentType P_InvoiceRequestLpoAttachmentType = null;


        [ForeignKey("AttachmentType")]
        [InverseProperty("InvoiceRequestLpoAttachmentAttachmentTypes")]
        public virtual Models.InvoiceRequestLpoAttachmentType InvoiceRequestLpoAttachmentTypeAttachmentType
        {
            get
            {
                // Works like the LPO parent above, but the guard is HasValue rather than a range
                // check, so a key of 0 or less still runs the lookup.
                return (!AttachmentType.HasValue) ? null : P_InvoiceRequestLpoAttachmentType ?? (P_InvoiceRequestLpoAttachmentType = Models.DTO.InvoiceRequestLpoAttachmentType_X("SELECT * FROM tbInvoiceRequestLpoAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@ModelName=InvoiceRequestLpoAttachment"
                + ",@SQL=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@ModelName=InvoiceRequestLpoAttachment"
                + ",@SQL=" + Utils.valNull(search)
                + ",@First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@ModelName=InvoiceRequestLpoAttachment"
                + ",@SQL=" + Utils.valNull(search)
                + ",@Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@ModelName=InvoiceRequestLpoAttachment"
                + ",@SQL=" + Utils.valNull(search)
                + ",@Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserLogin=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ",@ModelName=InvoiceRequestLpoAttachment"
                + ",@SQL=" + Utils.valNull(search)
                + ",@Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
