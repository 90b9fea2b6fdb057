/*
 * Holds range filters for customer group members and turns them into a batch of T-SQL variable
 * declarations. Each filter is a *_1 start property and a *_2 end property over a private nullable
 * field, and data annotations validate them when the model is bound. Search writes the SysDataSP
 * text first, then declares and sets the user and session variables from session state. After that
 * it adds one variable for each filter that holds a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from the request. Only server code can change which
    /// prefix Search emits.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerGroupMembersManagement_Search
    {
        /// <summary>
        /// Hides the backing fields in the debugger so only the range properties show.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID;
        /// <summary>
        /// Backs CustomerGroupMembersFK_1. Each unsuffixed field here is read and written only
        /// through its *_1 property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerGroupMembersFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DepartmentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped;
        /// <summary>
        /// The fields ending in 2 back the *_2 end values, so _EntryID holds EntryID_1 and
        /// _EntryID2 holds EntryID_2.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerGroupMembersFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DepartmentFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped2;

        /// <summary>
        /// The pattern is checked against the number's text form. Negative values fail it, and an
        /// empty value is not checked.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return _EntryID;
            }

            // The setter stores the value unchanged. The range and numbers-only rules live in the
            // attributes and run during model validation, not here.
            set
            {
                _EntryID = value;
            }
        }
        [Display(Name = "CustomerGroupMembersFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerGroupMembersFK_1
        {
            get
            {
                return _CustomerGroupMembersFK;
            }

            set
            {
                _CustomerGroupMembersFK = value;
            }
        }
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1
        {
            get
            {
                return _DepartmentFK;
            }

            set
            {
                _DepartmentFK = value;
            }
        }
        /// <summary>
        /// The edit box uses the same day, short month name and four-digit year format as display.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get
            {
                return _DateStarted;
            }

            set
            {
                _DateStarted = value;
            }
        }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get
            {
                return _DateStopped;
            }

            set
            {
                _DateStopped = value;
            }
        }

        /// <summary>
        /// Rejects an end value below EntryID_1. The other *_2 properties apply the same rule to
        /// their own *_1 start value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get
            {
                return _EntryID2;
            }

            set
            {
                _EntryID2 = value;
            }
        }
        /// <summary>
        /// nameof ties CompareToPropertyName to the real property. Renaming
        /// CustomerGroupMembersFK_1 then updates the attribute instead of leaving a stale string
        /// behind.
        /// </summary>
        [Display(Name = "CustomerGroupMembersFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CustomerGroupMembersFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerGroupMembersFK_2
        {
            get
            {
                return _CustomerGroupMembersFK2;
            }

            set
            {
                _CustomerGroupMembersFK2 = value;
            }
        }
        /// <summary>
        /// Like the other integer filters, a bound value of 0 passes the numbers-only pattern and
        /// is sent, since only null skips the declaration.
        /// </summary>
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(DepartmentFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DepartmentFK_2
        {
            get
            {
                return _DepartmentFK2;
            }

            set
            {
                _DepartmentFK2 = value;
            }
        }
        /// <summary>
        /// An end day earlier than the start day fails the GreaterThanOrEqual check against
        /// DateStarted_1. Whichever side has a value still gets its own declaration in Search.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DateStarted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2
        {
            get
            {
                return _DateStarted2;
            }

            set
            {
                _DateStarted2 = value;
            }
        }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DateStopped_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2
        {
            get
            {
                return _DateStopped2;
            }

            set
            {
                _DateStopped2 = value;
            }
        }

        /// <summary>
        /// Default text that Search puts at the very start of the batch, before any declaration.
        /// </summary>
        private string _SysDataSP = "ManagementEdit";

        public string SysDataSP
        {
            // The getter is private, so only Search reads this value. Outside code can set it but
            // never read it back.
            private get
            {
                return _SysDataSP;
            }

            // Any text assigned here goes unchanged at the top of the batch, ahead of the first
            // Declare. Only the line break that follows separates it from the declarations.
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            // Each verbatim fragment starts with a line break, which keeps the prefix and every
            // declaration on its own line. Integers go through valNull with true. Dates go through
            // ToDateString first and valNull without it.
            return SysDataSP + @"
Declare @CnULoc Int; Set @CnULoc=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"
Declare @UserSessionID Int; Set @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1.HasValue ? @"
Declare @EntryID1 int; Set @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @"
Declare @EntryID2 int; Set @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (CustomerGroupMembersFK_1.HasValue ? @"
Declare @CustomerGroupMembersFK1 int; Set @CustomerGroupMembersFK1=" + Utils.valNull(CustomerGroupMembersFK_1.ToString(), true) : "") + (CustomerGroupMembersFK_2.HasValue ? @"
Declare @CustomerGroupMembersFK2 int; Set @CustomerGroupMembersFK2=" + Utils.valNull(CustomerGroupMembersFK_2.ToString(), true) : "") + (DepartmentFK_1.HasValue ? @"
Declare @DepartmentFK1 int; Set @DepartmentFK1=" + Utils.valNull(DepartmentFK_1.ToString(), true) : "") + (DepartmentFK_2.HasValue ? @"
Declare @DepartmentFK2 int; Set @DepartmentFK2=" + Utils.valNull(DepartmentFK_2.ToString(), true) : "") + (DateStarted_1.HasValue ? @"
Declare @DateStarted1 datetime; Set @DateStarted1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") + (DateStarted_2.HasValue ? @"
Declare @DateStarted2 datetime; Set @DateStarted2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") + (DateStopped_1.HasValue ? @"
Declare @DateStopped1 datetime; Set @DateStopped1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") + (DateStopped_2.HasValue ? @"
Declare @DateStopped2 datetime; Set @DateStopped2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "");
        }
    }
}
