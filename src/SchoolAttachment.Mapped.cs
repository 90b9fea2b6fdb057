namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Web;
    using System.Globalization;

    [Table("tbSchoolAttachment", Schema = "dbo")]
    public partial class SchoolAttachment
    {
        public SchoolAttachment() { }

        #region Properties;
        public static string SysDataSP { private get; set; } = "exec pribetia.sys_data_p ";

        [Key()]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "School")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey(nameof(SchoolSchoolFK))]
        public int SchoolFK { get; set; }

        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText), MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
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

        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        #endregion properties;

        #region Methods;
        public string _ModelName => $"{nameof(SchoolAttachment)}";
        public string _TableName => $"tb{_ModelName}";
        public string _SelectSQL => $"SELECT * FROM vw{nameof(SchoolAttachment)}s";

        public override string ToString() =>
            ToStringUrlParameters(false)
            .Replace("'", "\"")
            .Replace("[", "{")
            .Replace("&", "");

        #if REPEAT // built in SchoolAttachment.cs
        public string ToStringJson(bool withParents = true) =>
            ToStringUrlParameters(withParents)
            .Replace("'", "\"")
            .Replace("[", "{")
            .Replace("\\", "\\\\")
            .Replace("&", ",")
            .Replace("null", "\"null\"");
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public string ToStringUrlParameters(bool withParents = false) => $"'" +
            $"{(EntryID < 1 ? "" : "&EntryID=" + EntryID + "&")}" +
            $"{(SchoolFK < 1 ? "" : withParents ? "&SchoolSchoolFK=[" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "]" : "&SchoolFK=" + SchoolFK + "&")}" +
            $"{(string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&")}" +
            $"{(!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "&")}" +
            $"{(string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&")}" +
            $"{(string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")}" +
            $"{(!AttachmentType.HasValue ? "" : withParents ? "&SchoolAttachmentTypeAttachmentType=[" + SchoolAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]": "&AttachmentType=" + AttachmentType + "&")}" +
            $"{(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "&")}" +
            $"{(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "&")}" +
            $"{(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "&")}" +
            $"{(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "&")}" +
            $"&IsDeleted=" + IsDeleted.ToString() +
            $"&SysRowVersion=" + SysRowVersion + "&" +
            $"{(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")}" +
            $"'";
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public string ToStringUrl() => ToStringUrlParameters()
            .Replace("&", "")
            .Replace("'", "")
            .Replace("?", "")
            ;
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            $" {SysDataSP}" +
            $" @SessionUserID='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $",@Search={Utils.valNull(search)}" +
            $",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
            $",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public static string RowFirst(int id, string search = "") =>
            $" {SysDataSP}" +
            $" @SessionUserID='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $",@Search={Utils.valNull(search)}" +
            $",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public static string RowLast(int id, string search = "") =>
            $" {SysDataSP}" +
            $" @SessionUserID='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $",@Search={Utils.valNull(search)}" +
            $",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public static string RowPrevious(int id, string search = "") =>
            $" {SysDataSP}" +
            $" @SessionUserID='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $",@Search={Utils.valNull(search)}" +
            $",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in SchoolAttachment.cs
        public static string RowNext(int id, string search = "") =>
            $" {SysDataSP}" +
            $" @SessionUserID='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $",@Search={Utils.valNull(search)}" +
            $",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        #endif
        #endregion Methods;

        #region Child Properties;
        #endregion Child Properties;

        #region Parent Properties;
        #if REPEAT // built in SchoolAttachment.cs
        [InverseProperty("SchoolAttachmentSchoolFKs")]
        [ForeignKey(nameof(SchoolFK))]
        public virtual School SchoolSchoolFK => SchoolFK >=1 ? _SchoolSchoolFK ?? (_SchoolSchoolFK = DTO.School_X($"select * from vwSchools where EntryID={SchoolFK}").FirstOrDefault()) : null;
        #endif
        private School _SchoolSchoolFK;

        #if REPEAT // built in SchoolAttachment.cs
        [InverseProperty("SchoolAttachmentAttachmentTypes")]
        [ForeignKey(nameof(AttachmentType))]
        public virtual SchoolAttachmentType SchoolAttachmentTypeAttachmentType => AttachmentType.HasValue ? _SchoolAttachmentTypeAttachmentType ?? (_SchoolAttachmentTypeAttachmentType = DTO.SchoolAttachmentType_X($"select * from vwSchoolAttachmentTypes where EntryID={AttachmentType}").FirstOrDefault()) : null;
        #endif
        private SchoolAttachmentType _SchoolAttachmentTypeAttachmentType;

        #endregion Parent Properties;
    }

    public partial class SchoolAttachment_Search
    {
        // Matching a regular expression
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SchoolFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        // Comparing two values
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1))]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SchoolFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(SchoolFK_1))]
        public int? SchoolFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(FileSize_1))]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(AttachmentType_1))]
        public int? AttachmentType_2 { get; set; }

        #if REPEAT // built in SchoolAttachment_Search.cs
        public string SysDataSP { private get; set; } = "exec pribetia.sys_data_p ";
        #endif

        public string Search()
        {
            return
            $" {SysDataSP}" +
            $" @SessionUserID='{Utils.GetSessionValue(Sessions.UserEntryID)}'" +
            $",@SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $"{(EntryID_1.HasValue ? $",@EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}": "")}" +
            $"{(EntryID_2.HasValue ? $",@EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "")}" +
            $"{(SchoolFK_1.HasValue ? $",@SchoolFK_1={Utils.valNull(SchoolFK_1.ToString(), true)}": "")}" +
            $"{(SchoolFK_2.HasValue ? $",@SchoolFK_2={Utils.valNull(SchoolFK_2.ToString(), true)}" : "")}" +
            $"{(Filename_1 != null ? $",@Filename_1={Utils.valNull(Filename_1)}" : "")}" +
            $"{(FileSize_1.HasValue ? $",@FileSize_1={Utils.valNull(FileSize_1.ToString(), true)}": "")}" +
            $"{(FileSize_2.HasValue ? $",@FileSize_2={Utils.valNull(FileSize_2.ToString(), true)}" : "")}" +
            $"{(MimeType_1 != null ? $",@MimeType_1={Utils.valNull(MimeType_1)}" : "")}" +
            $"{(Notes_1 != null ? $",@Notes_1={Utils.valNull(Notes_1)}" : "")}" +
            $"{(AttachmentType_1.HasValue ? $",@AttachmentType_1={Utils.valNull(AttachmentType_1.ToString(), true)}": "")}" +
            $"{(AttachmentType_2.HasValue ? $",@AttachmentType_2={Utils.valNull(AttachmentType_2.ToString(), true)}" : "")}";
        }
    }
}
