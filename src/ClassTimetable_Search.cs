using System;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// SysDataSP is excluded from model binding, so a posted form field can never set the procedure
	/// name. Only code can change it, through the public setter.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ClassTimetable_Search
	{

		#region Serach Fields
		/// <summary>
		/// Each field pair is a range: _1 is the low end and _2 the high end. Either end may be
		/// left empty.
		/// </summary>
		[Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name="SchoolCourseFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SchoolCourseFK_1 { get; set; }
		[Display(Name="SchoolClassFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SchoolClassFK_1 { get; set; }
		[Display(Name="ClassTeacherFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ClassTeacherFK_1 { get; set; }
		[Display(Name="SchoolTimetableFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SchoolTimetableFK_1 { get; set; }
		[Display(Name="DaysOfWeekFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DaysOfWeekFK_1 { get; set; }
		/// <summary>
		/// Edit mode uses the same display format, so the edit box shows the time of day as well as
		/// the date.
		/// </summary>
		[Display(Name="StartTime")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.DateTime),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		public global::System.DateTime? StartTime_1 { get; set; }
		[Display(Name="EndTime")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.DateTime),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		public global::System.DateTime? EndTime_1 { get; set; }
		/// <summary>
		/// The "end is not below start" rule is attached only to the _2 side of each pair. It
		/// compares against the matching _1 property by name, so renaming a _1 property means
		/// updating this string too.
		/// </summary>
		[Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[Display(Name="SchoolCourseFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SchoolCourseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? SchoolCourseFK_2 { get; set; }
		[Display(Name="SchoolClassFK")]
		[GenericCompare(CompareToPropertyName = "SchoolClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SchoolClassFK_2 { get; set; }
		[Display(Name="ClassTeacherFK")]
		[GenericCompare(CompareToPropertyName = "ClassTeacherFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ClassTeacherFK_2 { get; set; }
		[Display(Name="SchoolTimetableFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SchoolTimetableFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? SchoolTimetableFK_2 { get; set; }
		[Display(Name="DaysOfWeekFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DaysOfWeekFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? DaysOfWeekFK_2 { get; set; }
		[Display(Name="StartTime")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.DateTime),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public global::System.DateTime? StartTime_2 { get; set; }
		[Display(Name="EndTime")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.DateTime),DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EndTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public global::System.DateTime? EndTime_2 { get; set; }
		/// <summary>
		/// This is the default procedure run by Search.
		/// </summary>
		private string _SysDataSP = "[dbo].[sp_Web_ClassTimetable_Search]";
		public string SysDataSP{
			set { _SysDataSP = value; }
			// The getter is private, so only Search reads the procedure name.
			private get { return _SysDataSP; }
		}
		#endregion
		
		#region "SQL Query Builder"
		/// <summary>
		/// Builds the text of the EXEC call for the procedure.
		/// </summary>
		#if REPEAT // built in ClassTimetable.cs
		public string Search()
		{
			string SQLWhere;
			// The user and session parameters always come first and carry no leading comma. Every
			// optional parameter after them starts with ", ", so the fixed pair must stay at the
			// front. "NULL" is passed as the second argument to GetSessionValue for both.
			SQLWhere = "" +
			"EXEC "+ SysDataSP +" @EntryID = " + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" +
				((EntryID_1.HasValue) ? ", @EntryID_1 =" + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + 
				((EntryID_2.HasValue) ? ", @EntryID_2 =" + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + 
				((SchoolCourseFK_1.HasValue) ? ", @SchoolCourseFK_1 =" + Services.MyCode.Utils.valNull(SchoolCourseFK_1.ToString(), true) : "") + 
				((SchoolCourseFK_2.HasValue) ? ", @SchoolCourseFK_2 =" + Services.MyCode.Utils.valNull(SchoolCourseFK_2.ToString(), true) : "") + 
				((SchoolClassFK_1.HasValue) ? ", @SchoolClassFK_1 =" + Services.MyCode.Utils.valNull(SchoolClassFK_1.ToString(), true) : "") + 
				((SchoolClassFK_2.HasValue) ? ", @SchoolClassFK_2 =" + Services.MyCode.Utils.valNull(SchoolClassFK_2.ToString(), true) : "") + 
				((ClassTeacherFK_1.HasValue) ? ", @ClassTeacherFK_1 =" + Services.MyCode.Utils.valNull(ClassTeacherFK_1.ToString(), true) : "") + 
				((ClassTeacherFK_2.HasValue) ? ", @ClassTeacherFK_2 =" + Services.MyCode.Utils.valNull(ClassTeacherFK_2.ToString(), true) : "") + 
				((SchoolTimetableFK_1.HasValue) ? ", @SchoolTimetableFK_1 =" + Services.MyCode.Utils.valNull(SchoolTimetableFK_1.ToString(), true) : "") + 
				((SchoolTimetableFK_2.HasValue) ? ", @SchoolTimetableFK_2 =" + Services.MyCode.Utils.valNull(SchoolTimetableFK_2.ToString(), true) : "") + 
				((DaysOfWeekFK_1.HasValue) ? ", @DaysOfWeekFK_1 =" + Services.MyCode.Utils.valNull(DaysOfWeekFK_1.ToString(), true) : "") + 
				((DaysOfWeekFK_2.HasValue) ? ", @DaysOfWeekFK_2 =" + Services.MyCode.Utils.valNull(DaysOfWeekFK_2.ToString(), true) : "") + 
				((StartTime_1.HasValue) ? ", @StartTime_1 =" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(StartTime_1)) : "") + 
				((StartTime_2.HasValue) ? ", @StartTime_2 =" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(StartTime_2)) : "") + 
				((EndTime_1.HasValue) ? ", @EndTime_1 =" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(EndTime_1)) : "") + 
				((EndTime_2.HasValue) ? ", @EndTime_2 =" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(EndTime_2)) : "") + 
			"";
			return SQLWhere;
		}
		#endif
		#endregion
	}
}
