/*
 * Holds the search criteria for ProjectStaffing records and turns them into one stored-procedure
 * call. Each filter comes as a pair: the _1 property is the start of a range and the _2 property
 * is its end, and each end bound is tied to its start bound by a GenericCompare attribute. MVC
 * model binding fills these properties from the request, and the validation attributes run against
 * them. Search then reads only the properties that hold values and appends them as named
 * parameters after the procedure name held in SysDataSP. SysDataSP is excluded from binding, so
 * the procedure name only changes when code sets it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class ProjectStaffing_Search
    {

        #region Properties
/// <summary>
/// The backing field is hidden from debugger windows, so the value shows once, under EntryID_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _EntryID_1;
/// <summary>
/// RegularExpressionAttribute tests the value's string form, so a negative number such as -3 fails
/// because '-' is not a digit, while a null value passes and leaves the filter unset.
/// </summary>
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
         get { return _EntryID_1; }
            // The setter stores the value without checks; the data-annotation attributes above
            // only run during model validation, not on assignment.
            set
            {
                _EntryID_1 = value;
            }
        }


[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _ProjectFK_1;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProjectFK")]
        public int? ProjectFK_1
        {
         get { return _ProjectFK_1; }
            set
            {
                _ProjectFK_1 = value;
            }
        }


/// <summary>
/// Start of the assigned person key range, under the same numeric-only rule as the other key
/// filters.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _AssignedPersonFK_1;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedPersonFK")]
        public int? AssignedPersonFK_1
        {
         get { return _AssignedPersonFK_1; }
            set
            {
                _AssignedPersonFK_1 = value;
            }
        }


/// <summary>
/// Start of the assigned-date range; it stays null until a date is entered.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateAssigned_1;
/// <summary>
/// The edit box is rendered with the same pattern as the display (day, short month name, four-digit
/// year), so a bound value posted back round-trips in that format.
/// </summary>
[Display(Name = "DateAssigned")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateAssigned_1
        {
         get { return _DateAssigned_1; }
            set
            {
                _DateAssigned_1 = value;
            }
        }


[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateLeft_1;
[Display(Name = "DateLeft")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateLeft_1
        {
         get { return _DateLeft_1; }
            set
            {
                _DateLeft_1 = value;
            }
        }


/// <summary>
/// Start of the assigned task key range.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _AssignedTaskFK_1;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedTaskFK")]
        public int? AssignedTaskFK_1
        {
         get { return _AssignedTaskFK_1; }
            set
            {
                _AssignedTaskFK_1 = value;
            }
        }


/// <summary>
/// Start of the target completion date range.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _TargetCompletionDate_1;
[Display(Name = "TargetCompletionDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? TargetCompletionDate_1
        {
         get { return _TargetCompletionDate_1; }
            set
            {
                _TargetCompletionDate_1 = value;
            }
        }


/// <summary>
/// Start of the actual completion date range.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _ActualCompletionDate_1;
[Display(Name = "ActualCompletionDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? ActualCompletionDate_1
        {
         get { return _ActualCompletionDate_1; }
            set
            {
                _ActualCompletionDate_1 = value;
            }
        }


/// <summary>
/// Start of the tested-date range.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateTested_1;
[Display(Name = "DateTested")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? DateTested_1
        {
         get { return _DateTested_1; }
            set
            {
                _DateTested_1 = value;
            }
        }


/// <summary>
/// Start of the tester key range, under the numeric-only rule.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _TestedBy_1;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TestedBy")]
        public int? TestedBy_1
        {
         get { return _TestedBy_1; }
            set
            {
                _TestedBy_1 = value;
            }
        }


/// <summary>
/// End of the EntryID range; it pairs with EntryID_1, and either bound may be set alone.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _EntryID_2;
/// <summary>
/// The attribute is set to compare this value GreaterThanOrEqual against EntryID_1, so a start of
/// 10 with an end of 5 raises the end-before-start message, while 5 to 10 or 7 to 7 is accepted.
/// </summary>
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
         get { return _EntryID_2; }
            set
            {
                _EntryID_2 = value;
            }
        }


/// <summary>
/// End of the project key range, compared against ProjectFK_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _ProjectFK_2;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProjectFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProjectFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProjectFK_2
        {
         get { return _ProjectFK_2; }
            set
            {
                _ProjectFK_2 = value;
            }
        }


/// <summary>
/// End of the assigned person key range, compared against AssignedPersonFK_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _AssignedPersonFK_2;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedPersonFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AssignedPersonFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AssignedPersonFK_2
        {
         get { return _AssignedPersonFK_2; }
            set
            {
                _AssignedPersonFK_2 = value;
            }
        }


/// <summary>
/// End of the assigned-date range; the check against DateAssigned_1 compares full DateTime values.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateAssigned_2;
[Display(Name = "DateAssigned")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateAssigned_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateAssigned_2
        {
         get { return _DateAssigned_2; }
            set
            {
                _DateAssigned_2 = value;
            }
        }


/// <summary>
/// End of the date-left range, compared against DateLeft_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateLeft_2;
[Display(Name = "DateLeft")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateLeft_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateLeft_2
        {
         get { return _DateLeft_2; }
            set
            {
                _DateLeft_2 = value;
            }
        }


/// <summary>
/// End of the assigned task key range, compared against AssignedTaskFK_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _AssignedTaskFK_2;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedTaskFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AssignedTaskFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AssignedTaskFK_2
        {
         get { return _AssignedTaskFK_2; }
            set
            {
                _AssignedTaskFK_2 = value;
            }
        }


/// <summary>
/// End of the target completion date range, compared against TargetCompletionDate_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _TargetCompletionDate_2;
[Display(Name = "TargetCompletionDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TargetCompletionDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TargetCompletionDate_2
        {
         get { return _TargetCompletionDate_2; }
            set
            {
                _TargetCompletionDate_2 = value;
            }
        }


/// <summary>
/// End of the actual completion date range, compared against ActualCompletionDate_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _ActualCompletionDate_2;
[Display(Name = "ActualCompletionDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ActualCompletionDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ActualCompletionDate_2
        {
         get { return _ActualCompletionDate_2; }
            set
            {
                _ActualCompletionDate_2 = value;
            }
        }


/// <summary>
/// End of the tested-date range, compared against DateTested_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateTested_2;
[Display(Name = "DateTested")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateTested_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateTested_2
        {
         get { return _DateTested_2; }
            set
            {
                _DateTested_2 = value;
            }
        }


/// <summary>
/// End of the tester key range, compared against TestedBy_1.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _TestedBy_2;
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TestedBy")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TestedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? TestedBy_2
        {
         get { return _TestedBy_2; }
            set
            {
                _TestedBy_2 = value;
            }
        }
 
        #endregion

        #region Stored Procedure Name

        /// <summary>
        /// The default procedure name is used unless code assigns another before Search is called.
        /// </summary>
        private string _SysDataSP = "[app].[ProjectStaffing_SysData]";
        /// <summary>
        /// Bind(Exclude = "SysDataSP") on the class keeps the model binder from setting this
        /// property from form or query values.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so inside this class only Search reads the name; other code
            // can set it but cannot read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        /// <summary>
        /// Builds the text of the call; this method does not run it, so the caller must execute the
        /// returned string.
        /// </summary>
        public string Search()
        {

            // Parameters always come out in this fixed order, whatever order the properties were
            // set in; unset bounds are left out. For example, with EntryID_1 = 5, TestedBy_2 = 12
            // and everything else null, the result is the procedure name, then @UserEntryID,
            // @SessionID, @EntryID_1 and @TestedBy_2. Key values pass through Utils.valNull with
            // true; date values go through Utils.ToDateString first and then Utils.valNull with
            // its default. The session id goes through Utils.SingleQuotesExceptNull, but the user
            // id is appended as returned.
            return " EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		(!EntryID_1.HasValue ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) + 
		(!EntryID_2.HasValue ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) + 
		(!ProjectFK_1.HasValue ? "" : (", @ProjectFK_1 = " + Utils.valNull(ProjectFK_1.ToString(), true))) + 
		(!ProjectFK_2.HasValue ? "" : (", @ProjectFK_2 = " + Utils.valNull(ProjectFK_2.ToString(), true))) + 
		(!AssignedPersonFK_1.HasValue ? "" : (", @AssignedPersonFK_1 = " + Utils.valNull(AssignedPersonFK_1.ToString(), true))) + 
		(!AssignedPersonFK_2.HasValue ? "" : (", @AssignedPersonFK_2 = " + Utils.valNull(AssignedPersonFK_2.ToString(), true))) + 
		(!DateAssigned_1.HasValue ? "" : (", @DateAssigned_1 = " + Utils.valNull(Utils.ToDateString(DateAssigned_1)))) + 
		(!DateAssigned_2.HasValue ? "" : (", @DateAssigned_2 = " + Utils.valNull(Utils.ToDateString(DateAssigned_2)))) + 
		(!DateLeft_1.HasValue ? "" : (", @DateLeft_1 = " + Utils.valNull(Utils.ToDateString(DateLeft_1)))) + 
		(!DateLeft_2.HasValue ? "" : (", @DateLeft_2 = " + Utils.valNull(Utils.ToDateString(DateLeft_2)))) + 
		(!AssignedTaskFK_1.HasValue ? "" : (", @AssignedTaskFK_1 = " + Utils.valNull(AssignedTaskFK_1.ToString(), true))) + 
		(!AssignedTaskFK_2.HasValue ? "" : (", @AssignedTaskFK_2 = " + Utils.valNull(AssignedTaskFK_2.ToString(), true))) + 
		(!TargetCompletionDate_1.HasValue ? "" : (", @TargetCompletionDate_1 = " + Utils.valNull(Utils.ToDateString(TargetCompletionDate_1)))) + 
		(!TargetCompletionDate_2.HasValue ? "" : (", @TargetCompletionDate_2 = " + Utils.valNull(Utils.ToDateString(TargetCompletionDate_2)))) + 
		(!ActualCompletionDate_1.HasValue ? "" : (", @ActualCompletionDate_1 = " + Utils.valNull(Utils.ToDateString(ActualCompletionDate_1)))) + 
		(!ActualCompletionDate_2.HasValue ? "" : (", @ActualCompletionDate_2 = " + Utils.valNull(Utils.ToDateString(ActualCompletionDate_2)))) + 
		(!DateTested_1.HasValue ? "" : (", @DateTested_1 = " + Utils.valNull(Utils.ToDateString(DateTested_1)))) + 
		(!DateTested_2.HasValue ? "" : (", @DateTested_2 = " + Utils.valNull(Utils.ToDateString(DateTested_2)))) + 
		(!TestedBy_1.HasValue ? "" : (", @TestedBy_1 = " + Utils.valNull(TestedBy_1.ToString(), true))) + 
		(!TestedBy_2.HasValue ? "" : (", @TestedBy_2 = " + Utils.valNull(TestedBy_2.ToString(), true)));
        }
    }
}
