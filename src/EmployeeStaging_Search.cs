/*
 * Holds search criteria for employee staging rows and turns them into the text of a stored
 * procedure call. Each criterion is a pair: a _1 property for the low end of a range and a _2
 * property for the high end. Each of the _2 properties except Notes_2 has a GenericCompare rule
 * requiring it to be greater than or equal to its _1 partner. Model binding fills the criteria
 * from a request, while SysDataSP is kept out of binding and is read only inside the class. Search
 * reads the session user and session id, adds a named argument for each criterion that is not
 * null, and returns the finished command string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Exclude stops MVC model binding from setting SysDataSP from request values, so the procedure
    /// name comes from its default or from code that assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EmployeeStaging_Search
    {
        /// <summary>
        /// Every criterion starts null, so calling Search with nothing set gives only the procedure
        /// name, the user entry id and the session id.
        /// </summary>
        public EmployeeStaging_Search()
        {
        }

        #region Fields

        /// <summary>
        /// Lower bound of the EntryID range. The pattern ^\d+$ is checked against the value's text,
        /// so -3 fails with the numbers-only message while 0 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }



        /// <summary>
        /// Lower bound for PayGradeEmployeeFK, under the same digits-only rule as the other integer
        /// keys.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeEmployeeFK")]
        public int? PayGradeEmployeeFK_1 { get; set; }



        /// <summary>
        /// Lower bound of the PayGradeEmployeeStartDate range. It is shown and edited as a
        /// two-digit day, an abbreviated month name and a four-digit year, and Search formats it
        /// with Utils.ToDateString rather than ToString.
        /// </summary>
        [Display(Name = "PayGradeEmployeeStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayGradeEmployeeStartDate_1 { get; set; }

        [Display(Name = "PayGradeEmployeeEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayGradeEmployeeEndDate_1 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemScheduleFK")]
        public int? PayItemScheduleFK_1 { get; set; }



        [Display(Name = "PayItemScheduleStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayItemScheduleStartDate_1 { get; set; }

        [Display(Name = "PayItemScheduleEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayItemScheduleEndDate_1 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeFK")]
        public int? PayGradeFK_1 { get; set; }



        /// <summary>
        /// Notes has no numeric rule, only a 500-character limit from MaxLength. Search passes it
        /// to Utils.valNull with false, where the integer criteria pass true.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SupportFK")]
        public int? SupportFK_1 { get; set; }




        /// <summary>
        /// Upper bound of EntryID. GenericCompare is set to compare it with EntryID_1 using
        /// GreaterThanOrEqual, so EntryID_1 = 10 with EntryID_2 = 7 is meant to fail with the
        /// end-before-start message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
        CompareToPropertyName = "EntryID_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(
        CompareToPropertyName = "EmployeeFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeEmployeeFK")]
        [GenericCompare(
        CompareToPropertyName = "PayGradeEmployeeFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayGradeEmployeeFK_2 { get; set; }



        /// <summary>
        /// Upper bound of the PayGradeEmployeeStartDate range, compared against
        /// PayGradeEmployeeStartDate_1 with the same greater-or-equal rule as the integer pairs.
        /// </summary>
        [Display(Name = "PayGradeEmployeeStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(
        CompareToPropertyName = "PayGradeEmployeeStartDate_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PayGradeEmployeeStartDate_2 { get; set; }

        [Display(Name = "PayGradeEmployeeEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(
        CompareToPropertyName = "PayGradeEmployeeEndDate_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PayGradeEmployeeEndDate_2 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemScheduleFK")]
        [GenericCompare(
        CompareToPropertyName = "PayItemScheduleFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayItemScheduleFK_2 { get; set; }



        [Display(Name = "PayItemScheduleStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(
        CompareToPropertyName = "PayItemScheduleStartDate_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PayItemScheduleStartDate_2 { get; set; }

        [Display(Name = "PayItemScheduleEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(
        CompareToPropertyName = "PayItemScheduleEndDate_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PayItemScheduleEndDate_2 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayGradeFK")]
        [GenericCompare(
        CompareToPropertyName = "PayGradeFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayGradeFK_2 { get; set; }



        /// <summary>
        /// Notes_2 has only the 500-character limit. Unlike the other upper bounds, it has no
        /// GenericCompare rule tying it to Notes_1.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SupportFK")]
        [GenericCompare(
        CompareToPropertyName = "SupportFK_1",
        ErrorMessage = "End value must be greater than or equal to start value",
        OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? SupportFK_2 { get; set; }


        #endregion Fields

        /// <summary>
        /// Default procedure name, a schema-qualified bracketed identifier that Search places at
        /// the very start of the command text.
        /// </summary>
        string _SysDataSP = "[Payroll].[MyEmployeesStaging]";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can change the target
        /// procedure while only this class can read it.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                // The assigned value is not checked, so whatever is set becomes the leading text
                // of every later Search result.
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds and returns the call text without executing it.
        /// </summary>
        public string Search()
        {
            // The two leading positional arguments are the session's user entry id and the session
            // id after Utils.SingleQuotesExceptNull. Each non-null criterion then appends ",
            // @Name=" and its value, in the fixed order of the ternaries below. For example, with
            // only EntryID_1 = 5 and PayGradeFK_2 = 9 set, the text is the procedure name, three
            // spaces, the user id, ", ", the quoted session id, then ", @EntryID_1=" +
            // Utils.valNull("5", true) and ", @PayGradeFK_2=" + Utils.valNull("9", true). Date
            // arguments are written with spaces around the equals sign and go through
            // Utils.ToDateString first.
            String Sp =
              SysDataSP + "   " +
              Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
              Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
              + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
              + (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
              + (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
              + (PayGradeEmployeeFK_1 == null ? "" : ", @PayGradeEmployeeFK_1=" + Utils.valNull(PayGradeEmployeeFK_1.ToString(), true))
              + (PayGradeEmployeeFK_2 == null ? "" : ", @PayGradeEmployeeFK_2=" + Utils.valNull(PayGradeEmployeeFK_2.ToString(), true))
              + (PayGradeEmployeeStartDate_1 == null ? "" : ", @PayGradeEmployeeStartDate_1 = " + Utils.valNull(Utils.ToDateString(PayGradeEmployeeStartDate_1)))
              + (PayGradeEmployeeStartDate_2 == null ? "" : ", @PayGradeEmployeeStartDate_2 = " + Utils.valNull(Utils.ToDateString(PayGradeEmployeeStartDate_2)))
              + (PayGradeEmployeeEndDate_1 == null ? "" : ", @PayGradeEmployeeEndDate_1 = " + Utils.valNull(Utils.ToDateString(PayGradeEmployeeEndDate_1)))
              + (PayGradeEmployeeEndDate_2 == null ? "" : ", @PayGradeEmployeeEndDate_2 = " + Utils.valNull(Utils.ToDateString(PayGradeEmployeeEndDate_2)))
              + (PayItemScheduleFK_1 == null ? "" : ", @PayItemScheduleFK_1=" + Utils.valNull(PayItemScheduleFK_1.ToString(), true))
              + (PayItemScheduleFK_2 == null ? "" : ", @PayItemScheduleFK_2=" + Utils.valNull(PayItemScheduleFK_2.ToString(), true))
              + (PayItemScheduleStartDate_1 == null ? "" : ", @PayItemScheduleStartDate_1 = " + Utils.valNull(Utils.ToDateString(PayItemScheduleStartDate_1)))
              + (PayItemScheduleStartDate_2 == null ? "" : ", @PayItemScheduleStartDate_2 = " + Utils.valNull(Utils.ToDateString(PayItemScheduleStartDate_2)))
              + (PayItemScheduleEndDate_1 == null ? "" : ", @PayItemScheduleEndDate_1 = " + Utils.valNull(Utils.ToDateString(PayItemScheduleEndDate_1)))
              + (PayItemScheduleEndDate_2 == null ? "" : ", @PayItemScheduleEndDate_2 = " + Utils.valNull(Utils.ToDateString(PayItemScheduleEndDate_2)))
              + (PayGradeFK_1 == null ? "" : ", @PayGradeFK_1=" + Utils.valNull(PayGradeFK_1.ToString(), true))
              + (PayGradeFK_2 == null ? "" : ", @PayGradeFK_2=" + Utils.valNull(PayGradeFK_2.ToString(), true))
              + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
              + (SupportFK_1 == null ? "" : ", @SupportFK_1=" + Utils.valNull(SupportFK_1.ToString(), true))
              + (SupportFK_2 == null ? "" : ", @SupportFK_2=" + Utils.valNull(SupportFK_2.ToString(), true))
              ;
            // The string is returned even when no criteria are set, in which case it holds only
            // the procedure name and the two session arguments.
            return Sp;
        }
    }
}
