using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class DrivingLicenseAppnProcessingException_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "DrivingLicenseAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivingLicenseAppnFK_1 { get; set; }
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1 { get; set; }
        [Display(Name = "DateRaised"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { get; set; }
        [Display(Name = "DateResolved"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "DrivingLicenseAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DrivingLicenseAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DrivingLicenseAppnFK_2 { get; set; }
        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2 { get; set; }
        [Display(Name = "DateRaised"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }
        [Display(Name = "DateResolved"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        #if REPEAT // built in DrivingLicenseAppnProcessingException_Search.cs
        public string SysDataSP { private get; set; } = "sysDataMax";
        public string Search()
        {
            return $@"select {SysDataSP}('{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}' {
                (EntryID_1 == null ? "" : $@", '{ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}'")} {
                (EntryID_2 == null ? "" : $@", '{ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}'")} {
                (DrivingLicenseAppnFK_1 == null ? "" : $@", '{ErpWeb.Services.MyCode.Utils.valNull(DrivingLicenseAppnFK_1.ToString(), true)}'")} {
                (DrivingLicenseAppnFK_2 == null ? "" : $@", '{ErpWeb.Services.MyCode.Utils.valNull(DrivingLicenseAppnFK_2.ToString(), true)}'")} {
                (ExceptionTypeFK_1 == null ? "" : $@", '{ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true)}'")} {
                (ExceptionTypeFK_2 == null ? "" : $@", '{ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true)}'")} {
                (DateRaised_1 == null ? "" : $@", {ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))}")} {
                (DateRaised_2 == null ? "" : $@", {ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2))}")} {
                (DateResolved_1 == null ? "" : $@", {ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))}")} {
                (DateResolved_2 == null ? "" : $@", {ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2))}")} {
                (ExceptionNotes_1 == null ? "" : $@", {ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false)}")} {
                (ResolutionNotes_1 == null ? "" : $@", {ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false)}")}
            )";
        }
        #endif
    }

}
