/*
 * Carries the criteria of a price-catalog search form and builds the text of the stored-procedure
 * call that runs the search. Every field comes as a _1 start and _2 end pair, bound from the
 * request. They are validated by digits-only patterns, lengths, and GenericCompare checks that an
 * end is not below its start. Search joins the SysDataSP prefix with Select and adds the session
 * user and session ids. It then appends one named parameter for each criterion that has a value,
 * in declaration order. Empty criteria add nothing, so a blank form sends only the two session
 * parameters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;




using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PriceCatalog_Search
    {

        /// <summary>
        /// Start of the EntryID range. Leaving it null drops the lower bound from the call.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// End of the range. When both are given, GenericCompare requires it to be greater than or
        /// equal to EntryID_1, so a range of 10 to 3 fails validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "MerchandiseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MerchandiseFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MerchandiseFK")]
        [GenericCompare(CompareToPropertyName = "MerchandiseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? MerchandiseFK_2 { get; set; }

        /// <summary>
        /// QuantityMin and QuantityMax are separate criteria, each with its own start and end.
        /// QuantityMin_1 and QuantityMin_2 bound the QuantityMin value only.
        /// </summary>
        [Display(Name = "QuantityMin")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuantityMin_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QuantityMin")]
        [GenericCompare(CompareToPropertyName = "QuantityMin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? QuantityMin_2 { get; set; }

        [Display(Name = "QuantityMax")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuantityMax_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QuantityMax")]
        [GenericCompare(CompareToPropertyName = "QuantityMax_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? QuantityMax_2 { get; set; }

        [Display(Name = "UnitsOfMeasureFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UnitsOfMeasureFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UnitsOfMeasureFK")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? UnitsOfMeasureFK_2 { get; set; }

        /// <summary>
        /// Decimal with no digits-only pattern, so fractions are accepted. It is shown with two
        /// decimals even while editing, so 7.5 appears as 7.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "PricePerUnitOfMeasure")]
        public decimal? PricePerUnitOfMeasure_1 { get; set; }

        [Display(Name = "PricePerUnitOfMeasure")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PricePerUnitOfMeasure_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? PricePerUnitOfMeasure_2 { get; set; }

        /// <summary>
        /// Date range start, shown as day, abbreviated month and four-digit year. Search converts
        /// it with Utils.ToDateString before passing it to valNull.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PriceValidFrom")]
        [DataType(DataType.Date)]
        public DateTime? PriceValidFrom_1 { get; set; }

        [Display(Name = "PriceValidFrom")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PriceValidFrom_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PriceValidFrom_2 { get; set; }

        [Display(Name = "PriceValidTo")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? PriceValidTo_1 { get; set; }

        [Display(Name = "PriceValidTo")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PriceValidTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? PriceValidTo_2 { get; set; }

        /// <summary>
        /// Text criterion limited to 800 characters, with no ordering check between the two Notes
        /// fields.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Prefix of the procedure name, not the whole name. Search appends Select, so the default
        /// calls SP_API_SFA1_12c_PriceCatalog_Select, and any value set here must form a valid name
        /// once Select is added. Request binding never sets it because of the class-level
        /// exclusion.
        /// </summary>
        public string SysDataSP { private get; set; } = "SP_API_SFA1_12c_PriceCatalog_";

        /// <summary>
        /// Returns the call text for the caller to run. It reads the current session through
        /// Utils.GetSessionValue on every call.
        /// </summary>
        public string Search()
        {
  
            // The session parameters here are @UserEntryIDFK and @SessionFK, and the session id
            // passes through Utils.SingleQuotesExceptNull. For example, with only CustomerFK_1 =
            // 12 and PriceValidTo_2 set, the exec line is followed by ",@CustomerFK_1=" with
            // valNull of "12" and ",@PriceValidTo_2=" with valNull of the date string. Numbers and
            // dates call valNull with one argument, while Notes_1 passes false.
            string S = $@"exec {SysDataSP}Select @UserEntryIDFK={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
            + (EntryID_1 != null ? "," + "@EntryID_1=" + Utils.valNull(EntryID_1.ToString()) : "")
            + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString()))
            + (CustomerFK_1 == null ? "" : ",@CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString()))
            + (CustomerFK_2 == null ? "" : ",@CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString()))
            + (MerchandiseFK_1 == null ? "" : ",@MerchandiseFK_1=" + Utils.valNull(MerchandiseFK_1.ToString()))
            + (MerchandiseFK_2 == null ? "" : ",@MerchandiseFK_2=" + Utils.valNull(MerchandiseFK_2.ToString()))
            + (QuantityMin_1 == null ? "" : ",@QuantityMin_1=" + Utils.valNull(QuantityMin_1.ToString()))
            + (QuantityMin_2 == null ? "" : ",@QuantityMin_2=" + Utils.valNull(QuantityMin_2.ToString()))
            + (QuantityMax_1 == null ? "" : ",@QuantityMax_1=" + Utils.valNull(QuantityMax_1.ToString()))
            + (QuantityMax_2 == null ? "" : ",@QuantityMax_2=" + Utils.valNull(QuantityMax_2.ToString()))
            + (UnitsOfMeasureFK_1 == null ? "" : ",@UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString()))
            + (UnitsOfMeasureFK_2 == null ? "" : ",@UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString()))
            + (PricePerUnitOfMeasure_1 == null ? "" : ",@PricePerUnitOfMeasure_1=" + Utils.valNull(PricePerUnitOfMeasure_1.ToString()))
            + (PricePerUnitOfMeasure_2 == null ? "" : ",@PricePerUnitOfMeasure_2=" + Utils.valNull(PricePerUnitOfMeasure_2.ToString()))
            + (PriceValidFrom_1 == null ? "" : ",@PriceValidFrom_1=" + Utils.valNull(Utils.ToDateString(PriceValidFrom_1)))
            + (PriceValidFrom_2 == null ? "" : ",@PriceValidFrom_2=" + Utils.valNull(Utils.ToDateString(PriceValidFrom_2)))
            + (PriceValidTo_1 == null ? "" : ",@PriceValidTo_1=" + Utils.valNull(Utils.ToDateString(PriceValidTo_1)))
            + (PriceValidTo_2 == null ? "" : ",@PriceValidTo_2=" + Utils.valNull(Utils.ToDateString(PriceValidTo_2)))
            + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1,false))
            ;
            return S;
        }
    }
}
