using System.Linq;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
    {
    [Table("tbQualificationVerificationAttachment", Schema = "dbo")]
    public partial class QualificationVerificationAttachment
        {
        public static string SysDataSP { private get; set; } = "dbo.QualificationVerificationAttachment_All";


        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey(nameof(QualificationVerificationQualificationVerificationFK))]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Qualification Verification")]
        public int QualificationVerificationFK { get; set; }
        [Required]
        [MaxLength(250)] // SQLType:nvarchar(250)
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type")]
        [MaxLength(150)] // SQLType:nvarchar(150)
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)] // SQLType:nvarchar(50)
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")] [DataType(DataType.Date)]

        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")] [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")] // SQLType:timestamp
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)] // SQLType:nvarchar(150)
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        public string _ModelName { get { return "QualificationVerificationAttachment"; } }
        public string _TableName { get { return "tbQualificationVerificationAttachment"; } }
        public string _SelectSQL { get { return "dbo.QualificationVerificationAttachment_X "; } }
        #endif

        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        public override string ToString()
            {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("%20", "_").Replace("&", "");
            }
        #endif

        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        public string ToStringJson(bool withParents = true)
            {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("%20", "_").Replace("{", "(").Replace("}", ")").Replace("[", "(");
            }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
            {
            return ""
                + "?"
                + (EntryID >= 1 ? "Id=" + EntryID.ToString() + "&" : "")
                + (QualificationVerificationFK < 1 ? "" : withParents ? "&" + QualificationVerificationQualificationVerificationFK.ToStringUrlParameters(withParents) + "&" : "_QualificationVerificationFK=" + QualificationVerificationFK.ToString() + "&")
                + (string.IsNullOrEmpty(Filename) ? "" : "_Filename='" + Filename + "'&")
                + (!FileSize.HasValue ? "" : "_FileSize=" + FileSize.ToString() + "&")
                + (string.IsNullOrEmpty(MimeType) ? "" : "_MimeType='" + MimeType + "'&")
                + (string.IsNullOrEmpty(Notes) ? "" : "_Notes='" + Notes + "'&")
                + (!AttachmentType.HasValue ? "" : withParents ? "&" + QualificationVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "_AttachmentType=" + AttachmentType.ToString() + "&")
                + (!CreatedBy.HasValue ? "" : "_CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "_CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "_UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "_UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "_IsDeleted=" + IsDeleted.ToString() + "&"
                + "_SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "_SysRef='" + SysRef + "'&")
                + "&"
                ;
            }
        public string ToStringUrl()
            {
            return ""
                + this.ToStringUrlParameters(false)
                    .Replace("?", "")
                    .Replace("&", "")
                    .Replace("%20", "")
                ;
            }

        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        [ForeignKey(nameof(QualificationVerificationFK))]
        [InverseProperty("QualificationVerificationAttachmentQualificationVerificationFKs")]
        public virtual QualificationVerification QualificationVerificationQualificationVerificationFK
            {
            get
                {
                return QualificationVerificationFK < 1 ? null : _QualificationVerificationQualificationVerificationFK == null ? (_QualificationVerificationQualificationVerificationFK = DTO.QualificationVerification_X("SELECT * FROM tbQualificationVerification WHERE EntryID=" + QualificationVerificationFK.ToString()).FirstOrDefault()) : _QualificationVerificationQualificationVerificationFK;
                }
            }
        private QualificationVerification _QualificationVerificationQualificationVerificationFK;
        #endif

        #if REPEAT // built in QualificationVerification_Search-QualificationVerificationAttachment.cs
        [ForeignKey(nameof(AttachmentType))]
        [InverseProperty("QualificationVerificationAttachmentAttachmentTypes")]
        public virtual QualificationVerificationAttachmentType QualificationVerificationAttachmentTypeAttachmentType
            {
            get
                {
                return !AttachmentType.HasValue ? null : _QualificationVerificationAttachmentTypeAttachmentType == null ? (_QualificationVerificationAttachmentTypeAttachmentType = DTO.QualificationVerificationAttachmentType_X("SELECT * FROM tbQualificationVerificationAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : _QualificationVerificationAttachmentTypeAttachmentType;
                }
            }
        private QualificationVerificationAttachmentType _QualificationVerificationAttachmentTypeAttachmentType;
        #endif

        #region SP stuff
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
            return
                "Exec " + SysDataSP +

                "\n@SessionUserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',\n@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                ",\n@Search=N" + MyCode.Utils.valNull(search) + 
                ",\n@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",\n@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            }

        public static string RowFirst(int id, string search = "")
            {
            return
                "Exec " + SysDataSP +

                "\n@SessionUserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',\n@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                ",\n@Search=N" + MyCode.Utils.valNull(search) + 
                ",\n@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            }

        public static string RowLast(int id, string search = "")
            {
            return
                "Exec " + SysDataSP +

                "\n@SessionUserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',\n@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                ",\n@Search=N" + MyCode.Utils.valNull(search) + 
                ",\n@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            }

        public static string RowPrevious(int id, string search = "")
            {
            return
                "Exec " + SysDataSP +

                "\n@SessionUserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',\n@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                ",\n@Search=N" + MyCode.Utils.valNull(search) + 
                ",\n@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            }

        public static string RowNext(int id, string search = "")
            {
            return
                "Exec " + SysDataSP +

                "\n@SessionUserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "',\n@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
                ",\n@Search=N" + MyCode.Utils.valNull(search) + 
                ",\n@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
            }

        #endregion
        }
    }
