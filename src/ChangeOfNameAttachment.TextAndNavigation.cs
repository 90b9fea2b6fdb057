using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Net.Http.Headers;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
    [Table("tbChangeOfNameAttachment", Schema = "dbo")]
    #endif
    public partial class ChangeOfNameAttachment
    {
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        public string _ModelName { get { return "ChangeOfNameAttachment"; } }
        public string _TableName { get { return "tbChangeOfNameAttachment"; } }
        public string _SelectSQL { get { return "dbo.sp_Scr_ChangeOfNameAttachment_DropDown"; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("`", ""); ;
        }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("&amp;", "&").Replace("`", "'");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"
                + (EntryID >= 1 ? "&EntryID=" + EntryID + "`" : "")
                + (ChangeOfNameFK <= 0 ? "" : withParents ? "&ChangeOfNameFK=" + ChangeOfNameChangeOfNameFK.ToStringUrlParameters(withParents) + "`" : "&ChangeOfNameFK=" + ChangeOfNameFK + "`")
                + (String.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "`")
                + (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "`")
                + (String.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "`")
                + (String.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "`")
                + (!AttachmentType.HasValue ? "" : withParents ? "&AttachmentType=" + ChangeOfNameAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "`" : "&AttachmentType=" + AttachmentType + "`")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "`")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "`")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "`")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "`")
                + "&IsDeleted=" + IsDeleted + "`"
                + "&SysRowVersion=" + SysRowVersion + "`"
                + (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "`")
                + ""
                ;
        }

        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("`", ""); ;
        }
        #endif

        private Models.ChangeOfName _changeOfNameChangeOfNameFK; //Navigation property in scaffolding
        [InverseProperty("ChangeOfNameAttachmentChangeOfNameFKs")]
        [ForeignKey("ChangeOfNameFK")]
        public virtual Models.ChangeOfName ChangeOfNameChangeOfNameFK
        {
            get
            {
                if (ChangeOfNameFK < 1) return null;
                if (_changeOfNameChangeOfNameFK == null)
                {
                    _changeOfNameChangeOfNameFK = DTO.ChangeOfName_X("SELECT * FROM tbChangeOfName WHERE EntryID=" + ChangeOfNameFK).FirstOrDefault();
                }
                return _changeOfNameChangeOfNameFK;
            }
        }
        private Models.ChangeOfNameAttachmentType _changeOfNameAttachmentTypeAttachmentType; //Navigation property in scaffolding
        [InverseProperty("ChangeOfNameAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual Models.ChangeOfNameAttachmentType ChangeOfNameAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                if (_changeOfNameAttachmentTypeAttachmentType == null)
                {
                    _changeOfNameAttachmentTypeAttachmentType = DTO.ChangeOfNameAttachmentType_X("SELECT * FROM tbChangeOfNameAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault();
                }
                return _changeOfNameAttachmentTypeAttachmentType;
            }
        }

        private int _entryID = 0;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "ID", Description = "")]
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        #endif

        private int _changeOfNameFK = 0;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [ForeignKey("ChangeOfNameChangeOfNameFK")]
        [Display(Name = "Change Of Name")]
        public int ChangeOfNameFK { get { return _changeOfNameFK; } set { _changeOfNameFK = value; } }
        #endif

        private string _filename = "";
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename { get { return _filename; } set { if (value != null) { value = value.Trim(); } _filename = value; } }
        #endif

        private int? _fileSize = null;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "File Size")]
        public int? FileSize { get { return _fileSize; } set { _fileSize = value; } }
        #endif

        private string _mimeType = "";
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [MaxLength(50)]
        [Display(Name = "Mime Type")]
        public string MimeType { get { return _mimeType; } set { if (value != null) { value = value.Trim(); } _mimeType = value; } }
        #endif

        private string _notes = "";
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Notes")]
        public string Notes { get { return _notes; } set { if (value != null) { value = value.Trim(); } _notes = value; } }
        #endif

        private int? _attachmentType = null;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [ForeignKey("ChangeOfNameAttachmentTypeAttachmentType")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get { return _attachmentType; } set { _attachmentType = value; } }
        #endif

        private int? _createdBy = null;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        #endif

        private DateTime? _createdOn = null;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        #endif

        private int? _updatedBy = null;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        #endif

        private DateTime? _updatedOn = null;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
        #endif

        private bool _isDeleted = false;
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        [Display(Name = "Is Deleted")]
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        #endif

        private long _sysRowVersion = 0;
        [SysAdminRequired]
        [Display(Name = "Sys Row Version")]
        [ConcurrencyCheck]
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }

        private string _sysRef = "";
        [SysAdminRequired]
        [MaxLength(100)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _sysRef; } set { if (value != null) { value = value.Trim(); } _sysRef = value; } }

        private string _sysForServer = "";
        [SysAdminRequired]
        [MaxLength(500)]
        [Display(Name = "Sys For Server")]
        public string SysForServer { get { return _sysForServer; } set { if (value != null) { value = value.Trim(); } _sysForServer = value; } }

        private static string _sysDataSP = "sysData.sp_sys_ex";
        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        public static string SysDataSP { get { return _sysDataSP; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return SysDataSP + ".'ChangeOfNameAttachment','ALL','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'pageNo:'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'pageSize:'" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachment','RowFirst','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachment','RowLast','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachment','RowPrevious','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")
        { return SysDataSP + ".'ChangeOfNameAttachment','RowNext','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ",'search:'" + MyCode.Utils.valNull(search) + ",'id:'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

    }

    public partial class ChangeOfNameAttachment_Search
    {
        private string _sysDataSP = "sysData.sp_sys_ex";
        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        public string SysDataSP { get { return _sysDataSP; } }
        #endif


        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private int? _entryID1 = null; public int? EntryID_1 { get { return _entryID1; } set { _entryID1 = value; } }
        private int? _entryID2 = null; public int? EntryID_2 { get { return _entryID2; } set { _entryID2 = value; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private int? _changeOfNameFK1 = null; public int? ChangeOfNameFK_1 { get { return _changeOfNameFK1; } set { _changeOfNameFK1 = value; } }
        private int? _changeOfNameFK2 = null; public int? ChangeOfNameFK_2 { get { return _changeOfNameFK2; } set { _changeOfNameFK2 = value; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private string _filename1 = null; public string Filename_1 { get { return _filename1; } set { _filename1 = value; } }
        private string _filename2 = null; public string Filename_2 { get { return _filename2; } set { _filename2 = value; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private int? _fileSize1 = null; public int? FileSize_1 { get { return _fileSize1; } set { _fileSize1 = value; } }
        private int? _fileSize2 = null; public int? FileSize_2 { get { return _fileSize2; } set { _fileSize2 = value; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private string _mimeType1 = null; public string MimeType_1 { get { return _mimeType1; } set { _mimeType1 = value; } }
        private string _mimeType2 = null; public string MimeType_2 { get { return _mimeType2; } set { _mimeType2 = value; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private string _notes1 = null; public string Notes_1 { get { return _notes1; } set { _notes1 = value; } }
        private string _notes2 = null; public string Notes_2 { get { return _notes2; } set { _notes2 = value; } }
        #endif

        #if REPEAT // built in ChangeOfNameAttachment_Search.cs
        private int? _attachmentType1 = null; public int? AttachmentType_1 { get { return _attachmentType1; } set { _attachmentType1 = value; } }
        private int? _attachmentType2 = null; public int? AttachmentType_2 { get { return _attachmentType2; } set { _attachmentType2 = value; } }
        #endif

        public string Search()
        {
            string include = SysDataSP + ".'ChangeOfNameAttachment','ALL','SessionUserEntryID:'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'SessionID:'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")

 + (EntryID_1 == null ? "" : ",'EntryID_1:'" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : ",'EntryID_2:'" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
+ (ChangeOfNameFK_1 == null ? "" : ",'ChangeOfNameFK_1:'" + MyCode.Utils.valNull(ChangeOfNameFK_1.ToString(), true))
+ (ChangeOfNameFK_2 == null ? "" : ",'ChangeOfNameFK_2:'" + MyCode.Utils.valNull(ChangeOfNameFK_2.ToString(), true))
+ (Filename_1 == null ? "" : ",'Filename_1:'" + MyCode.Utils.valNull(Filename_1, false))
+ (FileSize_1 == null ? "" : ",'FileSize_1:'" + MyCode.Utils.valNull(FileSize_1.ToString(), true))
+ (FileSize_2 == null ? "" : ",'FileSize_2:'" + MyCode.Utils.valNull(FileSize_2.ToString(), true))
+ (MimeType_1 == null ? "" : ",'MimeType_1:'" + MyCode.Utils.valNull(MimeType_1, false))
+ (Notes_1 == null ? "" : ",'Notes_1:'" + MyCode.Utils.valNull(Notes_1, false))
+ (AttachmentType_1 == null ? "" : ",'AttachmentType_1:'" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
+ (AttachmentType_2 == null ? "" : ",'AttachmentType_2:'" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
;

            return include;
        }

    }
}
