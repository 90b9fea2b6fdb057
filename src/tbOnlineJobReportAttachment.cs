using System.Linq;
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbOnlineJobReportAttachment", Schema = "dbo")]
    public partial class OnlineJobReportAttachment
    {
        #if REPEAT // built in OnlineJobReportAttachment.cs
        private OnlineJobReport _OnlineJobReportOnlineJobReportFK;
        private OnlineJobReportAttachmentType _OnlineJobReportAttachmentTypeAttachmentType;
        #endif

        public OnlineJobReportAttachment()
        {
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Online Job Report")]
        [ForeignKey("OnlineJobReportOnlineJobReportFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int OnlineJobReportFK { get; set; }

        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        public string Base64Data { get; set; }

        // Textual content
        public string _ModelName
        {
            get
            {
                return "OnlineJobReportAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbOnlineJobReportAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT [EntryID],[OnlineJobReportFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].[tbOnlineJobReportAttachment]";
            }
        }


        #if REPEAT // built in OnlineJobReportAttachment.cs
        private static string _SysDataSP = "stp_Custom_Data_CRUD";
        #endif

        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " +
                "@SysEntityMember='OnlineJobReportAttachment', " +
                "@SysAction='LIST', " +
                "@SysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                "@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " +
                "@SysSearchText=" + Utils.valNull(search) + ", " +
                "@SysPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                "@SysPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                "@SysEntityMember='OnlineJobReportAttachment', " +
                "@SysAction='ROW', " +
                "@SysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                "@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " +
                "@SysSearchText=" + Utils.valNull(search) + ", " +
                "@SysPageNo=1, @SysPageSize=1, @SysSortColumn='EntryID', @SysSortOrder=0, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                "@SysEntityMember='OnlineJobReportAttachment', " +
                "@SysAction='ROW', " +
                "@SysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                "@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " +
                "@SysSearchText=" + Utils.valNull(search) + ", " +
                "@SysPageNo=1, @SysPageSize=1, @SysSortColumn='EntryID', @SysSortOrder=1, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                "@SysEntityMember='OnlineJobReportAttachment', " +
                "@SysAction='ROW', " +
                "@SysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                "@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " +
                "@SysSearchText=" + Utils.valNull(search) + ", " +
                "@SysPageNo=1, @SysPageSize=1, @SysSortColumn='EntryID', @SysSortOrder=1, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +
                "@SysEntityMember='OnlineJobReportAttachment', " +
                "@SysAction='ROW', " +
                "@SysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                "@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", " +
                "@SysSearchText=" + Utils.valNull(search) + ", " +
                "@SysPageNo=1, @SysPageSize=1, @SysSortColumn='EntryID', @SysSortOrder=0, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }


        // [DataAnnotations] Foreign Key Navigation Properties
        #if REPEAT // built in OnlineJobReportAttachment.cs
        [InverseProperty("OnlineJobReportAttachmentOnlineJobReportFKs")]
        [ForeignKey("OnlineJobReportFK")]
        public virtual OnlineJobReport OnlineJobReportOnlineJobReportFK
        {
            get
            {
                if (this.OnlineJobReportFK >= 1) { return _OnlineJobReportOnlineJobReportFK ?? (_OnlineJobReportOnlineJobReportFK = DTO.OnlineJobReport_X("SELECT * FROM tbOnlineJobReport WHERE EntryID = " + this.OnlineJobReportFK.ToString()).FirstOrDefault()); } else { return null; }
            }
        }
        #endif

        #if REPEAT // built in OnlineJobReportAttachment.cs
        [InverseProperty("OnlineJobReportAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual OnlineJobReportAttachmentType OnlineJobReportAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType.HasValue) { return _OnlineJobReportAttachmentTypeAttachmentType ?? (_OnlineJobReportAttachmentTypeAttachmentType = DTO.OnlineJobReportAttachmentType_X("SELECT * FROM tbOnlineJobReportAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault()); } else { return null; }
            }
        }
        #endif


        #region  Constructor delegates
        // "ToString" - using the "ToStringUrlParameters()" method
        public override string ToString()
        {
            return this.ToStringUrlParameters(false)
                .Replace("{", "%7B").Replace("}", "%7D")
                .Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("{", "%7B").Replace("}", "%7D")
                .Replace("\\", "%5C").Replace("/", "%2F")
                .Replace("<", "[");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "" + (EntryID < 1 ? "" : EntryID.ToString()) +
                (OnlineJobReportFK < 1 ? "" : withParents ? OnlineJobReportOnlineJobReportFK.ToStringUrlParameters(withParents) : OnlineJobReportFK.ToString()) +
                (String.IsNullOrEmpty(Filename) ? "" : Filename) +
                (!FileSize.HasValue ? "" : FileSize.ToString()) +
                (String.IsNullOrEmpty(MimeType) ? "" : MimeType) +
                (String.IsNullOrEmpty(Notes) ? "" : Notes) +
                "" + (!AttachmentType.HasValue ? "" : withParents ? OnlineJobReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : AttachmentType.ToString()) +
                (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) +
                (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) +
                (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) +
                (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) +
                (IsDeleted.ToString()) +
                (SysRowVersion.ToString()) +
                (String.IsNullOrEmpty(SysRef) ? "" : SysRef) +
                "";
        }

        public string ToStringUrl()
        {
            return
                this.ToStringUrlParameters(false)
                .Replace("{", "").Replace("}", "")
                .Replace(",", "");
        }
        #endregion


    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class OnlineJobReportAttachment_Search
    {
        #if REPEAT // built in OnlineJobReportAttachment.cs
        private string _SysDataSP = "stp_Custom_Data_CRUD";
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OnlineJobReportFK")]
        public int? OnlineJobReportFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "OnlineJobReportFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OnlineJobReportFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? OnlineJobReportFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }


        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }


        public string Search()
        {
            return
                "exec " + SysDataSP + " " +
                "@SysEntityMember='OnlineJobReportAttachment', " +
                "@SysAction='LIST', " +
                "@SysUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " +
                "@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                "" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                "" + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                "" + (!OnlineJobReportFK_1.HasValue ? "" : ", @OnlineJobReportFK_1=" + Utils.valNull(OnlineJobReportFK_1.ToString(), true)) +
                "" + (!OnlineJobReportFK_2.HasValue ? "" : ", @OnlineJobReportFK_2=" + Utils.valNull(OnlineJobReportFK_2.ToString(), true)) +
                "" + (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1, false)) +
                "" + (!FileSize_1.HasValue ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                "" + (!FileSize_2.HasValue ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                "" + (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1, false)) +
                "" + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false)) +
                "" + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                "" + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }

    }
}
