using static ErpWeb.Services.Models.Common;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotAttachment_Search
    {
        public string SysDataSP { private get; set; } = "sysQueryLibrary";


        #if REPEAT // built in PlotAttachment.cs
        public string Search() => $"Exec {SysDataSP} [_api], [{Utils.GetSessionValue(Sessions.UserEntryID, "1")}], [{Utils.GetSessionValue(Sessions.SessionID, "1")}" + (EntryID_1 == null ? "" : $", {Utils.valNull(EntryID_1.ToString(), true)}") + (EntryID_2 == null ? "" : $", {Utils.valNull(EntryID_2.ToString(), true)}") + (PlotFK_1 == null ? "" : $", {Utils.valNull(PlotFK_1.ToString(), true)}") + (PlotFK_2 == null ? "" : $", {Utils.valNull(PlotFK_2.ToString(), true)}") + (Filename_1 == null ? "" : $", {Utils.valNull(Filename_1, false)}") + (FileSize_1 == null ? "" : $", {Utils.valNull(FileSize_1.ToString(), true)}") + (FileSize_2 == null ? "" : $", {Utils.valNull(FileSize_2.ToString(), true)}") + (MimeType_1 == null ? "" : $", {Utils.valNull(MimeType_1, false)}") + (Notes_1 == null ? "" : $", {Utils.valNull(Notes_1, false)}") + (AttachmentType_1 == null ? "" : $", {Utils.valNull(AttachmentType_1.ToString(), true)}") + (AttachmentType_2 == null ? "" : $", {Utils.valNull(AttachmentType_2.ToString(), true)}");
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PlotFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotFK_1 { get; set; }

        [Display(Name = "PlotFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotFK_2 { get; set; }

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
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
    }
}
