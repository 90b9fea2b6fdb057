/*
 * Holds a search form's filter values as optional lower and upper bounds over the columns of a
 * vehicle plate assignment, and validates them. Search then turns them into one string. That
 * string has a fixed text part, the procedure name, two session values, and one fragment for each
 * bound that has a value. The procedure name comes from the constructor or from code that assigns
 * SysDataSP, but never from the request. Data annotations check each bound's format, and each
 * upper bound must not be below its lower bound.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Model binding in ASP.NET MVC skips SysDataSP, so a posted form field with that name cannot
    /// replace the name that goes into Search's output.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehiclePlateAssigned_Search
    {
        /// <summary>
        /// The fields ending in 1 hold the lower end of each range filter. A null field means that
        /// filter is left out of Search's output entirely.
        /// </summary>
        private System.Nullable<int> entryId1;

        private System.Nullable<int> vehiclePlateNumberFk1;

        private System.Nullable<int> vehicleFk1;

        private System.Nullable<DateTime> dateAssigned1;

        private System.Nullable<DateTime> dateRevoked1;

        private System.Nullable<int> billDetailsFk1;

        private System.Nullable<int> vehiclePlateNumberAppnFk1;

        /// <summary>
        /// The fields ending in 2 hold the upper end of each range. Their properties are checked
        /// against the matching lower-bound properties by GenericCompare.
        /// </summary>
        private System.Nullable<int> entryId2;

        private System.Nullable<int> vehiclePlateNumberFk2;

        private System.Nullable<int> vehicleFk2;

        private System.Nullable<DateTime> dateAssigned2;

        private System.Nullable<DateTime> dateRevoked2;

        private System.Nullable<int> billDetailsFk2;

        private System.Nullable<int> vehiclePlateNumberAppnFk2;

        /// <summary>
        /// Holds the name that Search places right after its fixed prefix. It starts as the
        /// constructor's default.
        /// </summary>
        private string sysDataSp;

        /// <summary>
        /// Writes the default to the field directly, so the default does not go through the
        /// SysDataSP setter's character check.
        /// </summary>
        public VehiclePlateAssigned_Search()
        {
            this.sysDataSp = global::A.OTWB.B(892505);
        }

        /// <summary>
        /// RegularExpressionAttribute checks the value's invariant string form, so a negative
        /// number such as -4 fails on its minus sign, while 0 and 42 pass. A null value is not
        /// checked.
        /// </summary>
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_1
        {
            get => this.entryId1;
            set => this.entryId1 = value;
        }

        [Display(Name = "VehiclePlateNumberFK")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> VehiclePlateNumberFK_1
        {
            get => this.vehiclePlateNumberFk1;
            set => this.vehiclePlateNumberFk1 = value;
        }

        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleFK")]
        public System.Nullable<int> VehicleFK_1
        {
            get => this.vehicleFk1;
            set => this.vehicleFk1 = value;
        }

        /// <summary>
        /// Dates show as a two-digit day, an abbreviated month name and a four-digit year. The same
        /// format is used in edit inputs because ApplyFormatInEditMode is true.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateAssigned")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public System.Nullable<DateTime> DateAssigned_1
        {
            get => this.dateAssigned1;
            set => this.dateAssigned1 = value;
        }

        [DataType(DataType.Date)]
        [Display(Name = "DateRevoked")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public System.Nullable<DateTime> DateRevoked_1
        {
            get => this.dateRevoked1;
            set => this.dateRevoked1 = value;
        }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> BillDetailsFK_1
        {
            get => this.billDetailsFk1;
            set => this.billDetailsFk1 = value;
        }

        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehiclePlateNumberAppnFK")]
        public System.Nullable<int> VehiclePlateNumberAppnFK_1
        {
            get => this.vehiclePlateNumberAppnFk1;
            set => this.vehiclePlateNumberAppnFk1 = value;
        }

        /// <summary>
        /// Makes this upper bound at least EntryID_1. For example, EntryID_1 = 5 with EntryID_2 = 3
        /// fails with the end-value message, while 5 and 5 passes. The same rule is repeated for
        /// every property ending in 2 below.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Nullable<int> EntryID_2
        {
            get => this.entryId2;
            set => this.entryId2 = value;
        }

        [GenericCompare(CompareToPropertyName = "VehiclePlateNumberFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehiclePlateNumberFK")]
        public System.Nullable<int> VehiclePlateNumberFK_2
        {
            get => this.vehiclePlateNumberFk2;
            set => this.vehiclePlateNumberFk2 = value;
        }

        [GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleFK")]
        public System.Nullable<int> VehicleFK_2
        {
            get => this.vehicleFk2;
            set => this.vehicleFk2 = value;
        }

        /// <summary>
        /// For dates the comparison is on the full DateTime values, so an end date equal to the
        /// start date passes.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateAssigned")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateAssigned_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<DateTime> DateAssigned_2
        {
            get => this.dateAssigned2;
            set => this.dateAssigned2 = value;
        }

        [DataType(DataType.Date)]
        [Display(Name = "DateRevoked")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateRevoked_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<DateTime> DateRevoked_2
        {
            get => this.dateRevoked2;
            set => this.dateRevoked2 = value;
        }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> BillDetailsFK_2
        {
            get => this.billDetailsFk2;
            set => this.billDetailsFk2 = value;
        }

        [GenericCompare(CompareToPropertyName = "VehiclePlateNumberAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehiclePlateNumberAppnFK")]
        public System.Nullable<int> VehiclePlateNumberAppnFK_2
        {
            get => this.vehiclePlateNumberAppnFk2;
            set => this.vehiclePlateNumberAppnFk2 = value;
        }

        /// <summary>
        /// Only this class can read the name, through the private getter, and only Search uses it.
        /// Other code can set it, but only subject to the check below.
        /// </summary>
        public string SysDataSP
        {
            private get => this.sysDataSp;
            set
            {
                // Null is let through without a check. Any other value must be one or more
                // letters, digits, underscores, dots or square brackets. A dotted, bracketed name
                // like [dbo].[x] passes, while a space, quote or semicolon raises
                // ArgumentException and leaves the field unchanged.
                if (value != null && !Regex.IsMatch(value, "^[A-Za-z0-9_.\\[\\]]+$"))
                {
                    throw new ArgumentException("Invalid procedure name.", nameof(value));
                }

                this.sysDataSp = value;
            }
        }

        /// <summary>
        /// Returns the combined string and changes no state. It reads SysDataSP, the current
        /// session's user entry ID and session ID, and all fourteen bounds.
        /// </summary>
        public string Search()
        {
            // The parts are joined in a fixed order: prefix, procedure name, user entry ID,
            // session ID, then for each filter its lower and then its upper bound. Both session
            // values are read through GetSessionValue with the same second argument. A bound
            // without a value adds an empty string. A bound with a value adds its own fixed
            // fragment followed by valNull of the value. Integer bounds are passed as ToString
            // text with true as the second argument. Date bounds go through ToDateString first and
            // are passed without that flag. For example, with only VehicleFK_1 = 7 set, the only
            // filter part added is the VehicleFK_1 fragment followed by valNull("7", true).
            return string.Concat(global::A.OTWB.B(5722), this.SysDataSP, global::A.OTWB.B(16373), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)), global::A.OTWB.B(16392), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)), !this.EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true), !this.EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true), this.VehiclePlateNumberFK_1.HasValue ? global::A.OTWB.B(892558) + ErpWeb.Services.MyCode.Utils.valNull(this.VehiclePlateNumberFK_1.ToString(), true) : "", !this.VehiclePlateNumberFK_2.HasValue ? "" : global::A.OTWB.B(892615) + ErpWeb.Services.MyCode.Utils.valNull(this.VehiclePlateNumberFK_2.ToString(), true), !this.VehicleFK_1.HasValue ? "" : global::A.OTWB.B(210733) + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleFK_1.ToString(), true), !this.VehicleFK_2.HasValue ? "" : global::A.OTWB.B(210768) + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleFK_2.ToString(), true), !this.DateAssigned_1.HasValue ? "" : global::A.OTWB.B(564144) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateAssigned_1)), !this.DateAssigned_2.HasValue ? "" : global::A.OTWB.B(564185) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateAssigned_2)), !this.DateRevoked_1.HasValue ? "" : global::A.OTWB.B(480752) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRevoked_1)), !this.DateRevoked_2.HasValue ? "" : global::A.OTWB.B(480791) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateRevoked_2)), !this.BillDetailsFK_1.HasValue ? "" : global::A.OTWB.B(229645) + ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), true), !this.BillDetailsFK_2.HasValue ? "" : global::A.OTWB.B(229688) + ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), true), !this.VehiclePlateNumberAppnFK_1.HasValue ? "" : global::A.OTWB.B(892672) + ErpWeb.Services.MyCode.Utils.valNull(this.VehiclePlateNumberAppnFK_1.ToString(), true), !this.VehiclePlateNumberAppnFK_2.HasValue ? "" : global::A.OTWB.B(892737) + ErpWeb.Services.MyCode.Utils.valNull(this.VehiclePlateNumberAppnFK_2.ToString(), true));
        }
    }
}
