/*
 * Builds the text of a SQL exec statement for a search stored procedure from nullable filter
 * values that MVC model binding fills on this class. Search returns the statement as a string
 * without running it. It always sends the session's user entry ID and session ID first, each in
 * single quotes, then the twelve filter values.
 */
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///This class models the input values and relates them to the stored procedure used to query and return the filtered values<br />
    ///Models\CourseAssignmentDetails_Search.cs
    ///</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourseAssignmentDetails_Search
    {
        /// <summary>
        /// Stored procedure used for querying and returning the filtered values<br />
        /// Models\CourseAssignmentDetails_Search.cs 
        /// </summary>
        private string _SysDataSP = "dbo.[z_tbCourseAssignmentDetails_Search]";
        /// <summary>
        /// The getter is private, so only this class can read the name. The Bind attribute on the
        /// class keeps model binding from setting it from a request, so only code can replace the
        /// procedure.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Search appends these properties in the order they are declared here, so this order must
        /// match the procedure's parameter list.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourseAssignmentFK_1 { get; set; }
        public int? CourseAssignmentFK_2 { get; set; }
        public int? QuestionBankFK_1 { get; set; }
        public int? QuestionBankFK_2 { get; set; }
        public byte? MultipleChoiceCount_1 { get; set; }
        public byte? MultipleChoiceCount_2 { get; set; }
        public byte? CorrectAnswerPoints_1 { get; set; }
        public byte? CorrectAnswerPoints_2 { get; set; }
        public byte? WrongAnswerPoints_1 { get; set; }
        public byte? WrongAnswerPoints_2 { get; set; }

        public string Search()
        {
            // For a property with no value, ?.ToString() yields null before it reaches valNull.
            // Each value is preceded by ", ", and the final "" adds nothing.
            return "exec " + _SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                    ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                    ", " + Utils.valNull(CourseAssignmentFK_1?.ToString(), true) +
                    ", " + Utils.valNull(CourseAssignmentFK_2?.ToString(), true) +
                    ", " + Utils.valNull(QuestionBankFK_1?.ToString(), true) +
                    ", " + Utils.valNull(QuestionBankFK_2?.ToString(), true) +
                    ", " + Utils.valNull(MultipleChoiceCount_1?.ToString(), true) +
                    ", " + Utils.valNull(MultipleChoiceCount_2?.ToString(), true) +
                    ", " + Utils.valNull(CorrectAnswerPoints_1?.ToString(), true) +
                    ", " + Utils.valNull(CorrectAnswerPoints_2?.ToString(), true) +
                    ", " + Utils.valNull(WrongAnswerPoints_1?.ToString(), true) +
                    ", " + Utils.valNull(WrongAnswerPoints_2?.ToString(), true) +
                    "";
        }

    }
}
