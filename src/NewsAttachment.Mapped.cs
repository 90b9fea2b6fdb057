using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbNewsAttachment", Schema = "dbo")]
    public partial class NewsAttachment
    {
        // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
        public const string eEntryID = "EntryID";
        public const string eNewsFK = "NewsFK";
        public const string eFilename = "Filename";
        public const string eFileSize = "FileSize";
        public const string eMimeType = "MimeType";
        public const string eNotes = "Notes";
        public const string eAttachmentType = "AttachmentType";
        public const string eCreatedBy = "CreatedBy";
        public const string eCreatedOn = "CreatedOn";
        public const string eUpdatedBy = "UpdatedBy";
        public const string eUpdatedOn = "UpdatedOn";
        public const string eIsDeleted = "IsDeleted";
        public const string eSysRowVersion = "SysRowVersion";
        public const string eSysRef = "SysRef";

        private static string _SysDataSP = "{{SP_SysData}}";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in NewsAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString=" + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NewsAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString=" + Utils.valNull(search) + ", @FirstRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NewsAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString=" + Utils.valNull(search) + ", @LastRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NewsAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString=" + Utils.valNull(search) + ", @PreviousRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in NewsAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString=" + Utils.valNull(search) + ", @NextRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "News")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("NewsNewsFK")]
        public int NewsFK { get; set; }

        [Required]
        [Display(Name = "Filename")]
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

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #region Helper Methods

        #if REPEAT // built in NewsAttachment.cs
        public string _ModelName { get { return "NewsAttachment"; } }
        public string _TableName { get { return "tbNewsAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwNewsAttachment] WHERE EntryID = '{EntryID}'"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("=", "=").Replace("&", "&").Replace("undefined", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("&", ", ").Replace("{", "{{").Replace("}", "}}").Replace("undefined", "null");
        }

        #if REPEAT // built in NewsAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                    (EntryID < 1 ? "entryid=undefined&" : "entryid=" + EntryID.ToString() + "&") +
                    (NewsFK < 1 ? "" : withParents ? "newsfk=" + NewsNewsFK.ToStringUrlParameters(withParents) + "&" : "newsfk=" + NewsFK.ToString() + "&") +
                    (string.IsNullOrEmpty(Filename) ? "filename=undefined&" : "filename=" + Filename + "&") +
                    (!FileSize.HasValue ? "filesize=undefined&" : "filesize=" + FileSize.ToString() + "&") +
                    (string.IsNullOrEmpty(MimeType) ? "mimetype=undefined&" : "mimetype=" + MimeType + "&") +
                    (string.IsNullOrEmpty(Notes) ? "notes=undefined&" : "notes=" + Notes + "&") +
                    (!AttachmentType.HasValue ? "" : withParents ? "attachmenttype=" + NewsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "attachmenttype=" + AttachmentType.ToString() + "&") +
                    (!CreatedBy.HasValue ? "createdby=undefined&" : "createdby=" + CreatedBy.ToString() + "&") +
                    (!CreatedOn.HasValue ? "createdon=undefined&" : "createdon=" + CreatedOn.ToString() + "&") +
                    (!UpdatedBy.HasValue ? "updatedby=undefined&" : "updatedby=" + UpdatedBy.ToString() + "&") +
                    (!UpdatedOn.HasValue ? "updatedon=undefined&" : "updatedon=" + UpdatedOn.ToString() + "&") +
                    "isdeleted=" + IsDeleted.ToString() +
                    "&sysrowversion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "sysref=undefined&" : "sysref=" + SysRef + "&") +
                    "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("undefined", "");
        }
        #endregion Helper Methods
        #region Navigation Properties

        private News _NewsNewsFK;
        [ForeignKey("NewsFK")]
        [InverseProperty("NewsAttachmentNewsFKs")]
        public virtual News NewsNewsFK
        {
            get
            {
                if (NewsFK < 1) { return null; }
                return _NewsNewsFK ?? (_NewsNewsFK = DTO.News_X("SELECT vwNews.* FROM vwNews WHERE EntryID=" + NewsFK).FirstOrDefault());
            }
        }
        private NewsAttachmentType _NewsAttachmentTypeAttachmentType;
        [ForeignKey("AttachmentType")]
        [InverseProperty("NewsAttachmentAttachmentTypes")]
        public virtual NewsAttachmentType NewsAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null) { return null; }
                return _NewsAttachmentTypeAttachmentType ?? (_NewsAttachmentTypeAttachmentType = DTO.NewsAttachmentType_X("SELECT vwNewsAttachmentType.* FROM vwNewsAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
            }
        }

        #endregion Navigation Properties
    }
}
