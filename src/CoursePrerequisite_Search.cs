/*
 * Holds the range filters for a course-prerequisite search and turns them into the text of one
 * EXEC command for a stored procedure. Each filter comes as a pair: _1 is the start of a range and
 * _2 is its end. Validation attributes check each pair before Search runs. Search adds the current
 * session's login ID and session ID, then only the filters that have a value.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Exclude stops model binding from setting SysDataSP from request data, so the procedure name
    /// can only be changed in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CoursePrerequisite_Search
    {

        string _SysDataSP = "dbo.l8p_5cV9RBseJkQCf5EO9ULTE_Search";
        /// <summary>
        /// The getter is private, so only Search reads the name; outside code can replace it but
        /// cannot read it.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }



        /// <summary>
        /// The pattern is checked against the number's text, so a negative value fails because its
        /// minus sign is not a digit.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CourseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourseFK_1 { get; set; }

        [Display(Name = "PrerequisiteFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PrerequisiteFK_1 { get; set; }

        [Display(Name = "MaxElapsedMonths")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxElapsedMonths_1 { get; set; }

        /// <summary>
        /// GenericCompare requires the end to be at least the start. For example, EntryID_1 = 10
        /// with EntryID_2 = 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CourseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CourseFK_2 { get; set; }

        [Display(Name = "PrerequisiteFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PrerequisiteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PrerequisiteFK_2 { get; set; }

        [Display(Name = "MaxElapsedMonths")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MaxElapsedMonths_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MaxElapsedMonths_2 { get; set; }

        public string Search()
        {
            // Each filter is passed as a named parameter, so the order of the appends does not
            // matter to the procedure, and a null filter adds nothing. With only CourseFK_1 = 3
            // and CourseFK_2 = 7 set, the text after the session part is ", @CourseFK_1 =" +
            // valNull("3", true) + ", @CourseFK_2 =" + valNull("7", true).
            return "EXEC " + SysDataSP
                  + " @LoginUserEntryID =" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + "" 
                 + (EntryID_1.HasValue == true ? ", @EntryID_1 =" + valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue == true ? ", @EntryID_2 =" + valNull(EntryID_2.ToString(), true) : "")
                + (CourseFK_1.HasValue == true ? ", @CourseFK_1 =" + valNull(CourseFK_1.ToString(), true) : "")
                + (CourseFK_2.HasValue == true ? ", @CourseFK_2 =" + valNull(CourseFK_2.ToString(), true) : "")
                + (PrerequisiteFK_1.HasValue == true ? ", @PrerequisiteFK_1 =" + valNull(PrerequisiteFK_1.ToString(), true) : "")
                + (PrerequisiteFK_2.HasValue == true ? ", @PrerequisiteFK_2 =" + valNull(PrerequisiteFK_2.ToString(), true) : "")
                + (MaxElapsedMonths_1.HasValue == true ? ", @MaxElapsedMonths_1 =" + valNull(MaxElapsedMonths_1.ToString(), true) : "")
                + (MaxElapsedMonths_2.HasValue == true ? ", @MaxElapsedMonths_2 =" + valNull(MaxElapsedMonths_2.ToString(), true) : "")
                ;
        }
        
    }
}
