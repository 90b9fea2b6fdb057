/*
 * Turns optional question-bank search filters into the text of an SQL EXEC command for a stored
 * procedure. The model is filled from a request, and Search reads its properties to build the
 * string. It sends the user and session values first, then adds a named parameter for each filter
 * that is set.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind Exclude keeps model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class QuestionBank_Search
    {
        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "QuestionBank_X";

        /// <summary>
        /// Each field has _1 and _2 properties, and Search appends both members of every pair.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? SchoolFK_1 { get; set; }
        public int? QuestionCategoryFK_1 { get; set; }
        public string QuestionSummary_1 { get; set; }
        public string QuestionDetails_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SchoolFK_2 { get; set; }
        public int? QuestionCategoryFK_2 { get; set; }
        public string QuestionSummary_2 { get; set; }
        public string QuestionDetails_2 { get; set; }

        public string Search()
        {
            // Both session lookups pass "-1" as their second argument, and the session ID is
            // wrapped by SingleQuotesExceptNull. Numeric filters call valNull with true, while the
            // string filters use the one-argument form. Parameters are grouped by field, with _1
            // before _2, not in declaration order. A null property is skipped entirely, so an
            // all-null search sends only @EntryID and @SessionID.
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ""
               + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
               + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
               + (SchoolFK_1 == null ? "" : ",@SchoolFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SchoolFK_1.ToString(), true))
               + (SchoolFK_2 == null ? "" : ",@SchoolFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SchoolFK_2.ToString(), true))
               + (QuestionCategoryFK_1 == null ? "" : ",@QuestionCategoryFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(QuestionCategoryFK_1.ToString(), true))
               + (QuestionCategoryFK_2 == null ? "" : ",@QuestionCategoryFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(QuestionCategoryFK_2.ToString(), true))
               + (QuestionSummary_1 == null ? "" : ",@QuestionSummary_1=" + ErpWeb.Services.MyCode.Utils.valNull(QuestionSummary_1))
               + (QuestionSummary_2 == null ? "" : ",@QuestionSummary_2=" + ErpWeb.Services.MyCode.Utils.valNull(QuestionSummary_2))
               + (QuestionDetails_1 == null ? "" : ",@QuestionDetails_1=" + ErpWeb.Services.MyCode.Utils.valNull(QuestionDetails_1))
               + (QuestionDetails_2 == null ? "" : ",@QuestionDetails_2=" + ErpWeb.Services.MyCode.Utils.valNull(QuestionDetails_2))
                ;
        }
    }
}
