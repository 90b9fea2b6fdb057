/*
 * Holds a search form's range filters and turns them into a single text command via Search. Each
 * filter comes as a pair: the _1 property is the lower bound and the _2 property is the upper
 * bound. The attributes drive validation and display in the form. Search reads the private
 * SysDataSP value, two session values, and whichever bounds are set, and joins them in a fixed
 * order with pieces returned by B.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;

using ErpWeb.Services.MyCode;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot replace its default; only code that
    /// sets the property directly can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomsDutyRate_Search
    {
        string _SysDataSP = B(905334);
        /// <summary>
        /// The getter is private, so only Search reads this value; outside code can set it but not
        /// read it back.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// Search has no side effects and can be called any number of times; the result depends
        /// only on the current property values and session state.
        /// </summary>
        public string Search()
        {
            // A null bound adds an empty string, so only filters the user filled in appear, and a
            // range can be open on either side. Decimals use InvariantCulture, so 12.5 is written
            // as "12.5" even under a culture that uses a comma. Dates go through
            // Utils.ToDateString first.
            return B(5722) + SysDataSP + B(16373)
                        + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392)
                        + Utils.GetSessionValue(Sessions.SessionID, B(1525))
                        + (EntryID_1.HasValue ? B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")
                        + (!EntryID_2.HasValue ? "" : B(16700) + Utils.valNull(EntryID_2.ToString(), true))
                        + (!GoodsClassificationFK_1.HasValue ? "" : B(588672) + Utils.valNull(GoodsClassificationFK_1.ToString(), true))
                        + (!GoodsClassificationFK_2.HasValue ? "" : B(588731) + Utils.valNull(GoodsClassificationFK_2.ToString(), true))
                        + (!DutyRatePercent_1.HasValue ? "" : B(905377) + Utils.valNull(DutyRatePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (!DutyRatePercent_2.HasValue ? "" : B(905424) + Utils.valNull(DutyRatePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (!DutyRateStartDate_1.HasValue ? "" : B(905471) + Utils.valNull(Utils.ToDateString(DutyRateStartDate_1)))
                        + (!DutyRateStartDate_2.HasValue ? "" : B(905522) + Utils.valNull(Utils.ToDateString(DutyRateStartDate_2)))
                        + (!DutyRateEndDate_1.HasValue ? "" : B(905573) + Utils.valNull(Utils.ToDateString(DutyRateEndDate_1)))
                        + (!DutyRateEndDate_2.HasValue ? "" : B(905620) + Utils.valNull(Utils.ToDateString(DutyRateEndDate_2)));
        }

        /// <summary>
        /// The lower bound of the EntryID range; the pattern accepts digits only, so signs and
        /// separators are rejected.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        [Display(Name = "GoodsClassificationFK")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GoodsClassificationFK_1 { get; set; }

        /// <summary>
        /// Four fixed decimals, so 5 is shown as "5.0000", also while editing.
        /// </summary>
        [Display(Name = "DutyRatePercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Currency)]
        public decimal? DutyRatePercent_1 { get; set; }

        /// <summary>
        /// Shown as two-digit day, abbreviated month name and four-digit year, also while editing.
        /// </summary>
        [Display(Name = "DutyRateStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        public DateTime? DutyRateStartDate_1 { get; set; }

        [Display(Name = "DutyRateEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]

        public DateTime? DutyRateEndDate_1 { get; set; }

        /// <summary>
        /// The upper bound, set to compare against EntryID_1 with GreaterThanOrEqual, so equal
        /// bounds are allowed.
        /// </summary>
        [Display(Name = "EntryID")]

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "GoodsClassificationFK")]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GoodsClassificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? GoodsClassificationFK_2 { get; set; }

        /// <summary>
        /// Compared to DutyRatePercent_1 the same way, so a single value can be matched by entering
        /// it in both bounds.
        /// </summary>
        [Display(Name = "DutyRatePercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "DutyRatePercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? DutyRatePercent_2 { get; set; }

        [Display(Name = "DutyRateStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DutyRateStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? DutyRateStartDate_2 { get; set; }

        /// <summary>
        /// The upper bound of the end-date range, checked against DutyRateEndDate_1 like the other
        /// pairs.
        /// </summary>
        [Display(Name = "DutyRateEndDate")]

        [GenericCompare(CompareToPropertyName = "DutyRateEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DutyRateEndDate_2 { get; set; }

    }
}
