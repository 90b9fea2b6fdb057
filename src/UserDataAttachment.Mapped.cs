using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbUserDataAttachment", Schema = "dbo")]
    public partial class UserDataAttachment
    {
        public UserDataAttachment()
        {

        }

        static string _SysDataSP = "pUserDataAttachment_Browser";
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "User Data")]
        [ForeignKey("UserDataUserDataFK")]
        [Required]
        public int UserDataFK { get; set; }

        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        public string Filename { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [Display(Name = "Profile Image?")]
        [Required]
        public bool IsProfileImage { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #region ToString
        public string _ModelName
        {
            get
            {
                return "UserDataAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbUserDataAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "select * from tbUserDataAttachment";
            }
        }


        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "~and~").Replace("=", "~equals~").Replace("/", "");
        }

        #if REPEAT // built in UserDataAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "~and~").Replace("=", "~equals~").Replace("\"", "~quotation~").Replace("'", "~quote~").Replace("/", "~forwardslash~");
        }
        #endif

        //Create for url parameters
        public string ToStringUrlParameters (bool withParents = false)
        {
            return "/" +
                (this.EntryID < 1 ? "EntryID/0/" : "EntryID/" + this.EntryID.ToString() + "/") +
                (this.UserDataFK < 1 ? "" :
                    (withParents ? "UserDataFK/" + this.UserDataUserDataFK.ToStringUrlParameters(withParents) + "/" :
                    "UserDataFK/" + (this.UserDataFK.ToString()) + "/")
                 ) +
                (String.IsNullOrEmpty(this.Filename) ? "Filename/0/" : "Filename/" + this.Filename + "/") +
                (!this.FileSize.HasValue ? "FileSize/0/" : "FileSize/" + (this.FileSize.ToString()) + "/") +
                (String.IsNullOrEmpty(this.MimeType) ? "MimeType/0/" : "MimeType/" + this.MimeType + "/") +
                "IsProfileImage/" + this.IsProfileImage.ToString() + "/" +
                (!this.AttachmentType.HasValue ? "" :
                    (withParents ? "AttachmentType/" + this.UserDataAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "/" :
                    "AttachmentType/" + (this.AttachmentType.ToString()) + "/")
                ) +
                (!this.CreatedBy.HasValue ? "CreatedBy/0/" : "CreatedBy/" + (this.CreatedBy.ToString()) + "/") +
                (!this.CreatedOn.HasValue ? "CreatedOn/0/" : "CreatedOn/" + (this.CreatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "/") +
                (!this.UpdatedBy.HasValue ? "UpdatedBy/0/" : "UpdatedBy/" + (this.UpdatedBy.ToString()) + "/") +
                (!this.UpdatedOn.HasValue ? "UpdatedOn/0/" : "UpdatedOn/" + (this.UpdatedOn.Value.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "/") +
                "IsDeleted/" + this.IsDeleted.ToString() + "/" +
                "SysRowVersion/" + this.SysRowVersion.ToString() + "/" +
            (String.IsNullOrEmpty(this.SysRef) ? "SysRef/0" : "SysRef/" + this.SysRef + "/") +
                "UserDataAttachment";
        }


        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("/", "").Replace("UserDataAttachment", "").Replace("Url", "");
        }
        #endregion ToString

        [InverseProperty("UserDataAttachmentUserDataFKs")]
        [ForeignKey("UserDataFK")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                if (this.UserDataFK < 1) return null;
                return _UserDataUserDataFK ??
                       (_UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + this.UserDataFK.ToString()).FirstOrDefault());
            }
        }

        UserData _UserDataUserDataFK;
        [InverseProperty("UserDataAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual UserDataAttachmentType UserDataAttachmentTypeAttachmentType
        {
            get
            {
                if (!this.AttachmentType.HasValue) return null;
                return _UserDataAttachmentTypeAttachmentType ??
                       (_UserDataAttachmentTypeAttachmentType = DTO.UserDataAttachmentType_X("SELECT * FROM tbUserDataAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault());
            }
        }

        UserDataAttachmentType _UserDataAttachmentTypeAttachmentType;

        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// *GET ALL* - Pass just the search string (if any)
        /// </summary>
        /// <param name="search">Search String</param>
        /// <returns></returns>
        #if REPEAT // built in UserDataAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec dbo." + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @pageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get First 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in UserDataAttachment.cs
        public static string RowFirst (int id, string search="")
        {
            return "exec dbo." + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @ToFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Get Last
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in UserDataAttachment.cs
        public static string RowLast(int id, string search="")
        {
            return "exec dbo." + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @ToLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get Previous
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in UserDataAttachment.cs
        public static string RowPrevious (int id, string search="")
        {
            return "exec dbo." + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))  + ", @Search = " + Utils.valNull(search) + ", @ToPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Get next
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in UserDataAttachment.cs
        public static string RowNext (int id, string search="")
        {
            return "exec dbo." + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @ToNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

    }
}
