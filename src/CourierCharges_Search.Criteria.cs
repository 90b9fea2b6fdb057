/*
 * Holds range criteria for searching courier charges and turns them into the text of a stored
 * procedure call. Each _1 property is a range start, and each matching _2 property is its end,
 * which GenericCompare checks against the start. Search begins with the procedure name held in
 * SysDataSP and adds the session's user entry ID and session ID as quoted positional arguments. It
 * then appends a named argument for each criterion that is not null. Bind excludes SysDataSP, so
 * posted form values cannot replace the procedure name; only code that sets the property can.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierCharges_Search
    {
        #region Constructor

        /// <summary>
        /// Parameterless so that MVC model binding can create the object from a posted search form
        /// before filling in its properties.
        /// </summary>
        public CourierCharges_Search() { }

        #endregion Constructor
        #region Start_fields

        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "FromFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FromFK_1 { get; set; }

        [Display(Name = "ToFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ToFK_1 { get; set; }

        [Display(Name = "PackageTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PackageTypeFK_1 { get; set; }

        [Display(Name = "PackageVolumeCm3")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PackageVolumeCm3_1 { get; set; }

        [Display(Name = "WeightRangeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WeightRangeFK_1 { get; set; }

        [Display(Name = "DateStopped")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]                    [DataType(DataType.Date)]        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// The 0.00 format shows two fraction digits in both display and edit mode, so 7.5 appears
        /// as 7.50.
        /// </summary>
        [Display(Name = "DeliveryFee")][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]                    [DataType(DataType.Currency)]        public decimal? DeliveryFee_1 { get; set; }

        [Display(Name = "CurrencyFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "Notes")][MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "CourierServiceTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierServiceTypeFK_1 { get; set; }

        [Display(Name = "CourierCustomerFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierCustomerFK_1 { get; set; }

        #endregion Start_fields

        #region End_fields

        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "FromFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FromFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FromFK_2 { get; set; }

        [Display(Name = "ToFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ToFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ToFK_2 { get; set; }

        [Display(Name = "PackageTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PackageTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PackageTypeFK_2 { get; set; }

        [Display(Name = "PackageVolumeCm3")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PackageVolumeCm3_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PackageVolumeCm3_2 { get; set; }

        [Display(Name = "WeightRangeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WeightRangeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WeightRangeFK_2 { get; set; }

        [Display(Name = "DateStopped")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]                [DataType(DataType.Date)]        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }

        [Display(Name = "DeliveryFee")][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]                [DataType(DataType.Currency)]        [GenericCompare(CompareToPropertyName = "DeliveryFee_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DeliveryFee_2 { get; set; }

        [Display(Name = "CurrencyFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// Has the same 250-character limit as Notes_1 but no GenericCompare attribute, so no
        /// ordering against the start text is checked.
        /// </summary>
        [Display(Name = "Notes")][MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "CourierServiceTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierServiceTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourierServiceTypeFK_2 { get; set; }

        [Display(Name = "CourierCustomerFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourierCustomerFK_2 { get; set; }

        #endregion End_fields

        #region Methods_and_Functions

        /// <summary>
        /// Procedure name that Search uses until the SysDataSP setter replaces it.
        /// </summary>
        private string sSysDataSP = "dbo.spd_CourierChargesUSD_List";

        /// <summary>
        /// Writing is public but reading is private, so callers can point Search at another
        /// procedure but cannot read the name back.
        /// </summary>
        public string SysDataSP { set { sSysDataSP = value; } private get { return sSysDataSP; } }

        /// <summary>
        /// Only builds the text and does not run it; the caller executes it. The output order is
        /// fixed: procedure name, user ID, session ID, then the criteria in field order, with each
        /// _To argument following its start.
        /// </summary>
        public string Search()
        {
            // For example, with only EntryID_1 = 5 and EntryID_2 = 9 set, the result is the
            // procedure name, the quoted user ID, a comma, the quoted session ID, then ", @EntryID
            // = " plus valNull("5", true) and ", @EntryID_To = " plus valNull("9", true). A
            // criterion that is null adds an empty string, so its argument is left out entirely.
            // Fees are formatted with InvariantCulture, so 12.5 is written as 12.5 and not with a
            // comma, whatever the thread's culture.
            return SysDataSP
                + " '" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "' ,'" + Utils.GetSessionValue(Sessions.SessionID)
                + "'" + (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_To = " + Utils.valNull(EntryID_2.ToString(), true))
                + (FromFK_1 == null ? "" : ", @FromFK = " + Utils.valNull(FromFK_1.ToString(), true))
                + (FromFK_2 == null ? "" : ", @FromFK_To = " + Utils.valNull(FromFK_2.ToString(), true))
                + (ToFK_1 == null ? "" : ", @ToFK = " + Utils.valNull(ToFK_1.ToString(), true))
                + (ToFK_2 == null ? "" : ", @ToFK_To = " + Utils.valNull(ToFK_2.ToString(), true))
                + (PackageTypeFK_1 == null ? "" : ", @PackageTypeFK = " + Utils.valNull(PackageTypeFK_1.ToString(), true))
                + (PackageTypeFK_2 == null ? "" : ", @PackageTypeFK_To = " + Utils.valNull(PackageTypeFK_2.ToString(), true))
                + (PackageVolumeCm3_1 == null ? "" : ", @PackageVolumeCm3 = " + Utils.valNull(PackageVolumeCm3_1.ToString(), true))
                + (PackageVolumeCm3_2 == null ? "" : ", @PackageVolumeCm3_To = " + Utils.valNull(PackageVolumeCm3_2.ToString(), true))
                + (WeightRangeFK_1 == null ? "" : ", @WeightRangeFK = " + Utils.valNull(WeightRangeFK_1.ToString(), true))
                + (WeightRangeFK_2 == null ? "" : ", @WeightRangeFK_To = " + Utils.valNull(WeightRangeFK_2.ToString(), true))
                + (DateStopped_1 == null ? "" : ", @DateStopped = " + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ", @DateStopped_To = " + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                + (DeliveryFee_1 == null ? "" : ", @DeliveryFee = " + Utils.valNull(DeliveryFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DeliveryFee_2 == null ? "" : ", @DeliveryFee_To = " + Utils.valNull(DeliveryFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ", @CurrencyFK = " + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_To = " + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (Notes_1 == null ? "" : ", @Notes = " + Utils.valNull(Notes_1, false))
                + (CourierServiceTypeFK_1 == null ? "" : ", @CourierServiceTypeFK = " + Utils.valNull(CourierServiceTypeFK_1.ToString(), true))
                + (CourierServiceTypeFK_2 == null ? "" : ", @CourierServiceTypeFK_To = " + Utils.valNull(CourierServiceTypeFK_2.ToString(), true))
                + (CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK = " + Utils.valNull(CourierCustomerFK_1.ToString(), true))
                + (CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_To = " + Utils.valNull(CourierCustomerFK_2.ToString(), true))
                ;
        }

        #endregion Methods_and_Functions
    }
}
