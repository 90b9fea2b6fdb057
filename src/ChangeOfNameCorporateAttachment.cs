using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbChangeOfNameCorporateAttachment", Schema = "dbo")]
    public partial class ChangeOfNameCorporateAttachment
    {

        #region Constructors
        public ChangeOfNameCorporateAttachment() { }

        #endregion
        #region Properties
        public string _ModelName
        {
            get { return "ChangeOfNameCorporateAttachment"; }
        }
        public string _TableName
        {
            get { return "tbChangeOfNameCorporateAttachment"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT tbChangeOfNameCorporateAttachment.* FROM tbChangeOfNameCorporateAttachment WHERE tbChangeOfNameCorporateAttachment.SysUsername=@p1"; }
        }

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Change Of Name Corporate")]
        [ForeignKey("ChangeOfNameCorporateChangeOfNameCorporateFK")]
        [Required]
        public int ChangeOfNameCorporateFK { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }
        #if REPEAT // built in Models.ChangeOfNameCorporateAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
        }
        #endif
        
        #if REPEAT // built in Models.ChangeOfNameCorporateAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("}", "rbc").Replace("{", "cbl").Replace("/\"/", "/0/");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (EntryID < 1 ? "0": EntryID.ToString()) + 
                (ChangeOfNameCorporateFK >= 1 ? (!withParents ? "&ChangeOfNameCorporateFK=" + ChangeOfNameCorporateFK.ToString() : "&ChangeOfNameCorporateChangeOfNameCorporateFK=" + ChangeOfNameCorporateChangeOfNameCorporateFK.ToStringUrlParameters(withParents)) : "") + 
                (string.IsNullOrEmpty(this.Filename) ? "&Filename" : ("&Filename=" + Filename)) + 
                (!FileSize.HasValue ? "&FileSize" : "&FileSize=" + FileSize.ToString()) + 
                (string.IsNullOrEmpty(this.MimeType) ? "&MimeType" : ("&MimeType=" + MimeType)) + 
                (string.IsNullOrEmpty(this.Notes) ? "&Notes" : ("&Notes=" + Notes)) +
                (!AttachmentType.HasValue ? "" : 
                    withParents ? "&ChangeOfNameCorporateAttachmentTypeAttachmentType=" + ChangeOfNameCorporateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) 
                    : "&AttachmentType=" + AttachmentType.ToString()) +
                (!CreatedBy.HasValue ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString()) + 
                (!CreatedOn.HasValue ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString()) + 
                (!UpdatedBy.HasValue ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString()) + 
                (!UpdatedOn.HasValue ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString()) + 
                "&IsDeleted=" + IsDeleted.ToString() + 
                "&SysRowVersion=" + this.SysRowVersion.ToString() + 
                (string.IsNullOrEmpty(this.SysRef) ? "&SysRef" : ("&SysRef=" + SysRef)) + ""
            ;
        }

        #if REPEAT // built in Models.ChangeOfNameCorporateAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #endregion
        #region Child properties
        private ChangeOfNameCorporate changeofnamecorporatechangeofnamecorporatefk;
        [ForeignKey("ChangeOfNameCorporateFK")]
        [InverseProperty("ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs")]
        public virtual ChangeOfNameCorporate ChangeOfNameCorporateChangeOfNameCorporateFK
        {
            get
            {
                return ChangeOfNameCorporateFK >= 1 ? changeofnamecorporatechangeofnamecorporatefk ?? (changeofnamecorporatechangeofnamecorporatefk = DTO.ChangeOfNameCorporate_X("SELECT * FROM tbChangeOfNameCorporate WHERE EntryID = " + ChangeOfNameCorporateFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private ChangeOfNameCorporateAttachmentType changeofnamecorporateattachmenttypeattachmenttype;
        [ForeignKey("AttachmentType")]
        [InverseProperty("ChangeOfNameCorporateAttachmentAttachmentTypes")]
        public virtual ChangeOfNameCorporateAttachmentType ChangeOfNameCorporateAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ? changeofnamecorporateattachmenttypeattachmenttype ?? (changeofnamecorporateattachmenttypeattachmenttype = DTO.ChangeOfNameCorporateAttachmentType_X("WHERE X.EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        #endregion
        #region Methods
        static string sysDataSP = "ChangeOfNameCorporateAttachment";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in Models.ChangeOfNameCorporateAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SID = '" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search = " + Utils.valNull(search)
                + ", @Page = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + ", @Size = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SID = '" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search = " + Utils.valNull(search)
                + ", @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SID = '" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search = " + Utils.valNull(search)
                + ", @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SID = '" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search = " + Utils.valNull(search)
                + ", @Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SID = '" + Utils.GetSessionValue(Sessions.SessionID)
                + "', @Search = " + Utils.valNull(search)
                + ", @Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChangeOfNameCorporateAttachment_Search {
        #region Properties
        private string sysDataSP = "ChangeOfNameCorporateAttachment";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ChangeOfNameCorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChangeOfNameCorporateFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ChangeOfNameCorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ChangeOfNameCorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ChangeOfNameCorporateFK_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        #endregion
        #region Methods
        #if REPEAT // built in Models.ChangeOfNameCorporateAttachment.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (!ChangeOfNameCorporateFK_1.HasValue ? "" : ", @ChangeOfNameCorporateFK_1 = " + Utils.valNull(ChangeOfNameCorporateFK_1.ToString(), true))
                + (!ChangeOfNameCorporateFK_2.HasValue ? "" : ", @ChangeOfNameCorporateFK_2 = " + Utils.valNull(ChangeOfNameCorporateFK_2.ToString(), true))
                + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1.ToString(), false))
                + (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
                + (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
                + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1.ToString(), false))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1.ToString(), false))
                + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
                + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
                ;
        }
        #endif
        #endregion
    }
}
