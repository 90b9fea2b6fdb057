/*
 * Holds the criteria of a search form and turns them into the text of an SQL EXEC statement. Most
 * filters come as a _1 start value and a _2 end value, and the numeric end values are tied to
 * their start values by a compare attribute. Search reads the filters that are set, plus the
 * current user's entry ID and session ID from the session, and joins them into one string. It
 * returns that string without running it, and SysDataSP supplies the procedure name that follows
 * EXEC.
 */
using System.Web;
using ErpWeb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System.ComponentModel.DataAnnotations;
using A;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted field with that name does not change the
    /// procedure name; it keeps its initial value unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EmployeeTerminatedProcessingAction_Search
    {
       
        public EmployeeTerminatedProcessingAction_Search() {
        }
        
        /// <summary>
        /// The pattern accepts digits only, so a bound value such as -3 fails validation even
        /// though the property is an int.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? EntryID_1 { get; set; }

        [Display(Name  = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
         public int? ProcessingActionFK_1 { get; set; }

        [Display(Name  = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
         public int? ParentFK_1 { get; set; }

        [Display(Name  = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
         public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Text filters have no range check; MaxLength limits both ActionRequired fields to 500
        /// characters.
        /// </summary>
        [Display(Name  = "ActionRequired")]
        [MaxLength(500)]
         public string ActionRequired_1{ get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? ExpectedDuration_1 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         public int? DurationUnit_1 { get; set; }

        [Display(Name  = "SortOrder")]
        [MaxLength(10)]
         public string SortOrder_1{ get; set; }

        /// <summary>
        /// IsRequired is nullable, so an unchosen value is left out of the search instead of being
        /// sent as false.
        /// </summary>
        [Display(Name  = "IsRequired")]
         public bool? IsRequired_1{ get; set; }
        
        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual, so with a start
        /// of 10 an end of 7 is set up to fail with the end-before-start message. The other numeric
        /// _2 fields repeat this pattern against their own _1 partners.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? EntryID_2 { get; set; }

        [Display(Name  = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? ProcessingActionFK_2 { get; set; }

        [Display(Name  = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? ParentFK_2 { get; set; }

        [Display(Name  = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? ActionBy_2 { get; set; }

        [Display(Name  = "ActionRequired")]
        [MaxLength(500)]
         public string ActionRequired_2{ get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? DurationUnit_2 { get; set; }

        [Display(Name  = "SortOrder")]
        [MaxLength(10)]
         public string SortOrder_2{ get; set; }

        [Display(Name  = "IsRequired")]
         public bool? IsRequired_2{ get; set; }

        /// <summary>
        /// Starts from a value produced by OTWB.B and changes only through the setter.
        /// </summary>
        private string _sysDataSP =OTWB.B(775044);
        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but only Search
            // reads it.
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Builds the text from the current property values on each call and caches nothing, so
        /// changing a filter and calling again gives a new string.
        /// </summary>
        public string Search()
        {
            // The fixed procedure-name argument is followed by the user entry ID and session ID,
            // each read with OTWB.B(1525) as the second argument to Utils.GetSessionValue. Then
            // each set filter, in field order, adds an OTWB.B fragment and its value passed
            // through Utils.valNull. For example, EntryID_1 = 5 with EntryID_2 unset appends
            // OTWB.B(16669) and then Utils.valNull("5", true), and adds nothing for EntryID_2.
            // Numeric and bool filters pass true to valNull, text filters pass false, and
            // IsRequired_1 becomes True or False through ToString.
            return $@"
                EXEC {SysDataSP}
	                        'SearchEmployeeTerminatedProcessingAction'
                            ,{Utils.GetSessionValue(Sessions.UserEntryID,OTWB.B(1525))}
                            ,{Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))}"
+ (EntryID_1.HasValue? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")
+ (EntryID_2.HasValue? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "")
+ (ProcessingActionFK_1.HasValue? OTWB.B(258966) + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
+ (ProcessingActionFK_2.HasValue? OTWB.B(259019) + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
+ (ParentFK_1.HasValue? OTWB.B(197817) + Utils.valNull(ParentFK_1.ToString(), true) : "")
+ (ParentFK_2.HasValue? OTWB.B(197850) + Utils.valNull(ParentFK_2.ToString(), true) : "")
+ (ActionBy_1.HasValue? OTWB.B(210667) + Utils.valNull(ActionBy_1.ToString(), true) : "")
+ (ActionBy_2.HasValue? OTWB.B(210700) + Utils.valNull(ActionBy_2.ToString(), true) : "")
+ (ActionRequired_1 != null? OTWB.B(259072) + Utils.valNull(ActionRequired_1, false) : "")
+ (ExpectedDuration_1.HasValue? OTWB.B(259117) + Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
+ (ExpectedDuration_2.HasValue? OTWB.B(259166) + Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
+ (DurationUnit_1.HasValue? OTWB.B(259215) + Utils.valNull(DurationUnit_1.ToString(), true) : "")
+ (DurationUnit_2.HasValue? OTWB.B(259256) + Utils.valNull(DurationUnit_2.ToString(), true) : "")
+ (SortOrder_1 != null? OTWB.B(259297) + Utils.valNull(SortOrder_1, false) : "")
+ (IsRequired_1.HasValue? OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
    }
}
