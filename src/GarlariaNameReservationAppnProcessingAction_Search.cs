/*
 * Search filter model whose numbered property pairs hold the start and end of optional ranges for
 * each field, and whose Search method turns the filled-in values into a single EXEC statement
 * text. Validation attributes check that range ends are digit-only and not below their start, and
 * that text fields stay within their maximum length. Search then reads the user and session
 * identifiers from session state and adds one named parameter for each filter value that has been
 * set.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
//Class: GarlariaNameReservationAppnProcessingAction_Search
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted request data cannot change the procedure name
    /// that Search puts after EXEC; it keeps its initializer unless code sets it directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GarlariaNameReservationAppnProcessingAction_Search
    {
        /// <summary>
        /// Suffix _1 marks the start of a range filter and suffix _2 its end; null on either side
        /// means that bound is left out of the command.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The digit-only pattern has no sign, so a negative value such as -3 fails validation with
        /// the numbers-only message.
        /// </summary>
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// Text filter of at most 500 characters; Search passes it with false as the second
        /// argument to Utils.valNull, unlike the numeric filters, which pass true.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }
        /// <summary>
        /// Validated like the other numeric filters, as a digit-only value with a start and an end
        /// bound.
        /// </summary>
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }
        /// <summary>
        /// Kept as a string of at most 10 characters rather than a number, so no digit pattern or
        /// range comparison is applied.
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }
        /// <summary>
        /// Nullable boolean gives three states: null leaves the filter out, while true or false is
        /// sent to the procedure.
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        //range property; comparer: End greater or equal to Start 
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        //range property; comparer: End greater or equal to Start 
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProcessingActionFK_2 { get; set; }
        //range property; comparer: End greater or equal to Start 
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }
        //range property; comparer: End greater or equal to Start 
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }
        /// <summary>
        /// Range end for the text filter; it has a length limit but no comparison against its
        /// start.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }
        //range property; comparer: End greater or equal to Start 
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpectedDuration_2 { get; set; }
        //range property; comparer: End greater or equal to Start 
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DurationUnit_2 { get; set; }
        /// <summary>
        /// Range end for the sort-order text, limited to 10 characters like its start.
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }
        /// <summary>
        /// End member of the boolean pair; null leaves it unset.
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        /// <summary>
        /// The getter is private, so only code inside this class can read the procedure name, while
        /// outside code may still assign it.
        /// </summary>
        public string SysDataSP { private get; set; } = "GarlariaErpCrudOperations";
            
        public string Search()
        {
            //no validation required, all search filter values are nullable
            return " EXEC " + SysDataSP + " @Mode='Search'" +
            ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
            (!this.EntryID_1.HasValue ? "" : ", @Entryid_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (!this.EntryID_2.HasValue ? "" : ", @Entryid_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (!this.ProcessingActionFK_1.HasValue ? "" : ", @ProcessingActionFK_1=" + Utils.valNull(this.ProcessingActionFK_1.ToString(), true)) +
            (!this.ProcessingActionFK_2.HasValue ? "" : ", @ProcessingActionFK_2=" + Utils.valNull(this.ProcessingActionFK_2.ToString(), true)) +
            (!this.ParentFK_1.HasValue ? "" : ", @ParentFK_1=" + Utils.valNull(this.ParentFK_1.ToString(), true)) +
            (!this.ParentFK_2.HasValue ? "" : ", @ParentFK_2=" + Utils.valNull(this.ParentFK_2.ToString(), true)) +
            (!this.ActionBy_1.HasValue ? "" : ", @ActionBy_1=" + Utils.valNull(this.ActionBy_1.ToString(), true)) +
            (!this.ActionBy_2.HasValue ? "" : ", @ActionBy_2=" + Utils.valNull(this.ActionBy_2.ToString(), true)) +
            (this.ActionRequired_1 == null ? "" : ", @ActionRequired_1=" + Utils.valNull(this.ActionRequired_1, false)) +
            (!this.ExpectedDuration_1.HasValue ? "" : ", @ExpectedDuration_1=" + Utils.valNull(this.ExpectedDuration_1.ToString(), true)) +
            (!this.ExpectedDuration_2.HasValue ? "" : ", @ExpectedDuration_2=" + Utils.valNull(this.ExpectedDuration_2.ToString(), true)) +
            (!this.DurationUnit_1.HasValue ? "" : ", @DurationUnit_1=" + Utils.valNull(this.DurationUnit_1.ToString(), true)) +
            (!this.DurationUnit_2.HasValue ? "" : ", @DurationUnit_2=" + Utils.valNull(this.DurationUnit_2.ToString(), true)) +
            (this.SortOrder_1 == null ? "" : ", @SortOrder_1=" + Utils.valNull(this.SortOrder_1, false)) +
            (!this.IsRequired_1.HasValue ? "" : ", @IsRequired=" + Utils.valNull(this.IsRequired_1.ToString(), true));
      }
    }
}
