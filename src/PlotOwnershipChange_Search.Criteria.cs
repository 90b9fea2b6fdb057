using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class PlotOwnershipChange_Search
    {
        public PlotOwnershipChange_Search()
        {
        }

        private string _SysDataSP = "scSp.PlotOwnershipChange_loadgrd";
        #if REPEAT // built in PlotOwnershipChange_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            string Search =
              _SysDataSP
            + Utils.GetSessionValue(Sessions.UserEntryID)
            + Utils.GetSessionValue(Sessions.SessionID)
            + (EntryID_1.HasValue == false ? "" : Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2.HasValue == false ? "" : Utils.valNull(EntryID_2.ToString(), true))
            + (PlotFK_1.HasValue == false ? "" : Utils.valNull(PlotFK_1.ToString(), true))
            + (PlotFK_2.HasValue == false ? "" : Utils.valNull(PlotFK_2.ToString(), true))
            + (DateSubmitted_1.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(DateSubmitted_1)))
            + (DateSubmitted_2.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(DateSubmitted_2)))
            + (DateCompleted_1.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(DateCompleted_1)))
            + (DateCompleted_2.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(DateCompleted_2)))
            + (Notes_1 == null ? "" : Utils.valNull(Notes_1, false))
            + (BillDetailsFK_1.HasValue == false ? "" : Utils.valNull(BillDetailsFK_1.ToString(), true))
            + (BillDetailsFK_2.HasValue == false ? "" : Utils.valNull(BillDetailsFK_2.ToString(), true))
            + (Applicant_1.HasValue == false ? "" : Utils.valNull(Applicant_1.ToString(), true))
            + (Applicant_2.HasValue == false ? "" : Utils.valNull(Applicant_2.ToString(), true))
            + (OwnershipChangeTypeFK_1.HasValue == false ? "" : Utils.valNull(OwnershipChangeTypeFK_1.ToString(), true))
            + (OwnershipChangeTypeFK_2.HasValue == false ? "" : Utils.valNull(OwnershipChangeTypeFK_2.ToString(), true))
            + (TenorStartDate_1.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(TenorStartDate_1)))
            + (TenorStartDate_2.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(TenorStartDate_2)))
            + (TenorEndDate_1.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(TenorEndDate_1)))
            + (TenorEndDate_2.HasValue == false ? "" : Utils.valNull(Utils.ToDateString(TenorEndDate_2)))
            + (ConsiderationAmount_1.HasValue == false ? "" : Utils.valNull(ConsiderationAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (ConsiderationAmount_2.HasValue == false ? "" : Utils.valNull(ConsiderationAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (PropertyUsageFK_1.HasValue == false ? "" : Utils.valNull(PropertyUsageFK_1.ToString(), true))
            + (PropertyUsageFK_2.HasValue == false ? "" : Utils.valNull(PropertyUsageFK_2.ToString(), true))
            + (RentalRateFK_1.HasValue == false ? "" : Utils.valNull(RentalRateFK_1.ToString(), true))
            + (RentalRateFK_2.HasValue == false ? "" : Utils.valNull(RentalRateFK_2.ToString(), true))
            + (CurrencyFK_1.HasValue == false ? "" : Utils.valNull(CurrencyFK_1.ToString(), true))
            + (CurrencyFK_2.HasValue == false ? "" : Utils.valNull(CurrencyFK_2.ToString(), true))
            ;
            return Search;
        }

        #region Properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PlotFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotFK_1 { get; set; }

        [Display(Name = "PlotFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "PlotFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotFK_2 { get; set; }

        [Display(Name = "DateSubmitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateSubmitted_1 { get; set; }

        [Display(Name = "DateSubmitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompareAttribute(CompareToPropertyName = "DateSubmitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSubmitted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompareAttribute(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        [Display(Name = "Applicant")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Applicant_1 { get; set; }

        [Display(Name = "Applicant")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "Applicant_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Applicant_2 { get; set; }

        [Display(Name = "OwnershipChangeTypeFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OwnershipChangeTypeFK_1 { get; set; }

        [Display(Name = "OwnershipChangeTypeFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "OwnershipChangeTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? OwnershipChangeTypeFK_2 { get; set; }

        [Display(Name = "TenorStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TenorStartDate_1 { get; set; }

        [Display(Name = "TenorStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompareAttribute(CompareToPropertyName = "TenorStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TenorStartDate_2 { get; set; }

        [Display(Name = "TenorEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TenorEndDate_1 { get; set; }

        [Display(Name = "TenorEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompareAttribute(CompareToPropertyName = "TenorEndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TenorEndDate_2 { get; set; }

        [Display(Name = "ConsiderationAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ConsiderationAmount_1 { get; set; }

        [Display(Name = "ConsiderationAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompareAttribute(CompareToPropertyName = "ConsiderationAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ConsiderationAmount_2 { get; set; }

        [Display(Name = "PropertyUsageFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyUsageFK_1 { get; set; }

        [Display(Name = "PropertyUsageFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "PropertyUsageFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PropertyUsageFK_2 { get; set; }

        [Display(Name = "RentalRateFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RentalRateFK_1 { get; set; }

        [Display(Name = "RentalRateFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "RentalRateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RentalRateFK_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        #endregion
    }
}
