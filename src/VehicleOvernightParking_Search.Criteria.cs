/*
 * Holds start and end filters for searching overnight parking entries and renders them as an exec
 * statement with named arguments. Auto-properties receive the bound form values, and data
 * annotations validate them. Search then reads them together with the session user and session ID.
 * The class-level Bind attribute keeps model binding from writing SysDataSP, so a posted form
 * cannot change which procedure the text names; only code can set it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class VehicleOvernightParking_Search
    {
        // START SEARCH CRITERIA

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// VehicleClassFK_1 starts the vehicle class range. The digits-only pattern rejects a
        /// negative such as -3, as it does for the other key filters.
        /// </summary>
        [Display(Name = "VehicleClassFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleClassFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get; set; }
        /// <summary>
        /// The fee is formatted with two decimals, so 7.5 shows as 7.50 in both display and edit
        /// mode.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "ParkingFee")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]

        public decimal? ParkingFee_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FeeFrequencyFK")]
        public int? FeeFrequencyFK_1 { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "EffectiveDate")]
        [DataType(DataType.Date)]
        public DateTime? EffectiveDate_1 { get; set; }
        /// <summary>
        /// Each _2 property below pairs with its _1 through GenericCompare, which reports the shown
        /// message when, for example, EntryID_2 is 4 and EntryID_1 is 9.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleClassFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "VehicleClassFK")]
        public int? VehicleClassFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_2 { get; set; }
        [DataType(DataType.Currency)]
        [Display(Name = "ParkingFee")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "ParkingFee_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ParkingFee_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FeeFrequencyFK")]
        public int? FeeFrequencyFK_2 { get; set; }
        /// <summary>
        /// For the date range, an EffectiveDate_2 earlier than EffectiveDate_1 fails validation
        /// with the same message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EffectiveDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EffectiveDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? EffectiveDate_2 { get; set; }

        // END SEARCH CRITERIA

        private string sysDataSP = "apVehicleOvernightParkingSelect";
        /// <summary>
        /// The name is writable from outside but readable only here, so code can swap the
        /// procedure, while the class attribute keeps the form binder from setting it.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Returns the exec text only; executing it and reading the rows is left to the caller.
        /// </summary>
        public string Search()
        {
            // Every argument is named: @p1 for the user entry ID, @p2 for the quoted session ID,
            // then @Name_1 and @Name_2. The order here therefore need not follow the procedure's
            // declaration, but each name must exist on it. Null int? filters become empty text via
            // ToString(), and fees are written with InvariantCulture so that 7.5 keeps its dot.
            var res = "exec " + SysDataSP + " " +
                "@p1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @p2=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +

                  ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + ""

                  + ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + ""
                  + ", @VehicleClassFK_1=" + Utils.valNull(VehicleClassFK_1.ToString(), true) + ""

                  + ", @VehicleClassFK_2=" + Utils.valNull(VehicleClassFK_2.ToString(), true) + ""
                  + ", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true) + ""

                  + ", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true) + ""
                  + ", @ParkingFee_1=" + Utils.valNull(ParkingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ""

                  + ", @ParkingFee_2=" + Utils.valNull(ParkingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ""
                  + ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) + ""

                  + ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) + ""
                  + ", @FeeFrequencyFK_1=" + Utils.valNull(FeeFrequencyFK_1.ToString(), true) + ""

                  + ", @FeeFrequencyFK_2=" + Utils.valNull(FeeFrequencyFK_2.ToString(), true) + ""
                  + ", @EffectiveDate_1=" + Utils.valNull(Utils.ToDateString(EffectiveDate_1)) + ""

                  + ", @EffectiveDate_2=" + Utils.valNull(Utils.ToDateString(EffectiveDate_2))
                  + "";

            return res;
        }
    }
}
