/*
 * Holds the criteria a user fills in to search ClassAssignment records and turns them into one
 * exec statement for a stored procedure. Most criteria come in pairs: the _1 value is a lower
 * bound, and the _2 value, checked by GenericCompare, must not be below it. Model binding fills
 * the properties from a posted form. Search then reads them, together with the signed-in user's
 * session values, and appends a named parameter for each criterion that is set. The procedure name
 * lives in SysDataSP, which binding never fills.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Identifies the selection criteria to search ClassAssignment records
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ClassAssignment_Search
    {
        /// <summary>
        /// Leaves every criterion null, so a fresh instance makes Search emit only the four fixed
        /// leading arguments.
        /// </summary>
        public ClassAssignment_Search()
        {
        }
         
        /// <summary>
        /// Callers may replace the procedure name, but only code inside this class can read it
        /// back, which Search does on every call.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Defaults to erpsys30.SysData. The Bind attribute on the class excludes SysDataSP, so a
        /// posted form field with that name leaves this value unchanged.
        /// </summary>
        string sysDataSP = "erpsys30.SysData";
         
        /// <summary>
        /// Start of the EntryID range. The digits-only pattern rejects any text with a sign, a
        /// decimal point or spaces.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "EntryID")]
        public int? EntryID_1 {get; set;}

        /// <summary>
        /// End of the EntryID range. GenericCompare fails validation when this is less than
        /// EntryID_1; for example, a start of 10 and an end of 4 reports the end-value message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "EntryID")]
        public int? EntryID_2 {get; set;}
         
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "SchoolCourseFK")]
        public int? SchoolCourseFK_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="SchoolCourseFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "SchoolCourseFK")]
        public int? SchoolCourseFK_2 {get; set;}
         
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "SchoolClassFK")]
        public int? SchoolClassFK_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="SchoolClassFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "SchoolClassFK")]
        public int? SchoolClassFK_2 {get; set;}
         
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "ClassTeacherFK")]
        public int? ClassTeacherFK_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ClassTeacherFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "ClassTeacherFK")]
        public int? ClassTeacherFK_2 {get; set;}
         
        /// <summary>
        /// Text criterion capped at 150 characters by MaxLength, which matches the length rule used
        /// for validation.
        /// </summary>
        [MaxLength(150)]
        [Display(Name= "AssignmentName")]
        public string AssignmentName_1 {get; set;}

        [MaxLength(150)]
        [Display(Name= "AssignmentName")]
        public string AssignmentName_2 {get; set;}
         
        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year, because
        /// ApplyFormatInEditMode applies the display format to edit fields as well.
        /// </summary>
        [Display(Name= "DueDate")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? DueDate_1 {get; set;}

        [Display(Name= "DueDate")]
        [GenericCompare(CompareToPropertyName="DueDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        public DateTime? DueDate_2 {get; set;}
         
        /// <summary>
        /// Nullable, so leaving the choice empty means no filter on this field. A set value goes
        /// out as the text True or False from bool.ToString.
        /// </summary>
        [Display(Name= "AllowLateSubmission")]
        public bool? AllowLateSubmission_1 {get; set;}

        [Display(Name= "AllowLateSubmission")]
        public bool? AllowLateSubmission_2 {get; set;}
         
        /// <summary>
        /// byte? limits the value to 0 through 255, so a larger posted number cannot bind to this
        /// property.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "QuestionCount")]
        public byte? QuestionCount_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="QuestionCount_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "QuestionCount")]
        public byte? QuestionCount_2 {get; set;}
         
        /// <summary>
        /// Same 0 to 255 byte range as QuestionCount, with the same start and end comparison.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "MaxMinutesAllowed")]
        public byte? MaxMinutesAllowed_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="MaxMinutesAllowed_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "MaxMinutesAllowed")]
        public byte? MaxMinutesAllowed_2 {get; set;}
         
        /// <summary>
        /// short? can hold values up to 32767. The digits-only pattern also keeps out the negative
        /// values that the type could otherwise hold.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "MaxScore")]
        public short? MaxScore_1 {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="MaxScore_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name= "MaxScore")]
        public short? MaxScore_2 {get; set;}
         
        /// <summary>
        /// Builds the statement text only; running it and reading the results are left to the
        /// caller.
        /// </summary>
        public string Search()
        {
            // The four positional arguments must come first, because T-SQL does not allow
            // positional arguments after a named one. Each criterion then adds ", @Name=value"
            // only when it is non-null. Numbers pass through valNull with true, text with false,
            // and dates go through ToDateString first. For example, setting only EntryID_1 to 5
            // gives the fixed part followed by ", @EntryID_1=" and valNull("5", true).
            return " exec " + SysDataSP + " 'ClassAssignment', 'Search', " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (SchoolCourseFK_1 == null ? "" : ", @SchoolCourseFK_1=" + Utils.valNull(SchoolCourseFK_1.ToString(), true))
                + (SchoolCourseFK_2 == null ? "" : ", @SchoolCourseFK_2=" + Utils.valNull(SchoolCourseFK_2.ToString(), true))
                + (SchoolClassFK_1 == null ? "" : ", @SchoolClassFK_1=" + Utils.valNull(SchoolClassFK_1.ToString(), true))
                + (SchoolClassFK_2 == null ? "" : ", @SchoolClassFK_2=" + Utils.valNull(SchoolClassFK_2.ToString(), true))
                + (ClassTeacherFK_1 == null ? "" : ", @ClassTeacherFK_1=" + Utils.valNull(ClassTeacherFK_1.ToString(), true))
                + (ClassTeacherFK_2 == null ? "" : ", @ClassTeacherFK_2=" + Utils.valNull(ClassTeacherFK_2.ToString(), true))
                + (AssignmentName_1 == null ? "" : ", @AssignmentName_1=" + Utils.valNull(AssignmentName_1, false))
                + (DueDate_1 == null ? "" : ", @DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1)))
                + (DueDate_2 == null ? "" : ", @DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2)))
                + (AllowLateSubmission_1 == null ? "" : ", @AllowLateSubmission_1=" + Utils.valNull(AllowLateSubmission_1.ToString(), true))
                + (QuestionCount_1 == null ? "" : ", @QuestionCount_1=" + Utils.valNull(QuestionCount_1.ToString(), true))
                + (QuestionCount_2 == null ? "" : ", @QuestionCount_2=" + Utils.valNull(QuestionCount_2.ToString(), true))
                + (MaxMinutesAllowed_1 == null ? "" : ", @MaxMinutesAllowed_1=" + Utils.valNull(MaxMinutesAllowed_1.ToString(), true))
                + (MaxMinutesAllowed_2 == null ? "" : ", @MaxMinutesAllowed_2=" + Utils.valNull(MaxMinutesAllowed_2.ToString(), true))
                + (MaxScore_1 == null ? "" : ", @MaxScore_1=" + Utils.valNull(MaxScore_1.ToString(), true))
                + (MaxScore_2 == null ? "" : ", @MaxScore_2=" + Utils.valNull(MaxScore_2.ToString(), true));
        }
    }
}
