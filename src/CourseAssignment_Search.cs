using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public  partial class CourseAssignment_Search
	{

        #region Constructors

        public CourseAssignment_Search()
        {
        }
        #endregion

        #region Public Properties

		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set;}

		[Display(Name = "SchoolCourseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SchoolCourseFK_1 {get; set;}

		[Display(Name = "CourseTeacherFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CourseTeacherFK_1 {get; set;}

		[Display(Name = "AssignmentName")]
        [MaxLength(150)]
		public string AssignmentName_1 {get; set;}

		[Display(Name = "DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DueDate_1 {get; set;}

		[Display(Name = "AllowLateSubmission")]
		public bool? AllowLateSubmission_1 {get; set;}

		[Display(Name = "QuestionCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? QuestionCount_1 {get; set;}

		[Display(Name = "MaxMinutesAllowed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? MaxMinutesAllowed_1 {get; set;}

		[Display(Name = "MaxScore")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Int16? MaxScore_1 {get; set;}

		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(
        	CompareToPropertyName = "EntryID_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set;}

		[Display(Name = "SchoolCourseFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(
        	CompareToPropertyName = "SchoolCourseFK_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SchoolCourseFK_2 {get; set;}

		[Display(Name = "CourseTeacherFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(
        	CompareToPropertyName = "CourseTeacherFK_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CourseTeacherFK_2 {get; set;}

		[Display(Name = "AssignmentName")]
        [MaxLength(150)]
		public string AssignmentName_2 {get; set;}

		[Display(Name = "DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompareAttribute(
        	CompareToPropertyName = "DueDate_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DueDate_2 {get; set;}

		[Display(Name = "AllowLateSubmission")]
		public bool? AllowLateSubmission_2 {get; set;}

		[Display(Name = "QuestionCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(
        	CompareToPropertyName = "QuestionCount_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? QuestionCount_2 {get; set;}

		[Display(Name = "MaxMinutesAllowed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(
        	CompareToPropertyName = "MaxMinutesAllowed_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? MaxMinutesAllowed_2 {get; set;}

		[Display(Name = "MaxScore")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(
        	CompareToPropertyName = "MaxScore_1", 
        	OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
        	ErrorMessage = "End value must be greater than or equal to start value")]
		public Int16? MaxScore_2 {get; set;}

        #endregion Public Properties
        
        #if REPEAT // built in CourseAssignment.cs
        public string SysDataSP { private get; set; } = "EXEC usp_Search @TableName = 'CourseAssignment' ";
        #endif

        public string Search() {
            return SysDataSP
            + " ,@ApplicationEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ (EntryID_1.HasValue ? " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2.HasValue ? " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (SchoolCourseFK_1.HasValue ? " ,@SchoolCourseFK_1 = " + Utils.valNull(SchoolCourseFK_1.ToString(), true) : "")
			+ (SchoolCourseFK_2.HasValue ? " ,@SchoolCourseFK_2 = " + Utils.valNull(SchoolCourseFK_2.ToString(), true) : "")
			+ (CourseTeacherFK_1.HasValue ? " ,@CourseTeacherFK_1 = " + Utils.valNull(CourseTeacherFK_1.ToString(), true) : "")
			+ (CourseTeacherFK_2.HasValue ? " ,@CourseTeacherFK_2 = " + Utils.valNull(CourseTeacherFK_2.ToString(), true) : "")
			+ (AssignmentName_1 != null ? " ,@AssignmentName_1 = " + Utils.valNull(AssignmentName_1.ToString(), false) : "")
			+ (DueDate_1.HasValue ? " ,@DueDate_1 = " + Utils.valNull(Utils.ToDateString(DueDate_1)) : "")
			+ (DueDate_2.HasValue ? " ,@DueDate_2 = " + Utils.valNull(Utils.ToDateString(DueDate_2)) : "")
			+ (AllowLateSubmission_1.HasValue ? " ,@AllowLateSubmission_1 = " + Utils.valNull(AllowLateSubmission_1.ToString(), true) : "")
			+ (QuestionCount_1.HasValue ? " ,@QuestionCount_1 = " + Utils.valNull(QuestionCount_1.ToString(), true) : "")
			+ (QuestionCount_2.HasValue ? " ,@QuestionCount_2 = " + Utils.valNull(QuestionCount_2.ToString(), true) : "")
			+ (MaxMinutesAllowed_1.HasValue ? " ,@MaxMinutesAllowed_1 = " + Utils.valNull(MaxMinutesAllowed_1.ToString(), true) : "")
			+ (MaxMinutesAllowed_2.HasValue ? " ,@MaxMinutesAllowed_2 = " + Utils.valNull(MaxMinutesAllowed_2.ToString(), true) : "")
			+ (MaxScore_1.HasValue ? " ,@MaxScore_1 = " + Utils.valNull(MaxScore_1.ToString(), true) : "")
			+ (MaxScore_2.HasValue ? " ,@MaxScore_2 = " + Utils.valNull(MaxScore_2.ToString(), true) : "")
            ;
        }
	}
}
