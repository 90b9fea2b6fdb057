namespace ErpWeb.Services.Models
{
    #region [ENTITY CLASS]

    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;

    /// <summary>Class that represents the Entity LegalProceedingAttachment</summary>
    [Table("tbLegalProceedingAttachment", Schema = "dbo")]
    public partial class LegalProceedingAttachment
    {
        int entryID;
        int legalProceedingFK;
        string filename;
        int? fileSize;
        string mimeType;
        string notes;
        int? attachmentType;
        int? createdBy;
        DateTime? createdOn;
        int? updatedBy;
        DateTime? updatedOn;
        bool isDeleted;
        long sysRowVersion;
        string sysRef;
        string base64Data;

        public LegalProceedingAttachment()
        {
        }

        static string sysDataSP = global::A.OTWB.B(472606);

        /// <summary>Unique identifier</summary>
        [Display(Name = "Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get => entryID; set => entryID = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Legal Proceeding")]
        [Required]
        [ForeignKey("LegalProceedingLegalProceedingFK")]
        public int LegalProceedingFK { get => legalProceedingFK; set => legalProceedingFK = value; }

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [Required]
        public string Filename { get => filename; set => filename = value; }

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get => fileSize; set => fileSize = value; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get => mimeType; set => mimeType = value; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get => notes; set => notes = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get => attachmentType; set => attachmentType = value; }

        /// <summary>Created By</summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => createdBy; set => createdBy = value; }

        /// <summary>Created On</summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get => createdOn; set => createdOn = value; }

        /// <summary>Updated By</summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => updatedBy; set => updatedBy = value; }

        /// <summary>Updated On</summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get => updatedOn; set => updatedOn = value; }

        /// <summary>Is Deleted</summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get => isDeleted; set => isDeleted = value; }

        /// <summary>Sys Row Version</summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get => sysRowVersion; set => sysRowVersion = value; }

        /// <summary>Sys Ref</summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get => sysRef; set => sysRef = value; }

        public string Base64Data { get => base64Data; set => base64Data = value; }

        public string _ModelName { get { return global::A.OTWB.B(472322); } } public string _TableName { get { return global::A.OTWB.B(472373); } } public string _SelectSQL { get { return global::A.OTWB.B(472428); } }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(6461), "")
                ;
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079))
                ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419)
                + (EntryID < 1 ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)))
                + (LegalProceedingFK < 1 ? "" : (withParents ? (global::A.OTWB.B(360831) + LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(360786) + LegalProceedingFK.ToString() + global::A.OTWB.B(6461))))
                + (string.IsNullOrEmpty(Filename) ? global::A.OTWB.B(23574) : (global::A.OTWB.B(23547) + Filename + global::A.OTWB.B(6461)))
                + (!FileSize.HasValue ? global::A.OTWB.B(23630) : (global::A.OTWB.B(23603) + FileSize.ToString() + global::A.OTWB.B(6461)))
                + (string.IsNullOrEmpty(MimeType) ? global::A.OTWB.B(23686) : (global::A.OTWB.B(23659) + MimeType + global::A.OTWB.B(6461)))
                + (string.IsNullOrEmpty(Notes) ? global::A.OTWB.B(15845) : (global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461)))
                + (!AttachmentType.HasValue ? "" : (withParents ? (global::A.OTWB.B(23754) + LegalProceedingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(23715) + AttachmentType.ToString() + global::A.OTWB.B(6461))))
                + (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)))
                + (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)))
                + (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)))
                + (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)))
                + global::A.OTWB.B(16108) + IsDeleted.ToString()
                + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461)
                + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)))
                + global::A.OTWB.B(16224)
                ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        LegalProceeding legalProceeding;
        LegalProceedingAttachmentType legalProceedingAttachmentType;

        #if REPEAT // built in LegalProceedingAttachment.cs
        [InverseProperty("LegalProceedingAttachmentLegalProceedingFKs")]
        [ForeignKey("LegalProceedingFK")]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK { get { return LegalProceedingFK >= 1 ? legalProceeding ?? (legalProceeding = DTO.LegalProceeding_X(global::A.OTWB.B(361016) + LegalProceedingFK.ToString()).FirstOrDefault()) : null; } }
        #endif

        #if REPEAT // built in LegalProceedingAttachment.cs
        [InverseProperty("LegalProceedingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual LegalProceedingAttachmentType LegalProceedingAttachmentTypeAttachmentType { get { return AttachmentType.HasValue ? legalProceedingAttachmentType ?? (legalProceedingAttachmentType = DTO.LegalProceedingAttachmentType_X(global::A.OTWB.B(472521) + AttachmentType.ToString()).FirstOrDefault()) : null; } }
        #endif

        public static string SysDataSP
        {
            private get => sysDataSP;
            set => sysDataSP = value;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722)
                + SysDataSP
                + global::A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16452)
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + global::A.OTWB.B(16477)
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722)
                + SysDataSP
                + global::A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16506)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722)
                + SysDataSP
                + global::A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16535)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722)
                + SysDataSP
                + global::A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16562)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722)
                + SysDataSP
                + global::A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + global::A.OTWB.B(16597)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
    }

    #endregion

    #region Search Class

    /// <summary>Search class for Entity LegalProceedingAttachment</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LegalProceedingAttachment_Search
    {
        int? entryID1;
        int? legalProceedingFK1;
        string filename1;
        int? fileSize1;
        string mimeType1;
        string notes1;
        int? attachmentType1;
        int? entryID2;
        int? legalProceedingFK2;
        string filename2;
        int? fileSize2;
        string mimeType2;
        string notes2;
        int? attachmentType2;

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => entryID1; set => entryID1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LegalProceedingFK")]
        public int? LegalProceedingFK_1 { get => legalProceedingFK1; set => legalProceedingFK1 = value; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get => filename1; set => filename1 = value; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get => fileSize1; set => fileSize1 = value; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get => mimeType1; set => mimeType1 = value; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get => notes1; set => notes1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get => attachmentType1; set => attachmentType1 = value; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get => entryID2; set => entryID2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LegalProceedingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LegalProceedingFK")]
        public int? LegalProceedingFK_2 { get => legalProceedingFK2; set => legalProceedingFK2 = value; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get => filename2; set => filename2 = value; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get => fileSize2; set => fileSize2 = value; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get => mimeType2; set => mimeType2 = value; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get => notes2; set => notes2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get => attachmentType2; set => attachmentType2 = value; }

        string sysDataSP = global::A.OTWB.B(472606);

        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        public string Search()
        {
            return global::A.OTWB.B(5722)
                + SysDataSP
                + global::A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                + global::A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                + (EntryID_1.HasValue ? (global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
                + (EntryID_2.HasValue ? (global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
                + (LegalProceedingFK_1.HasValue ? (global::A.OTWB.B(361297) + ErpWeb.Services.MyCode.Utils.valNull(LegalProceedingFK_1.ToString(), true)) : "")
                + (LegalProceedingFK_2.HasValue ? (global::A.OTWB.B(361348) + ErpWeb.Services.MyCode.Utils.valNull(LegalProceedingFK_2.ToString(), true)) : "")
                + (Filename_1 != null ? (global::A.OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) : "")
                + (FileSize_1.HasValue ? (global::A.OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) : "")
                + (FileSize_2.HasValue ? (global::A.OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) : "")
                + (MimeType_1 != null ? (global::A.OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) : "")
                + (Notes_1 != null ? (global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) : "")
                + (AttachmentType_1.HasValue ? (global::A.OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) : "")
                + (AttachmentType_2.HasValue ? (global::A.OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) : "")
                ;
        }
    }
    #endregion
}
