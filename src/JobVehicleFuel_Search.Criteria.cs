/*
 * Holds the filter values of a fuel-entry search form and turns them into the text of one EXEC
 * statement. Each numeric or date criterion has a start (_1) and an end (_2) property. Validation
 * attributes reject non-digit input, and each end property is compared with its start. Search
 * reads the private SysDataSP getter to put a database name in front of the procedure, adds the
 * current user and session from session state, then appends a named parameter for each criterion
 * that holds a value. Because MVC binding excludes SysDataSP, it gets its value from the field
 * initializer or from code that sets it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobVehicleFuel_Search
    {
        /// <summary>
        /// Starts from AA.DataLibrary. Search inserts this value verbatim before
        /// ".dbo.JobVehicleFuel_List", so it becomes the database part of the three-part procedure
        /// name.
        /// </summary>
        private string _SysDataSP = AA.DataLibrary;
        public JobVehicleFuel_Search() { } //Parameterless constructor is required for Session serialization.

        /// <summary>
        /// RegularExpressionAttribute turns the value into current-culture text before matching. An
        /// entry of -5 becomes "-5" and fails on the minus sign with this message, while a null
        /// value from an empty box passes. The other int? criteria carry the same attribute and
        /// follow the same rule.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JobFK_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "Mileage")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Mileage_1 { get; set; }

        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity_1 { get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1 { get; set; }

        /// <summary>
        /// No digit pattern applies to Amount, so negative and fractional values are accepted. The
        /// format shows two decimals even while editing: 12.5 is displayed as 12.50.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year. Search does not
        /// send this display form; it sends the text that ToDateString produces.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// MaxLength(50) fails for a non-null value longer than 50 characters but accepts null. A
        /// null value is also what makes Search leave the parameter out.
        /// </summary>
        [Display(Name = "Reference")]
        [MaxLength(50)]
        public string Reference_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        //Numeric and Date searches always have a second property.
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "JobFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JobFK_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "Mileage")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Mileage_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Mileage_2 { get; set; }

        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Quantity_2 { get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UnitsOfMeasureFK_2 { get; set; }

        /// <summary>
        /// The attribute compares this property with Amount_1 using GreaterThanOrEqual. Under that
        /// operator, an end of 10.00 below a start of 20.00 is the case its message reports, while
        /// equal start and end values satisfy it.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "TransDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "Reference")]
        [MaxLength(50)]

        public string Reference_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        [Display(Name = "CostAllocation")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2 { get; set; }

        [Display(Name = "ItemCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2 { get; set; }

        /// <summary>
        /// Only Search can read this value, because the getter is private. The Bind exclusion on
        /// the class stops a posted form field named SysDataSP from setting it during model
        /// binding.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            string _Returns = "";
            _Returns += "EXEC " + SysDataSP + ".dbo.JobVehicleFuel_List";
            // The user entry value is concatenated as GetSessionValue returns it. The session ID
            // on the next line goes through SingleQuotesExceptNull first.
            _Returns += " @UserEntryFK = " + Utils.GetSessionValue(Sessions.UserEntryID);
            _Returns += " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));

            // Each numeric criterion is turned into text with ToString and passed to valNull with
            // true. A null property adds nothing, so that parameter is absent from the call text.
            // Every argument is named, so the order of the pairs does not bind them to positions.
            _Returns += EntryID_1 != null ? " ,@EntryID1 = " + Utils.valNull(EntryID_1.ToString(), true) : "";
            _Returns += EntryID_2 != null ? " ,@EntryID2 = " + Utils.valNull(EntryID_2.ToString(), true) : "";
            _Returns += JobFK_1 != null ? " ,@JobFK1 = " + Utils.valNull(JobFK_1.ToString(), true) : "";
            _Returns += JobFK_2 != null ? " ,@JobFK2 = " + Utils.valNull(JobFK_2.ToString(), true) : "";
            _Returns += VehicleFK_1 != null ? " ,@VehicleFK1 = " + Utils.valNull(VehicleFK_1.ToString(), true) : "";
            _Returns += VehicleFK_2 != null ? " ,@VehicleFK2 = " + Utils.valNull(VehicleFK_2.ToString(), true) : "";
            _Returns += Mileage_1 != null ? " ,@Mileage1 = " + Utils.valNull(Mileage_1.ToString(), true) : "";
            _Returns += Mileage_2 != null ? " ,@Mileage2 = " + Utils.valNull(Mileage_2.ToString(), true) : "";
            _Returns += Quantity_1 != null ? " ,@Quantity1 = " + Utils.valNull(Quantity_1.ToString(), true) : "";
            _Returns += Quantity_2 != null ? " ,@Quantity2 = " + Utils.valNull(Quantity_2.ToString(), true) : "";
            _Returns += UnitsOfMeasureFK_1 != null ? " ,@UnitsOfMeasureFK1 = " + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "";
            _Returns += UnitsOfMeasureFK_2 != null ? " ,@UnitsOfMeasureFK2 = " + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "";
            // The invariant culture keeps the decimal separator a dot. For example, 1234.5 becomes
            // "1234.5" even under a thread culture that would write "1234,5".
            _Returns += Amount_1 != null ? " ,@Amount1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            _Returns += Amount_2 != null ? " ,@Amount2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            _Returns += CurrencyFK_1 != null ? " ,@CurrencyFK1 = " + Utils.valNull(CurrencyFK_1.ToString(), true) : "";
            _Returns += CurrencyFK_2 != null ? " ,@CurrencyFK2 = " + Utils.valNull(CurrencyFK_2.ToString(), true) : "";
            // Dates go through ToDateString and then valNull without the true flag that the
            // numeric criteria pass.
            _Returns += TransDate_1 != null ? " ,@TransDate1 = " + Utils.valNull(TransDate_1.ToDateString()) : "";
            _Returns += TransDate_2 != null ? " ,@TransDate2 = " + Utils.valNull(TransDate_2.ToDateString()) : "";
            // Text criteria are checked against null, not against emptiness. An empty string that
            // reaches this property is still sent as a parameter.
            _Returns += Reference_1 != null ? " ,@Reference1 = " + Utils.valNull(Reference_1) : "";
            _Returns += Notes_1 != null ? " ,@Notes1 = " + Utils.valNull(Notes_1) : "";
            // CostAllocation and ItemCount follow the same pattern as the earlier ranges: each
            // bound is emitted independently, so a search with only an upper bound sends only the
            // "2" parameter.
            _Returns += CostAllocation_1 != null ? " ,@CostAllocation1 = " + Utils.valNull(CostAllocation_1.ToString(), true) : "";
            _Returns += CostAllocation_2 != null ? " ,@CostAllocation2 = " + Utils.valNull(CostAllocation_2.ToString(), true) : "";
            _Returns += ItemCount_1 != null ? " ,@ItemCount1 = " + Utils.valNull(ItemCount_1.ToString(), true) : "";
            _Returns += ItemCount_2 != null ? " ,@ItemCount2 = " + Utils.valNull(ItemCount_2.ToString(), true) : "";

            // The method only returns text; running it against a database is up to the caller.
            return _Returns;
        }

    }
}
