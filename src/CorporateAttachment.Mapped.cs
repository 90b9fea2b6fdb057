using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models {
    [Table("tbCorporateAttachment", Schema = "dbo")]
    public partial class CorporateAttachment {

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0;

        [Display(Name = "Corporate")]
        [ForeignKey("CorporateCorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int CorporateFK { get; set; } = 0;

        [Display(Name = "Filename")]
        [Required()]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; } = null;

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; } = null;

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } = null;

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } = null;

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } = null;

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } = null;

        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; } = false;

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName {
            get {
                return "CorporateAttachment";
            }
        }

        public string _TableName {
            get {
                return "tbCorporateAttachment";
            }
        }

        public string _SelectSQL {
            get {
                return "select [EntryID], [CorporateFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] from tbCorporateAttachment";
            }
        }

        #if REPEAT // built in CorporateAttachment.cs
        public override string ToString() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("&", "\",\"").Replace("=", "\":\"").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (CorporateFK < 1 ? "" : !withParents ? "CorporateFK=" + CorporateFK.ToString() + "&" : "[CorporateFK].[" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "]&") +
                (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") +
                (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!AttachmentType.HasValue ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() + "&" : "[AttachmentType].[" + CorporateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "XXX";
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("XXX", "").Replace("&", "");
        }
        #endif

        private Corporate _CorporateCorporateFK;

        #if REPEAT // built in CorporateAttachment.cs
        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateAttachmentCorporateFKs")]
        public virtual Corporate CorporateCorporateFK {
            get {
                return CorporateFK < 1 ? null : _CorporateCorporateFK ?? (_CorporateCorporateFK =  DTO.Corporate_X("where " + CorporateFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private CorporateAttachmentType _CorporateAttachmentTypeAttachmentType;

        #if REPEAT // built in CorporateAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("CorporateAttachmentAttachmentTypes")]
        public virtual CorporateAttachmentType CorporateAttachmentTypeAttachmentType {
            get {
                return AttachmentType == null ? null : _CorporateAttachmentTypeAttachmentType ?? (_CorporateAttachmentTypeAttachmentType =  DTO.CorporateAttachmentType_X("where " + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif

        private static string _SysDataSP = "spCorporateAttachment";

        public static string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in CorporateAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {

            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public static string RowFirst(int id, string search = "") {

            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                @"1, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public static string RowLast(int id, string search = "") {

            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                @"2, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public static string RowPrevious(int id, string search = "") {

            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                @"3, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CorporateAttachment.cs
        public static string RowNext(int id, string search = "") {

            return "exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
                @"4, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    } // CorporateAttachment

    // ----------------------------------------------------------------------------------------------

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorporateAttachment_Search {

        public CorporateAttachment_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }

        private string _SysDataSP = "spCorporateAttachment";
        public string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        public string Search() {
            return "exec " + SysDataSP + " " + 
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                ErpWeb.Services.MyCode.Utils.valNull(
                (EntryID_1.HasValue ? @"[EntryID].[>=]:." + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? @"[EntryID].[<=]:." + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (CorporateFK_1.HasValue ? @"[CorporateFK].[>=]:." + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true) : "") +
                (CorporateFK_2.HasValue ? @"[CorporateFK].[<=]:." + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true) : "") +
                (Filename_1 != null ? @"[Filename].[like]:." + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) : "") +
                (FileSize_1.HasValue ? @"[FileSize].[>=]:." + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? @"[FileSize].[<=]:." + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +
                (MimeType_1 != null ? @"[MimeType].[like]:." + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) : "") +
                (Notes_1 != null ? @"[Notes].[like]:." + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") +
                (AttachmentType_1.HasValue ? @"[AttachmentType].[>=]:." + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? @"[AttachmentType].[<=]:." + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : ""));
        }
    } // CorporateAttachment_Search

} // ErpWeb.Services.Models
