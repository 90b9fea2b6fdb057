using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolAdmissionsAttachment_Search
    {
        public SchoolAdmissionsAttachment_Search()
        {}

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name="SchoolAdmissionsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolAdmissionsFK_1 { get; set; }

        [Display(Name="Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name="FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name="AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name="SchoolAdmissionsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SchoolAdmissionsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? SchoolAdmissionsFK_2 { get; set; }

        [Display(Name="Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name="FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name="AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { set; private get; } = "SchoolAdmissionsAttachment_X";
        #if REPEAT // built in SchoolAdmissionsAttachment.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + (!EntryID_1.HasValue ? "" : $",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : $",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!SchoolAdmissionsFK_1.HasValue ? "" : $",@SchoolAdmissionsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsFK_1.ToString(), true)) + (!SchoolAdmissionsFK_2.HasValue ? "" : $",@SchoolAdmissionsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SchoolAdmissionsFK_2.ToString(), true)) + (Filename_1 == null ? "" : $",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) + (!FileSize_1.HasValue ? "" : $",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : $",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : $",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : $",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (!AttachmentType_1.HasValue ? "" : $",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : $",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
