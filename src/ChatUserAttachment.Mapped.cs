using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>ChatUserAttachment</summary>
    [Table(name: "tbChatUserAttachment", Schema = "dbo")]
    public partial class ChatUserAttachment
    {
        private ChatUser chatUserChatUserFK;
        private ChatUserAttachmentType chatUserAttachmentTypeAttachmentType;

        // Constructor

        public ChatUserAttachment()
        {
        }
        private static string sysDataSP = "xSysViewChatUserAttachment";

        /// <summary>Id</summary>
        [Display(Name = "Id"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>Chat User</summary>
        [Display(Name = "Chat User"), ForeignKey(name: "ChatUserChatUserFK"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ChatUserFK { get; set; }

        /// <summary>Filename</summary>
        [DataType(DataType.MultilineText), Display(Name = "Filename")]
        [Required]
        [MaxLength(250)]
        public string Filename { get; set; }

        /// <summary>File Size</summary>
        [Display(Name = "File Size"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        /// <summary>Mime Type</summary>
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        /// <summary>Notes</summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        /// <summary>Attachment Type</summary>
        [Display(Name = "Attachment Type"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        /// <summary>Created By</summary>
        [Display(Name = "Created By"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>Created On</summary>
        [DataType(DataType.Date), Display(Name = "Created On"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>Updated By</summary>
        [Display(Name = "Updated By"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>Updated On</summary>
        [DataType(DataType.Date), Display(Name = "Updated On"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>Deleted?</summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>Sys Row Version</summary>
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>Sys Ref</summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName
        {
            get { return "ChatUserAttachment"; }
        }
        public string _TableName
        {
            get { return "tbChatUserAttachment"; }
        }
        public string _SelectSQL
        {
            get { return "select * from [tbChatUserAttachment]"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("?", "").Replace("%22", "").Replace("%23", "#").Replace("%2F", "/");
        }
        #if REPEAT // built in ChatUserAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                (EntryID < 1 ? "" : "%22EntryID%22:" + EntryID.ToString() + "") +
                ((ChatUserFK >= 1 ? withParents ? ",%22" + "ChatUserFK%22:" + ChatUserChatUserFK.ToStringUrlParameters(withParents) : ",%22" + "ChatUserFK%22:" + ChatUserFK.ToString() + "" : "")) +
                (string.IsNullOrEmpty(Filename) ? "" : ",%22" + "Filename%22:%22" + Filename + "%22") +
                (!FileSize.HasValue ? "" : ",%22" + "FileSize%22:" + FileSize.ToString() + "") +
                (string.IsNullOrEmpty(MimeType) ? "" : ",%22" + "MimeType%22:%22" + MimeType + "%22") +
                (string.IsNullOrEmpty(Notes) ? "" : ",%22" + "Notes%22:%22" + Notes + "%22") +
                (!AttachmentType.HasValue ? "" : (withParents ? ",%22" + "AttachmentType%22:" + ChatUserAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : ",%22" + "AttachmentType%22:" + AttachmentType.ToString() + "")) +
                (!CreatedBy.HasValue ? "" : ",%22" + "CreatedBy%22:" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? "" : ",%22" + "CreatedOn%22:%22" + CreatedOn.ToString() + "%22") +
                (!UpdatedBy.HasValue ? "" : ",%22" + "UpdatedBy%22:" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? "" : ",%22" + "UpdatedOn%22:%22" + UpdatedOn.ToString() + "%22") +
            ",%22" + "IsDeleted%22:" + IsDeleted.ToString() + "" +
            ",%22" + "SysRowVersion%22:" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : ",%22" + "SysRef%22:%22" + SysRef + "%22") +
            "}";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("%22", "");
        }

        [InverseProperty(property: "ChatUserAttachmentChatUserFKs")]
        [ForeignKey(name: "ChatUserFK")]
        public virtual ChatUser ChatUserChatUserFK
        {
            get
            {
                if (ChatUserFK >= 1)
                    return chatUserChatUserFK ?? (chatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + ChatUserFK.ToString() + "").FirstOrDefault());
                return null;
            }
        }

        [InverseProperty(property: "ChatUserAttachmentAttachmentTypes")]
        [ForeignKey(name: "AttachmentType")]
        public virtual ChatUserAttachmentType ChatUserAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                    return chatUserAttachmentTypeAttachmentType ?? (chatUserAttachmentTypeAttachmentType = DTO.ChatUserAttachmentType_X("SELECT * FROM tbChatUserAttachmentType WHERE EntryID=" + AttachmentType.ToString() + "").FirstOrDefault());
                return null;
            }
            set { chatUserAttachmentTypeAttachmentType = value; }
        }

        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " -1," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                "'," + MyCode.Utils.valNull(search) +
                "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " -1," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                "'," + MyCode.Utils.valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " -2," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                "'," + MyCode.Utils.valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " -3," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                "'," + MyCode.Utils.valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " -4," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                "'," + MyCode.Utils.valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatUserAttachment_Search
    {
        [Display(Name = "EntryID"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ChatUserFK"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatUserFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ChatUserFK"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ChatUserFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ChatUserFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(pattern: @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        private string sysDataSP = "xSysViewChatUserAttachment";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in tbChatUserAttachment.Extra.cs
        public string Search()
        {
            return "exec " + SysDataSP + " -1," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") +
                "'" + (EntryID_1.HasValue ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ChatUserFK_1.HasValue ? ", @ChatUserFK_1=" + MyCode.Utils.valNull(ChatUserFK_1.ToString(), true) : "") +
                (ChatUserFK_2.HasValue ? ", @ChatUserFK_2=" + MyCode.Utils.valNull(ChatUserFK_2.ToString(), true) : "") +
                (Filename_1 != null ? ", @Filename_1=" + MyCode.Utils.valNull(Filename_1, false) : "") +
                (FileSize_1.HasValue ? ", @FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? ", @FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +
                (MimeType_1 != null ? ", @MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false) : "") +
                (Notes_1 != null ? ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false) : "") +
                (AttachmentType_1.HasValue ? ", @AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? ", @AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
        #endif
    }
}
