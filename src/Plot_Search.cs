using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
    public partial class Plot_Search {

        string sysdatasp = "dbo.Plot_Search ";
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "LandLayoutFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LandLayoutFK_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "PlotNo")]
        public string PlotNo_1 { get; set; }
        [Display(Name = "PlotAreaSqFt")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? PlotAreaSqFt_1 { get; set; }
        [Display(Name = "PlotAreaSqM")]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PlotAreaSqM_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateOfGrant")]
        public DateTime? DateOfGrant_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PeriodOfGrantYears")]
        public int? PeriodOfGrantYears_1 { get; set; }
        [Display(Name = "PeriodOfGrantMonths")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PeriodOfGrantMonths_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "FileRef")]
        public string FileRef_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "IsLeasehold")]
        public bool? IsLeasehold_1 { get; set; }
        [Display(Name = "IsFreehold")]
        public bool? IsFreehold_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "LandLayoutFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LandLayoutFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? LandLayoutFK_2 { get; set; }
        [Display(Name = "PlotNo")]
        [MaxLength(50)]
        public string PlotNo_2 { get; set; }
        [Display(Name = "PlotAreaSqFt")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PlotAreaSqFt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PlotAreaSqFt_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PlotAreaSqM_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PlotAreaSqM")]
        public decimal? PlotAreaSqM_2 { get; set; }
        [Display(Name = "DateOfGrant")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateOfGrant_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateOfGrant_2 { get; set; }
        [Display(Name = "PeriodOfGrantYears")]
        [GenericCompare(CompareToPropertyName = "PeriodOfGrantYears_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PeriodOfGrantYears_2 { get; set; }
        [Display(Name = "PeriodOfGrantMonths")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PeriodOfGrantMonths_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PeriodOfGrantMonths_2 { get; set; }
        [Display(Name = "FileRef")]
        [MaxLength(150)]
        public string FileRef_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [Display(Name = "IsLeasehold")]
        public bool? IsLeasehold_2 { get; set; }
        [Display(Name = "IsFreehold")]
        public bool? IsFreehold_2 { get; set; }

        #if REPEAT // built in Plot.cs
        public string SysDataSP { private get { return sysdatasp; } set { sysdatasp = value; } }
        #endif

        public string Search() {



            return "exec " + SysDataSP + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                       ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                       ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                       ", " + Utils.valNull(LandLayoutFK_1?.ToString(), true) +
                       ", " + Utils.valNull(LandLayoutFK_2?.ToString(), true) +
                       ", " + Utils.valNull(PlotNo_1, false) +
                       ", " + Utils.valNull(PlotAreaSqFt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                       ", " + Utils.valNull(PlotAreaSqFt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                       ", " + Utils.valNull(PlotAreaSqM_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                       ", " + Utils.valNull(PlotAreaSqM_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                       ", " + Utils.valNull(Utils.ToDateString(DateOfGrant_1)) +
                       ", " + Utils.valNull(Utils.ToDateString(DateOfGrant_2)) +
                       ", " + Utils.valNull(PeriodOfGrantYears_1?.ToString(), true) +
                       ", " + Utils.valNull(PeriodOfGrantYears_2?.ToString(), true) +
                       ", " + Utils.valNull(PeriodOfGrantMonths_1?.ToString(), true) +
                       ", " + Utils.valNull(PeriodOfGrantMonths_2?.ToString(), true) +
                       ", " + Utils.valNull(FileRef_1, false) +
                       ", " + Utils.valNull(Notes_1, false) +
                       ", " + Utils.valNull(IsLeasehold_1?.ToString(), true) +
                       ", " + Utils.valNull(IsFreehold_1?.ToString(), true);
        }
    }
}
