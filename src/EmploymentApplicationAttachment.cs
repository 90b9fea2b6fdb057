using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    #if REPEAT // built in EmailSendingTemplate.cs
    [Table("tbEmploymentApplicationAttachment", Schema = "dbo")]
    #endif
    public partial class EmploymentApplicationAttachment {

        #if REPEAT // built in EmailSendingTemplate.cs
        private EmploymentApplication _EmploymentApplicationEmploymentApplicationFK = null;        
        private EmploymentApplicationAttachmentType _EmploymentApplicationAttachmentTypeAttachmentType = null;        
        #endif

        #if REPEAT // built in EmailSendingTemplate.cs
        public EmploymentApplicationAttachment () { }
        public string _ModelName    { get { return "EmploymentApplicationAttachment"; } }
        public string _TableName    { get { return "EmploymentApplicationAttachment"; } }
        public string _SelectSQL    { get { return "SELECT * FROM [tbEmploymentApplicationAttachment]"; } }
        #endif

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [ForeignKey("EmploymentApplicationEmploymentApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Employment Application")]
        [Required]
        public int EmploymentApplicationFK { get; set; }
        [Required]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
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
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string Base64Data { get; set; }

        /// <summary>The table and its column names (CRUD.EmploymentApplicationAttachment.cs).</summary>
        public const string TABLE_NAME = "EmploymentApplicationAttachment";
        public const string EMPLOYMENT_APPLICATION_FK_FIELD = "EmploymentApplicationFK";
        public const string FILENAME_FIELD = "Filename";
        public const string FILE_SIZE_FIELD = "FileSize";
        public const string MIME_TYPE_FIELD = "MimeType";
        public const string NOTES_FIELD = "Notes";
        public const string ATTACHMENT_TYPE_FIELD = "AttachmentType";
        public const string CREATED_BY_FIELD = "CreatedBy";
        public const string CREATED_ON_FIELD = "CreatedOn";
        public const string UPDATED_BY_FIELD = "UpdatedBy";
        public const string UPDATED_ON_FIELD = "UpdatedOn";
        public const string IS_DELETED_FIELD = "IsDeleted";
        public const string SYS_ROW_VERSION = "SysRowVersion";

        #if REPEAT // built in EmailSendingTemplate.cs
        public override string ToString () {
            return ToStringUrlParameters().Replace("?", "").Replace("&","&\n").Replace("=", ": ");
        }
        #endif

        #if REPEAT // built in EmailSendingTemplate.cs
        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&","&\n").Replace("=", ": ").Replace("\"", "\\\"").Replace("\n", "\\n");
        }
        #endif

        #if REPEAT // built in EmailSendingTemplate.cs
        public string ToStringUrlParameters(bool withParents=false) {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (EmploymentApplicationFK < 1 ? "" : withParents ? "EmploymentApplicationFK=" + EmploymentApplicationEmploymentApplicationFK.ToStringUrlParameters(withParents) + "&" : "EmploymentApplicationFK=" + EmploymentApplicationFK.ToString() + "&") + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + EmploymentApplicationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";
        }
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #region FK

        [InverseProperty("EmploymentApplicationAttachmentEmploymentApplicationFKs")]
        [ForeignKey("EmploymentApplicationFK")]
        public virtual EmploymentApplication EmploymentApplicationEmploymentApplicationFK {
            get {
                if (EmploymentApplicationFK < 1) {  return null; }
                else {
                    return _EmploymentApplicationEmploymentApplicationFK = _EmploymentApplicationEmploymentApplicationFK ?? DTO.EmploymentApplication_X("SELECT * FROM tbEmploymentApplication WHERE EntryID=" + EmploymentApplicationFK.ToString()).FirstOrDefault();                    
                }
            }
        }

        [InverseProperty("EmploymentApplicationAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual EmploymentApplicationAttachmentType EmploymentApplicationAttachmentTypeAttachmentType {
            get {
                if (AttachmentType == null) {  return null; }
                else {
                    return _EmploymentApplicationAttachmentTypeAttachmentType = _EmploymentApplicationAttachmentTypeAttachmentType ?? DTO.EmploymentApplicationAttachmentType_X("SELECT * FROM tbEmploymentApplicationAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();                    
                }
            }
        }

        #endregion

        #region Dynamic sql functions

        #if REPEAT // built in EmailSendingTemplate.cs
        private static string _SysDataSP = Project.Config.SysDataSP;
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP=value; }
        #endif

        #if REPEAT // built in EmailSendingTemplate.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC\t\t@return_value = [dbo]." + SysDataSP + " @RT = 500, @CallingUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = N'EmploymentApplicationAttachment', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") {
            return "EXEC\t\t@return_value = [dbo]." + SysDataSP + " @RT = 501, @CallingUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = N'EmploymentApplicationAttachment', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "") {
            return "EXEC\t\t@return_value = [dbo]." + SysDataSP + " @RT = 502, @CallingUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = N'EmploymentApplicationAttachment', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "") {
            return "EXEC\t\t@return_value = [dbo]." + SysDataSP + " @RT = 503, @CallingUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = N'EmploymentApplicationAttachment', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "") {
            return "EXEC\t\t@return_value = [dbo]." + SysDataSP + " @RT = 504, @CallingUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @ModelName = N'EmploymentApplicationAttachment', @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #endregion

    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmploymentApplicationAttachment_Search {

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmploymentApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmploymentApplicationFK_1 { get; set; }
        [Display(Name = "EmploymentApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmploymentApplicationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmploymentApplicationFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }


        private string _SysDataSP = Sessions.DefaultSysDataSP;
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search() {
            return "EXEC\t\t@return_value = [dbo]." + SysDataSP + " @RT = 500, @CallingUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull((EntryID_1).ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull((EntryID_2).ToString(), true)) + (!EmploymentApplicationFK_1.HasValue ? "" : ", @EmploymentApplicationFK_1 = " + Utils.valNull((EmploymentApplicationFK_1).ToString(), true)) + (!EmploymentApplicationFK_2.HasValue ? "" : ", @EmploymentApplicationFK_2 = " + Utils.valNull((EmploymentApplicationFK_2).ToString(), true)) + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1)) + (!FileSize_1.HasValue ? "" : ", @FileSize_1 = " + Utils.valNull((FileSize_1).ToString(), true)) + (!FileSize_2.HasValue ? "" : ", @FileSize_2 = " + Utils.valNull((FileSize_2).ToString(), true)) + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1)) + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1 = " + Utils.valNull((AttachmentType_1).ToString(), true)) + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2 = " + Utils.valNull((AttachmentType_2).ToString(), true));
        }

    }
}
