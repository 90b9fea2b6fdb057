/*
 * Builds a T-SQL batch that runs the procedure named by SysDataSP, declares session-based
 * variables and selects rows from dbo.tbCourseAssignmentSubmitted. Properties can only be read
 * inside the class, so callers set the filters they need and then call Search to get the SQL text.
 */
using System.Web;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search parameters
    /// All fields are optional, only the inclued fields will be included in the search
    /// NOTE: Blank strings only match blank strings
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourseAssignmentSubmitted_Search
    {
        /// <summary>
        /// Paired _1/_2 properties form an inclusive range: _1 adds a "&gt;=" condition and _2 a
        /// "&lt;=" condition, each only when set; EntryID_1 = 5 with EntryID_2 = 9 keeps Entry_ID 5
        /// through 9.
        /// </summary>
        public int? EntryID_1 { set; private get; }
        public int? EntryID_2 { set; private get; }
        public int? CourseAssignmentDetailsFK_1 { set; private get; }
        public int? CourseAssignmentDetailsFK_2 { set; private get; }
        public int? StudentFK_1 { set; private get; }
        public int? StudentFK_2 { set; private get; }
        public int? QuestionBankOptionFK_1 { set; private get; }
        public int? QuestionBankOptionFK_2 { set; private get; }
        /// <summary>
        /// Single equality filter with no upper bound; its value comes from bool.ToString, giving
        /// "True" or "False" before valNull.
        /// </summary>
        public bool? IsPending_1 { set; private get; }
        /// <summary>
        /// The Bind attribute stops model binding from setting this, so it keeps the Consts value
        /// unless code assigns it.
        /// </summary>
        public string SysDataSP { set; private get; } = MyCode.Consts.SysDataSP;

        /// <summary>
        /// Searches the entities using the provided field values
        /// </summary>
        /// <returns>SQL string containing the where clause</returns>
        public string Search()
        {
            // "WHERE 1 = 1" lets each optional filter begin with AND; with no filter set, every
            // row is returned. Missing session values fall back to the literal Null.
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) + ");" +
                " SELECT TB.* FROM dbo.tbCourseAssignmentSubmitted TB WHERE 1 = 1" +
                (!EntryID_1.HasValue ? "" : " AND TB.Entry_ID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : " AND TB.Entry_ID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!CourseAssignmentDetailsFK_1.HasValue ? "" : " AND TB.CourseAssignmentDetailsFK >= " + Utils.valNull(CourseAssignmentDetailsFK_1.ToString(), true)) +
                (!CourseAssignmentDetailsFK_2.HasValue ? "" : " AND TB.CourseAssignmentDetailsFK <= " + Utils.valNull(CourseAssignmentDetailsFK_2.ToString(), true)) +
                (!StudentFK_1.HasValue ? "" : " AND TB.StudentFK >= " + Utils.valNull(StudentFK_1.ToString(), true)) +
                (!StudentFK_2.HasValue ? "" : " AND TB.StudentFK <= " + Utils.valNull(StudentFK_2.ToString(), true)) +
                (!QuestionBankOptionFK_1.HasValue ? "" : " AND TB.QuestionBankOptionFK >= " + Utils.valNull(QuestionBankOptionFK_1.ToString(), true)) +
                (!QuestionBankOptionFK_2.HasValue ? "" : " AND TB.QuestionBankOptionFK <= " + Utils.valNull(QuestionBankOptionFK_2.ToString(), true)) +
                (!IsPending_1.HasValue ? "" : " AND TB.IsPending = " + Utils.valNull(IsPending_1.ToString(), true));
        }
    }
}
