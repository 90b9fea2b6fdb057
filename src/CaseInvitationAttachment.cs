/*
 * Maps one attachment row of dbo.tbCaseInvitationAttachment and carries the validation and display
 * rules that MVC forms apply to it. ToStringUrlParameters builds a brace-wrapped list of "Name:
 * value&&" pairs, and ToString, ToStringJson and ToStringUrl each reshape that one string. The
 * parent invitation and the attachment type load on first read through DTO queries, and each
 * result is kept in a private field. The static methods build "exec" command text for the stored
 * procedure named in the shared SysDataSP, for paging and for moving between rows.
 */
using System.Linq;
using System;
using ErpWeb.Services.Models;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCaseInvitationAttachment", Schema = "dbo")]
    public partial class CaseInvitationAttachment
    {
        public CaseInvitationAttachment()
        {
        }

        /// <summary>
        /// A value below 1 marks an unsaved row, and ToStringUrlParameters then leaves EntryID out.
        /// </summary>
        [Display(Name = ("Id"))]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property. A value below 1 means there is
        /// no parent: that property returns null and the string output leaves this field out.
        /// </summary>
        [Display(Name = ("Case Invitation"))]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CaseInvitationCaseInvitationFK")]
        public int CaseInvitationFK { get; set; }

        [MaxLength(250)]
        [Display(Name = ("Filename"))]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }


        [Display(Name = ("File Size"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = ("Mime Type"))]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = ("Notes"))]
        public string Notes { get; set; }


        [Display(Name = ("Attachment Type"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }


        [Display(Name = ("Created By"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = ("Created On"))]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = ("Updated By"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = ("Updated On"))]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = ("Deleted?"))]
        public bool IsDeleted { get; set; }


        [Display(Name = ("Sys Row Version"))]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = ("Sys Ref"))]
        public string SysRef { get; set; }

        /// <summary>
        /// Has no annotations and never appears in the ToStringUrlParameters output.
        /// </summary>
        public string Base64Data { get; set; }


        public string _ModelName { get { return "CaseInvitationAttachment"; } }
        public string _TableName { get { return "tbCaseInvitationAttachment"; } }
        /// <summary>
        /// Calls SysDataSelectSQLfn on every read, because nothing caches the result.
        /// </summary>
        public string _SelectSQL { get { return ErpWeb.Services.Models.sysData.SysDataSelectSQLfn("tbCaseInvitationAttachment", "CaseInvitationAttachment"); } }

        public override string ToString()
        {
            // Turns braces into brackets and removes "&&" completely, so the fields run together.
            // For example, "CaseInvitationAttachment{EntryID: 5&&IsDeleted: False&&SysRowVersion:
            // 3&&}" becomes "CaseInvitationAttachment[EntryID: 5IsDeleted: FalseSysRowVersion:
            // 3]".
            return this.ToStringUrlParameters(false).Replace("{", "[").Replace("}", "]").Replace("&&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so calling this method loads both parents by
            // query. Brackets replace braces, a space followed by a quote gets a backslash before
            // the quote, and the text ":"" becomes ":null. The "&&" separators stay in place.
            return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace(@" """, @" \""").Replace("\":\"\"", "\":null");
        }

        /// <summary>
        /// Writes the type name, then "{", then one "Name: value&amp;&amp;" entry for each field in
        /// a fixed order, then "}". Null or empty strings, nullables with no value, and key ints
        /// below 1 are skipped, but IsDeleted and SysRowVersion are always written. Dates use the
        /// current culture's default format. When withParents is true, each key is replaced by its
        /// parent's own output, built with the same flag. This requires the parent row to exist,
        /// because the navigation result is dereferenced without a null check.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return this.GetType().Name
                + "{"
                + ((EntryID < 1) ? "" : "EntryID" + ": " + EntryID + "&&")
                + ((CaseInvitationFK < 1) ? "" : withParents ? "CaseInvitationCaseInvitationFK" + ": " + this.CaseInvitationCaseInvitationFK.ToStringUrlParameters(withParents) + "&&" : "CaseInvitationFK" + ": " + CaseInvitationFK + "&&")
                + ((String.IsNullOrEmpty(Filename)) ? "" : "Filename" + ": " + Filename + "&&")
                + ((!FileSize.HasValue) ? "" : "FileSize" + ": " + FileSize + "&&")
                + ((String.IsNullOrEmpty(MimeType)) ? "" : "MimeType" + ": " + MimeType + "&&")
                + ((String.IsNullOrEmpty(Notes)) ? "" : "Notes" + ": " + Notes + "&&")
                + ((!AttachmentType.HasValue) ? "" : withParents ? "CaseInvitationAttachmentTypeAttachmentType" + ": " + this.CaseInvitationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&&" : "AttachmentType" + ": " + AttachmentType + "&&")
                + ((!CreatedBy.HasValue) ? "" : "CreatedBy" + ": " + CreatedBy + "&&")
                + ((!CreatedOn.HasValue) ? "" : "CreatedOn" + ": " + CreatedOn + "&&")
                + ((!UpdatedBy.HasValue) ? "" : "UpdatedBy" + ": " + UpdatedBy + "&&")
                + ((!UpdatedOn.HasValue) ? "" : "UpdatedOn" + ": " + UpdatedOn + "&&")
                + "IsDeleted" + ": " + IsDeleted + "&&"
                + "SysRowVersion" + ": " + SysRowVersion + "&&"
                + ((String.IsNullOrEmpty(SysRef)) ? "" : "SysRef" + ": " + SysRef + "&&")
                + "}";
        }

        public string ToStringUrl()
        {
            // Removes braces and separators, so the type name runs straight into the first field.
            // For example, EntryID 5 gives "CaseInvitationAttachmentEntryID: 5IsDeleted:
            // False...".
            return this.ToStringUrlParameters(false)
             .Replace("{", "")
            .Replace("}", "")
            .Replace("&&", "");
        }

        /// <summary>
        /// Each cache field is filled on first read and is never reset. If CaseInvitationFK or
        /// AttachmentType changes after a read, the earlier parent is still returned, so set the
        /// keys before reading the navigation properties.
        /// </summary>
        private CaseInvitation _caseInvitationCaseInvitationFK;

        private CaseInvitationAttachmentType _caseInvitationAttachmentTypeAttachmentType;

        [ForeignKey("CaseInvitationFK")]
        [InverseProperty("CaseInvitationAttachmentCaseInvitationFKs")]
        public virtual Models.CaseInvitation CaseInvitationCaseInvitationFK
        {
            get
            {
                // Returns null for a key below 1. Otherwise it runs the query once through
                // DTO.CaseInvitation_X and caches the first row. When no row matches, null is
                // stored, so the ?? queries again on every later read.
                return (CaseInvitationFK < 1) ? null : (_caseInvitationCaseInvitationFK ?? (_caseInvitationCaseInvitationFK = Models.DTO.CaseInvitation_X("SELECT * FROM tbCaseInvitation WHERE EntryID = " + CaseInvitationFK).FirstOrDefault()));
            }
        }




        [ForeignKey("AttachmentType")]
        [InverseProperty("CaseInvitationAttachmentAttachmentTypes")]
        public virtual Models.CaseInvitationAttachmentType CaseInvitationAttachmentTypeAttachmentType
        {
            get
            {
                // Works like the invitation property, but the test is on AttachmentType.HasValue.
                // A type id with no matching row is queried again on each read.
                return (!AttachmentType.HasValue) ? null : (_caseInvitationAttachmentTypeAttachmentType ?? (_caseInvitationAttachmentTypeAttachmentType = Models.DTO.CaseInvitationAttachmentType_X("SELECT * FROM tbCaseInvitationAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault()));
            }
        }



        /// <summary>
        /// Static, so it is shared by every instance and request. Its setter is public and its
        /// getter private, so assigning it sends every later ALL and Row* call to a different
        /// procedure.
        /// </summary>
        static string _SysDataSP = "Case_Invitation_Attachment_X";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Passes the session user id and session id (each called with "0" as the fallback
            // argument) and the search text through valNull. Page values use the invariant culture
            // so that the locale cannot change the digits. For example, pageNo 2 and pageSize 25
            // give "..., @PageNumber = 2, @PageSize = 25".
            return " exec " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four Row* methods share one prefix and differ only in the final parameter:
            // @Go_To_First here, then @Go_To_Last, @Go_To_Previous and @Go_To_Next, each taking id
            // written in the invariant culture.
            return " exec " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Go_To_First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix as RowFirst, ending in @Go_To_Last.
            return " exec " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Go_To_Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix, ending in @Go_To_Previous.
            return " exec " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Go_To_Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix, ending in @Go_To_Next.
            return " exec " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @SearchString = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Go_To_Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }

}
