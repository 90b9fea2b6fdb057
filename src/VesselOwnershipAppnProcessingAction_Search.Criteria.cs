/*
 * Holds advanced-search criteria for vessel ownership application processing actions and renders
 * them as text made of a procedure name, the session's user and session IDs, and a run of AND
 * conditions. Number fields come in _1/_2 pairs, and validation requires digits and an upper end
 * at or above its lower end. Search turns a filled _1 into a >= condition and a filled _2 into a
 * <= condition, so either bound can be used alone. Conditions name their columns through the table
 * aliases A, B and C. SysDataSP is excluded from model binding.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Mvc;
    
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselOwnershipAppnProcessingAction_Search
    {
        //Search additional fields

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Upper bound for EntryID; GenericCompare fails validation when it is below EntryID_1, for
        /// example 5 against 9.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Lower bound for ProcessingActionFK; the pattern allows digits only.
        /// </summary>
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2 { get; set; }

        /// <summary>
        /// Lower bound for ParentFK, compared against alias B in Search.
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }

        /// <summary>
        /// Lower bound for ActionBy, compared against alias C in Search.
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }

        /// <summary>
        /// Validation rejects text longer than 500 characters.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        /// <summary>
        /// Lower bound for ExpectedDuration, compared as a plain number with no regard to
        /// DurationUnit.
        /// </summary>
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get; set; }

        /// <summary>
        /// Validation rejects text longer than 10 characters.
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        /// <summary>
        /// Three states: null leaves IsRequired out of the conditions, while true or false adds an
        /// equality test.
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }


        /// <summary>
        /// Gets or sets the SQL statement to fetch on Advanced Search
        /// </summary>
        public string SysDataSP { private get; set; } = "DBA.GetVesselOwnershipAppnProcessingAction_AdvSearch";

        /// <summary>
        /// Returns the additional search clauses for WHERE statement to be applied
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // Starts the text with the procedure name and the two session values; GetSessionValue
            // is given "NULL" as its fallback for each.
            var Str = SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"));

            // Bounds are inclusive. For example, EntryID_1 = 10 and EntryID_2 = 20 add a >= 10
            // test and a <= 20 test on A.[EntryID], each value passed through valNull, so rows 10
            // through 20 match.
            Str += (EntryID_1.HasValue ? " AND A.[EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true) : "");
            Str += (EntryID_2.HasValue ? " AND A.[EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true) : "");
 

            // ProcessingActionFK is tested on alias A, like EntryID.
            Str += (ProcessingActionFK_1.HasValue ? " AND A.[ProcessingActionFK] >= " + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "");
            Str += (ProcessingActionFK_2.HasValue ? " AND A.[ProcessingActionFK] <= " + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "");
 

            // ParentFK bounds test alias B rather than A.
            Str += (ParentFK_1.HasValue ? " AND B.[ParentFK] >= " + Utils.valNull(ParentFK_1.ToString(), true) : "");
            Str += (ParentFK_2.HasValue ? " AND B.[ParentFK] <= " + Utils.valNull(ParentFK_2.ToString(), true) : "");
 

            // ActionBy bounds test alias C.
            Str += (ActionBy_1.HasValue ? " AND C.[ActionBy] >= " + Utils.valNull(ActionBy_1.ToString(), true) : "");
            Str += (ActionBy_2.HasValue ? " AND C.[ActionBy] <= " + Utils.valNull(ActionBy_2.ToString(), true) : "");
 
            Str += (ActionRequired_1 != null ? " AND " + Utils.valNull(ActionRequired_1, false) : "");
 

            // Same inclusive pair pattern as EntryID, on A.[ExpectedDuration].
            Str += (ExpectedDuration_1.HasValue ? " AND A.[ExpectedDuration] >= " + Utils.valNull(ExpectedDuration_1.ToString(), true) : "");
            Str += (ExpectedDuration_2.HasValue ? " AND A.[ExpectedDuration] <= " + Utils.valNull(ExpectedDuration_2.ToString(), true) : "");
 

            Str += (DurationUnit_1.HasValue ? " AND A.[DurationUnit] >= " + Utils.valNull(DurationUnit_1.ToString(), true) : "");
            Str += (DurationUnit_2.HasValue ? " AND A.[DurationUnit] <= " + Utils.valNull(DurationUnit_2.ToString(), true) : "");
 
            Str += (SortOrder_1 != null ? " AND " + Utils.valNull(SortOrder_1, false) : "");

            // Equality, not a range: the bool's text form, True or False, is passed through
            // valNull.
            Str += (IsRequired_1.HasValue ? " AND A.[IsRequired] = " + Utils.valNull(IsRequired_1.ToString(), true) : "");
 

            // Conditions follow the fixed order of the statements above, whatever order the fields
            // were set in.
            return Str;
        }
    }
}
