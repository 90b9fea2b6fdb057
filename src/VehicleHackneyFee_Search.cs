using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models

{
    /// <summary>
    /// Search filter where each _1 property is the lower bound and the matching _2 property the
    /// upper bound of one range; either end may be left empty.
    /// </summary>
    public partial class VehicleHackneyFee_Search
    {
        /// <summary>
        /// The pattern admits only digits, so a negative number fails validation; null passes,
        /// which keeps the bound optional.
        /// </summary>
        [Display(Name = ("EntryID"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
                       
        [Display(Name = ("VehicleClassFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleClassFK_1 { get; set; }
                       
        [Display(Name = ("HackneyFee"))]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? HackneyFee_1 { get; set; }
                       
        [Display(Name = ("CurrencyFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
                       
        [Display(Name = ("FeeFrequencyFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FeeFrequencyFK_1 { get; set; }
                       
        /// <summary>
        /// This format governs display and editing only; the search string formats dates through
        /// Utils.ToDateString instead.
        /// </summary>
        [Display(Name = ("StartDate"))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }
                       
        [Display(Name = ("ExpiryDate"))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_1 { get; set; }
                       
        [Display(Name = ("PostingChartFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }
                       
        /// <summary>
        /// The upper bound must be greater than or equal to EntryID_1; the same rule is repeated
        /// for every _2 property against its _1 partner.
        /// </summary>
        [Display(Name = ("EntryID"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = ("VehicleClassFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleClassFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleClassFK_2 { get; set; }

        [Display(Name = ("HackneyFee"))]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "HackneyFee_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? HackneyFee_2 { get; set; }

        [Display(Name = ("CurrencyFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = ("FeeFrequencyFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FeeFrequencyFK_2 { get; set; }

        [Display(Name = ("StartDate"))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = ("ExpiryDate"))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ExpiryDate_2 { get; set; }

        [Display(Name = ("PostingChartFK"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2 { get; set; }

        private string _SysDataSP = "Sys_VehicleHackneyFeesGetData";
        /// <summary>
        /// Callers may replace the stored procedure name but cannot read it back; it is always the
        /// first value in the search string.
        /// </summary>
        #if REPEAT // built in VehicleHackneyFee.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        /// <summary>
        /// Builds the parameter string for the data query: stored procedure name, current user and
        /// session first, then the filled-in bounds.
        /// </summary>
        public string Search()
        {
            // Placeholders {3} to {18} are the sixteen optional bounds, in argument order; a bound
            // left null yields an empty string, so only the bounds that were set are sent, each as
            // "@Name=value" with no separator between pairs. Adding a field means adding a
            // placeholder and an argument at the same position.
            var searchString = string.Format("@SysDataSP={0}@UserEntryID={1}@SessionID={2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}",
                SysDataSP,Utils.GetSessionValue(Sessions.UserEntryID),Utils.GetSessionValue(Sessions.SessionID),
                EntryID_1.HasValue==false ? "" : "@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true),
                EntryID_2.HasValue==false ? "" : "@EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true),
                VehicleClassFK_1.HasValue==false ? "" : "@VehicleClassFK_1=" + Utils.valNull(VehicleClassFK_1.ToString(),true),
                VehicleClassFK_2.HasValue==false ? "" : "@VehicleClassFK_2=" + Utils.valNull(VehicleClassFK_2.ToString(),true),
                HackneyFee_1.HasValue==false ? "" : "@HackneyFee_1=" + Utils.valNull(HackneyFee_1?.ToString(CultureInfo.InvariantCulture) ?? "",true),
                HackneyFee_2.HasValue==false ? "" : "@HackneyFee_2=" + Utils.valNull(HackneyFee_2?.ToString(CultureInfo.InvariantCulture) ?? "",true),
                CurrencyFK_1.HasValue==false ? "" : "@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(),true),
                CurrencyFK_2.HasValue==false ? "" : "@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(),true),
                FeeFrequencyFK_1.HasValue==false ? "" : "@FeeFrequencyFK_1=" + Utils.valNull(FeeFrequencyFK_1.ToString(),true),
                FeeFrequencyFK_2.HasValue==false ? "" : "@FeeFrequencyFK_2=" + Utils.valNull(FeeFrequencyFK_2.ToString(),true),
                StartDate_1.HasValue==false ? "" : "@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)),
                StartDate_2.HasValue==false ? "" : "@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)),
                ExpiryDate_1.HasValue==false ? "" : "@ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1)),
                ExpiryDate_2.HasValue==false ? "" : "@ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2)),
                PostingChartFK_1.HasValue==false ? "" : "@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(),true),
                PostingChartFK_2.HasValue==false ? "" : "@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(),true)
                );
            return searchString;
        }
        
    }
}
