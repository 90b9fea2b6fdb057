/*
 * Holds range criteria for searching search warrant processing entries and turns them into the
 * text of a stored procedure call. Each searchable field has a _1 lower bound and a _2 upper
 * bound. Data annotations check that numeric bounds are digits only and that each upper bound is
 * at least its lower bound. Search() starts from the procedure name, the session user and the
 * session ID, then appends a named parameter for each non-null criterion, and returns the string
 * for the caller to execute.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means posted form values cannot replace the
    /// procedure name; only code can change it through the public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SearchWarrantProcessing_Search
    {
        /// <summary>
        /// Because the getter is private, only Search reads this value, and the default procedure
        /// name is used unless code assigns another.
        /// </summary>
        public string SysDataSP { private get; set; } = "Sys_SearchWarrantProcessing_Search";    //this instruct the search to use this SP name instead of the usual SysData

        /// <summary>
        /// The pattern is tested against the value's string form, so null passes and a negative
        /// number such as -3 fails because of the minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SearchWarrantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SearchWarrantFK_1 { get; set; }

        [Display(Name = "SearchWarrantProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SearchWarrantProcessingActionFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Dates are shown as day, abbreviated month name and four-digit year, and the same format
        /// is used in edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1 { get; set; }

        /// <summary>
        /// A Notes value longer than 150 characters fails validation.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each _2 property is paired with its _1 property by CompareToPropertyName and carries the
        /// GreaterThanOrEqual operator, so together they form an inclusive range bound such as
        /// EntryID_1 = 5 and EntryID_2 = 9.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SearchWarrantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SearchWarrantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SearchWarrantFK_2 { get; set; }

        [Display(Name = "SearchWarrantProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SearchWarrantProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SearchWarrantProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Returns a string output of the code to be used in SP
        /// </summary>
        public string Search()
        {
            // Every optional clause begins with its own ", " and yields "" when its criterion is
            // null, so the statement stays well formed whichever fields are filled. For example,
            // with only EntryID_1 = 5 set, the result is "exec Sys_SearchWarrantProcessing_Search
            // @UserEntryID = <user>, @SessionID = <session>, @EntryID_1 = " followed by what
            // valNull returns for "5". Numeric values are passed to valNull with true and Notes_1
            // with false. Dates are first turned into text by Utils.ToDateString and then passed
            // to valNull without a flag.
            string output =
/*01*/     "exec " + SysDataSP
/*02*/    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, DefaultValues.Int)
/*03*/    + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, DefaultValues.Int)
/*04*/    + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
/*05*/    + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
/*06*/    + (SearchWarrantFK_1 == null ? "" : ", @SearchWarrantFK_1 = " + Utils.valNull(SearchWarrantFK_1.ToString(), true))
/*07*/    + (SearchWarrantFK_2 == null ? "" : ", @SearchWarrantFK_2 = " + Utils.valNull(SearchWarrantFK_2.ToString(), true))
/*08*/    + (SearchWarrantProcessingActionFK_1 == null ? "" : ", @SearchWarrantProcessingActionFK_1 = " + Utils.valNull(SearchWarrantProcessingActionFK_1.ToString(), true))
/*09*/    + (SearchWarrantProcessingActionFK_2 == null ? "" : ", @SearchWarrantProcessingActionFK_2 = " + Utils.valNull(SearchWarrantProcessingActionFK_2.ToString(), true))
/*10*/    + (ActionBy_1 == null ? "" : ", @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true))
/*11*/    + (ActionBy_2 == null ? "" : ", @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true))
/*12*/    + (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
/*13*/    + (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
/*14*/    + (DateCompleted_1 == null ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
/*15*/    + (DateCompleted_2 == null ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
/*16*/    + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
/*99*/;
            return output;
        }

    }

}
