using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleParkingRate_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleClassFK_1 { get; set; }

        [Display(Name = "ParkingLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParkingLocationFK_1 { get; set; }

        [Display(Name = "EffectiveDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EffectiveDate_1 { get; set; }

        [Display(Name = "DaysOfWeekFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DaysOfWeekFK_1 { get; set; }

        [Display(Name = "SpecificDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? SpecificDate_1 { get; set; }

        [Display(Name = "StartHour")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StartHour_1 { get; set; }

        [Display(Name = "EndHour")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EndHour_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "ParkingRateHalfHour")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRateHalfHour_1 { get; set; }

        [Display(Name = "ParkingRate1Hour")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate1Hour_1 { get; set; }

        [Display(Name = "ParkingRate3Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate3Hours_1 { get; set; }

        [Display(Name = "ParkingRate6Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate6Hours_1 { get; set; }

        [Display(Name = "ParkingRate12Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate12Hours_1 { get; set; }

        [Display(Name = "ParkingRate24Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate24Hours_1 { get; set; }

        [Display(Name = "ParkingRate1Week")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate1Week_1 { get; set; }

        [Display(Name = "ParkingRate2Weeks")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate2Weeks_1 { get; set; }

        [Display(Name = "ParkingRate1Month")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate1Month_1 { get; set; }

        [Display(Name = "ParkingRate3Months")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ParkingRate3Months_1 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

        [Display(Name = "IsFreeParking")]
        public bool? IsFreeParking_1 { get; set; }

        [Display(Name = "FreeParkingMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FreeParkingMinutes_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleClassFK_2 { get; set; }

        [Display(Name = "ParkingLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParkingLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParkingLocationFK_2 { get; set; }

        [Display(Name = "EffectiveDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EffectiveDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EffectiveDate_2 { get; set; }

        [Display(Name = "DaysOfWeekFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DaysOfWeekFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DaysOfWeekFK_2 { get; set; }

        [Display(Name = "SpecificDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "SpecificDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? SpecificDate_2 { get; set; }

        [Display(Name = "StartHour")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StartHour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StartHour_2 { get; set; }

        [Display(Name = "EndHour")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EndHour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EndHour_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "ParkingRateHalfHour")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRateHalfHour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRateHalfHour_2 { get; set; }

        [Display(Name = "ParkingRate1Hour")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate1Hour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate1Hour_2 { get; set; }

        [Display(Name = "ParkingRate3Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate3Hours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate3Hours_2 { get; set; }

        [Display(Name = "ParkingRate6Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate6Hours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate6Hours_2 { get; set; }

        [Display(Name = "ParkingRate12Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate12Hours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate12Hours_2 { get; set; }

        [Display(Name = "ParkingRate24Hours")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate24Hours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate24Hours_2 { get; set; }

        [Display(Name = "ParkingRate1Week")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate1Week_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate1Week_2 { get; set; }

        [Display(Name = "ParkingRate2Weeks")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate2Weeks_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate2Weeks_2 { get; set; }

        [Display(Name = "ParkingRate1Month")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate1Month_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate1Month_2 { get; set; }

        [Display(Name = "ParkingRate3Months")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ParkingRate3Months_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ParkingRate3Months_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2 { get; set; }

        [Display(Name = "IsFreeParking")]
        public bool? IsFreeParking_2 { get; set; }

        [Display(Name = "FreeParkingMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FreeParkingMinutes_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FreeParkingMinutes_2 { get; set; }

        private string _SysDataSP = "[SP_Parking_VehicleParkingRate_SEARCH]";
        [ReadOnly(true)]
        [IgnoreDataMember]
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in Models.Search.VehicleParkingRate_Replace.cs
        public string Search()
        {
            var result = SysDataSP + " " +
            "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!VehicleClassFK_1.HasValue ? "" : ",@VehicleClassFK_1=" + Utils.valNull(VehicleClassFK_1.ToString(), true)) +
            (!VehicleClassFK_2.HasValue ? "" : ",@VehicleClassFK_2=" + Utils.valNull(VehicleClassFK_2.ToString(), true)) +
            (!ParkingLocationFK_1.HasValue ? "" : ",@ParkingLocationFK_1=" + Utils.valNull(ParkingLocationFK_1.ToString(), true)) +
            (!ParkingLocationFK_2.HasValue ? "" : ",@ParkingLocationFK_2=" + Utils.valNull(ParkingLocationFK_2.ToString(), true)) +
            (!EffectiveDate_1.HasValue ? "" : ",@EffectiveDate_1=" + Utils.valNull(Utils.ToDateString(EffectiveDate_1))) +
            (!EffectiveDate_2.HasValue ? "" : ",@EffectiveDate_2=" + Utils.valNull(Utils.ToDateString(EffectiveDate_2))) +
            (!DaysOfWeekFK_1.HasValue ? "" : ",@DaysOfWeekFK_1=" + Utils.valNull(DaysOfWeekFK_1.ToString(), true)) +
            (!DaysOfWeekFK_2.HasValue ? "" : ",@DaysOfWeekFK_2=" + Utils.valNull(DaysOfWeekFK_2.ToString(), true)) +
            (!SpecificDate_1.HasValue ? "" : ",@SpecificDate_1=" + Utils.valNull(Utils.ToDateString(SpecificDate_1))) +
            (!SpecificDate_2.HasValue ? "" : ",@SpecificDate_2=" + Utils.valNull(Utils.ToDateString(SpecificDate_2))) +
            (!StartHour_1.HasValue ? "" : ",@StartHour_1=" + Utils.valNull(StartHour_1.ToString(), true)) +
            (!StartHour_2.HasValue ? "" : ",@StartHour_2=" + Utils.valNull(StartHour_2.ToString(), true)) +
            (!EndHour_1.HasValue ? "" : ",@EndHour_1=" + Utils.valNull(EndHour_1.ToString(), true)) +
            (!EndHour_2.HasValue ? "" : ",@EndHour_2=" + Utils.valNull(EndHour_2.ToString(), true)) +
            (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
            (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
            (!ParkingRateHalfHour_1.HasValue ? "" : ",@ParkingRateHalfHour_1=" + Utils.valNull(ParkingRateHalfHour_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRateHalfHour_2.HasValue ? "" : ",@ParkingRateHalfHour_2=" + Utils.valNull(ParkingRateHalfHour_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate1Hour_1.HasValue ? "" : ",@ParkingRate1Hour_1=" + Utils.valNull(ParkingRate1Hour_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate1Hour_2.HasValue ? "" : ",@ParkingRate1Hour_2=" + Utils.valNull(ParkingRate1Hour_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate3Hours_1.HasValue ? "" : ",@ParkingRate3Hours_1=" + Utils.valNull(ParkingRate3Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate3Hours_2.HasValue ? "" : ",@ParkingRate3Hours_2=" + Utils.valNull(ParkingRate3Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate6Hours_1.HasValue ? "" : ",@ParkingRate6Hours_1=" + Utils.valNull(ParkingRate6Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate6Hours_2.HasValue ? "" : ",@ParkingRate6Hours_2=" + Utils.valNull(ParkingRate6Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate12Hours_1.HasValue ? "" : ",@ParkingRate12Hours_1=" + Utils.valNull(ParkingRate12Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate12Hours_2.HasValue ? "" : ",@ParkingRate12Hours_2=" + Utils.valNull(ParkingRate12Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate24Hours_1.HasValue ? "" : ",@ParkingRate24Hours_1=" + Utils.valNull(ParkingRate24Hours_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate24Hours_2.HasValue ? "" : ",@ParkingRate24Hours_2=" + Utils.valNull(ParkingRate24Hours_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate1Week_1.HasValue ? "" : ",@ParkingRate1Week_1=" + Utils.valNull(ParkingRate1Week_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate1Week_2.HasValue ? "" : ",@ParkingRate1Week_2=" + Utils.valNull(ParkingRate1Week_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate2Weeks_1.HasValue ? "" : ",@ParkingRate2Weeks_1=" + Utils.valNull(ParkingRate2Weeks_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate2Weeks_2.HasValue ? "" : ",@ParkingRate2Weeks_2=" + Utils.valNull(ParkingRate2Weeks_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate1Month_1.HasValue ? "" : ",@ParkingRate1Month_1=" + Utils.valNull(ParkingRate1Month_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate1Month_2.HasValue ? "" : ",@ParkingRate1Month_2=" + Utils.valNull(ParkingRate1Month_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate3Months_1.HasValue ? "" : ",@ParkingRate3Months_1=" + Utils.valNull(ParkingRate3Months_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!ParkingRate3Months_2.HasValue ? "" : ",@ParkingRate3Months_2=" + Utils.valNull(ParkingRate3Months_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (!PostingChartFK_1.HasValue ? "" : ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true)) +
            (!PostingChartFK_2.HasValue ? "" : ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true)) +
            (!IsFreeParking_1.HasValue ? "" : ",@IsFreeParking_1=" + Utils.valNull(IsFreeParking_1.ToString(), true)) +
            (!FreeParkingMinutes_1.HasValue ? "" : ",@FreeParkingMinutes_1=" + Utils.valNull(FreeParkingMinutes_1.ToString(), true)) +
            (!FreeParkingMinutes_2.HasValue ? "" : ",@FreeParkingMinutes_2=" + Utils.valNull(FreeParkingMinutes_2.ToString(), true));

            return result;
        }
        #endif
    }
}
