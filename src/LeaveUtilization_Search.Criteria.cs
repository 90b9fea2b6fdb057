/*
 * Holds the filter criteria for a leave-utilization search and turns them into one SQL EXEC
 * statement as text. Each filter comes as a pair: a _1 start value and a _2 end value. MVC
 * validation attributes check that the numbers are digits and that each end value is not below its
 * start value. Search() names the stored procedure held in SysDataSP. It passes the user and
 * session IDs from the session first, then adds a named parameter only for each criterion that has
 * a value.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LeaveUtilization_Search
	{
		/// <summary>
		/// The default MVC model binder needs a parameterless constructor to create this model from
		/// posted form values.
		/// </summary>
		public LeaveUtilization_Search()
		{
		}

		/// <summary>
		/// The _1 properties are lower bounds. When one is left null, its parameter is left out of
		/// the EXEC text, so that bound is never sent.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "EmployeeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1 { get; set; }
		[Display(Name = "LeaveTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LeaveTypeFK_1 { get; set; }
		[Display(Name = "LeaveScheduleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LeaveScheduleFK_1 { get; set; }
		/// <summary>
		/// The display format shows the day, the short month name and a four-digit year, in edit
		/// fields as well as read-only ones.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateStarted_1 { get; set; }
		[Display(Name = "ActualReliefStaff")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ActualReliefStaff_1 { get; set; }
		[Display(Name = "DateResumed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateResumed_1 { get; set; }
		/// <summary>
		/// In Search this nullable bool becomes the text True or False through ToString before it
		/// is passed to valNull.
		/// </summary>
		[Display(Name = "IsConfirmed")]
		public bool? IsConfirmed_1 { get; set; }
		[Display(Name = "IsConfirmedByFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IsConfirmedByFK_1 { get; set; }
		/// <summary>
		/// GenericCompare ties each _2 property to its _1 partner. For example, EntryID_1 = 10 with
		/// EntryID_2 = 5 fails with the end-value message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[Display(Name = "EmployeeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EmployeeFK_2 { get; set; }
		[Display(Name = "LeaveTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LeaveTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? LeaveTypeFK_2 { get; set; }
		[Display(Name = "LeaveScheduleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LeaveScheduleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? LeaveScheduleFK_2 { get; set; }
		/// <summary>
		/// Date bounds are compared the same way as the numbers, so DateStarted_2 must not fall
		/// before DateStarted_1.
		/// </summary>
		[Display(Name = "DateStarted")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStarted_2 { get; set; }
		[Display(Name = "ActualReliefStaff")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ActualReliefStaff_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ActualReliefStaff_2 { get; set; }
		[Display(Name = "DateResumed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateResumed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateResumed_2 { get; set; }
		[Display(Name = "IsConfirmed")]
		public bool? IsConfirmed_2 { get; set; }
		[Display(Name = "IsConfirmedByFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IsConfirmedByFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IsConfirmedByFK_2 { get; set; }
		/// <summary>
		/// This procedure name is used until the setter accepts a different one.
		/// </summary>
		private String _SysDataSP = "dbo.LeaveUtilization_Search";
		/// <summary>
		/// The Bind attribute on the class leaves this property out of model binding, so a posted
		/// form cannot set it and only code can.
		/// </summary>
		public String SysDataSP
		{
			// The getter is private, so only Search inside this class reads the procedure name.
			private get { return _SysDataSP; }
			set
			{
				// A null value, or one with any character other than letters, digits, underscore,
				// dot or square brackets, is ignored and the earlier name stays. For example,
				// "dbo.[Proc_1]" is accepted, while "dbo.Proc;" is rejected.
				if (value != null && Regex.IsMatch(value, "^[A-Za-z0-9_.\\[\\]]+$"))
					_SysDataSP = value;
			}
		}

		/// <summary>
		/// Returns the statement text without running it. The caller has to execute the string
		/// against the database.
		/// </summary>
		public String Search()
		{
			// UserID is always written first and SessionID second. That lets every later parameter
			// start with " ,@" and the comma list stays valid whichever criteria are set. With
			// only EntryID_1 = 7, the result is the EXEC line with the two session parameters,
			// followed by " ,@EntryID1 = " and whatever valNull returns for "7". Numeric and bool
			// values go to valNull with a true flag. Dates are first formatted by ToDateString and
			// go to valNull without that flag. The parameter order here follows the column order,
			// not the order the properties are declared in.
			return "EXEC "
				+ SysDataSP
				+ " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "new int?()")
				+ " ,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "new int?()")
				+ (EntryID_1 == null ? "" : (" ,@EntryID1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)))
				+ (EntryID_2 == null ? "" : (" ,@EntryID2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
				+ (EmployeeFK_1 == null ? "" : (" ,@EmployeeFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)))
				+ (EmployeeFK_2 == null ? "" : (" ,@EmployeeFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)))
				+ (LeaveTypeFK_1 == null ? "" : (" ,@LeaveTypeFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(LeaveTypeFK_1.ToString(), true)))
				+ (LeaveTypeFK_2 == null ? "" : (" ,@LeaveTypeFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(LeaveTypeFK_2.ToString(), true)))
				+ (LeaveScheduleFK_1 == null ? "" : (" ,@LeaveScheduleFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleFK_1.ToString(), true)))
				+ (LeaveScheduleFK_2 == null ? "" : (" ,@LeaveScheduleFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(LeaveScheduleFK_2.ToString(), true)))
				+ (DateStarted_1 == null ? "" : (" ,@DateStarted1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))))
				+ (DateStarted_2 == null ? "" : (" ,@DateStarted2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))))
				+ (ActualReliefStaff_1 == null ? "" : (" ,@ActualReliefStaff1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActualReliefStaff_1.ToString(), true)))
				+ (ActualReliefStaff_2 == null ? "" : (" ,@ActualReliefStaff2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActualReliefStaff_2.ToString(), true)))
				+ (DateResumed_1 == null ? "" : (" ,@DateResumed1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResumed_1))))
				+ (DateResumed_2 == null ? "" : (" ,@DateResumed2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResumed_2))))
				+ (IsConfirmed_1 == null ? "" : (" ,@IsConfirmed1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsConfirmed_1.ToString(), true)))
				+ (IsConfirmedByFK_1 == null ? "" : (" ,@IsConfirmedByFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsConfirmedByFK_1.ToString(), true)))
				+ (IsConfirmedByFK_2 == null ? "" : (" ,@IsConfirmedByFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(IsConfirmedByFK_2.ToString(), true)))
			;
		}
	}
}
