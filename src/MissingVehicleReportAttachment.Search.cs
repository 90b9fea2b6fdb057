using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MissingVehicleReportAttachment_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MissingVehicleReportFK")]
        public int? MissingVehicleReportFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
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

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MissingVehicleReportFK")]
        [GenericCompare(CompareToPropertyName = "MissingVehicleReportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MissingVehicleReportFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get; set; } = "SP_GetUserHostPlus";
        #if REPEAT // built in MissingVehicleReport_Attachments.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @paMissingVehicleReportAttachment_Search=N'{" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ";" + Utils.GetSessionValue(Sessions.SessionID, "0") + (EntryID_1 == null ? "" : ";" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ";" + Utils.valNull(EntryID_2.ToString(), true)) + (MissingVehicleReportFK_1 == null ? "" : ";" + Utils.valNull(MissingVehicleReportFK_1.ToString(), true)) + (MissingVehicleReportFK_2 == null ? "" : ";" + Utils.valNull(MissingVehicleReportFK_2.ToString(), true)) + (Filename_1 == null ? "" : ";" + Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : ";" + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : ";" + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ";" + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ";" + Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : ";" + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : ";" + Utils.valNull(AttachmentType_2.ToString(), true)) + "}'";
        }
        #endif
    }
}
