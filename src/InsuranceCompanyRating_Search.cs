/*
 * Holds optional numeric start and end filters for insurance company rating records, checked by
 * MVC data annotations, and turns them into the text of a stored-procedure call. An instance is
 * filled from the request and validated so that each end value is at least its start value. Search
 * is then called to build the exec string. The procedure name comes from SysDataSP, which request
 * binding cannot set and which only code inside the class can read.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because SysDataSP is excluded from binding, a request field of that name cannot replace the
    /// procedure named in the exec text; only code that sets the property directly can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceCompanyRating_Search
    {
        /// <summary>
        /// Each _1 property is the start of a range filter and the matching _2 property below is
        /// its end; a null value means that bound is not applied, and Search leaves it out of the
        /// generated text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InsuranceCompanyFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceCompanyFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InsurancePlanFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsurancePlanFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InsuranceRatingItemFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceRatingItemFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RatedBy")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RatedBy_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Rating")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Rating_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual, so a
        /// start of 10 with an end of 5 fails validation with the given message, while 10 and 10
        /// pass; the same rule is repeated for each _2 property below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InsuranceCompanyFK")]
		[GenericCompare(CompareToPropertyName = "InsuranceCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceCompanyFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InsurancePlanFK")]
		[GenericCompare(CompareToPropertyName = "InsurancePlanFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsurancePlanFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InsuranceRatingItemFK")]
		[GenericCompare(CompareToPropertyName = "InsuranceRatingItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceRatingItemFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RatedBy")]
		[GenericCompare(CompareToPropertyName = "RatedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RatedBy_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Rating")]
		[GenericCompare(CompareToPropertyName = "Rating_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Rating_2 { get; set; }
        /// <summary>
        /// The setter is public but the getter is private, so callers can choose the procedure yet
        /// only Search reads it; if nothing sets it, the value stays InsurerQuoteDataGet.
        /// </summary>
        public string SysDataSP { private get; set; } = ("InsurerQuoteDataGet");

        /// <summary>
        /// Only returns the command text and runs nothing itself; call it after validation so the
        /// range checks have already been applied to the values it uses.
        /// </summary>
        public string Search()
        {
            // Starts with a fixed P=0 and the current session's user and session IDs from
            // MyCode.Utils.GetSessionValue, then appends one comma-prefixed name=value pair for
            // each non-null filter, in the order of this expression, with each value passed
            // through valNull with isNumeric set. For example, with only Rating_1 = 3 set, the
            // text ends with ",Rating=" followed by valNull's result for "3"; with no filters set,
            // it ends right after the SessionID value.
            return "exec " + SysDataSP + " P=0,UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
						   + (EntryID_1 != null ? ",EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "")
						+ (EntryID_2 != null ? ",EntryID_1=" + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "")
						   + (InsuranceCompanyFK_1 != null ? ",InsuranceCompanyFK=" + MyCode.Utils.valNull(InsuranceCompanyFK_1.ToString(), isNumeric: true) : "")
						+ (InsuranceCompanyFK_2 != null ? ",InsuranceCompanyFK=" + MyCode.Utils.valNull(InsuranceCompanyFK_2.ToString(), isNumeric: true) : "")
						   + (InsurancePlanFK_1 != null ? ",InsurancePlanFK=" + MyCode.Utils.valNull(InsurancePlanFK_1.ToString(), isNumeric: true) : "")
						+ (InsurancePlanFK_2 != null ? ",InsurancePlanFK=" + MyCode.Utils.valNull(InsurancePlanFK_2.ToString(), isNumeric: true) : "")
						   + (InsuranceRatingItemFK_1 != null ? ",InsuranceRatingItemFK=" + MyCode.Utils.valNull(InsuranceRatingItemFK_1.ToString(), isNumeric: true) : "")
						+ (InsuranceRatingItemFK_2 != null ? ",InsuranceRatingItemFK=" + MyCode.Utils.valNull(InsuranceRatingItemFK_2.ToString(), isNumeric: true) : "")
						   + (RatedBy_1 != null ? ",RatedBy=" + MyCode.Utils.valNull(RatedBy_1.ToString(), isNumeric: true) : "")
						+ (RatedBy_2 != null ? ",RatedBy=" + MyCode.Utils.valNull(RatedBy_2.ToString(), isNumeric: true) : "")
						   + (Rating_1 != null ? ",Rating=" + MyCode.Utils.valNull(Rating_1.ToString(), isNumeric: true) : "")
						+ (Rating_2 != null ? ",Rating=" + MyCode.Utils.valNull(Rating_2.ToString(), isNumeric: true) : "")
						;
        }
    }
}
