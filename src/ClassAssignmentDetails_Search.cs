/*
 * Builds the text of a T-SQL execute command that runs a stored procedure to search
 * ClassAssignmentDetails rows. Model binding fills the nullable filter properties, and Search()
 * joins them into one string. The user entry ID and session ID from session state are always
 * passed first, followed by a named parameter for each filter that is not null.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //TableName:ClassAssignmentDetails
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ClassAssignmentDetails_Search
    {
        #region search variables
        /// <summary>
        /// The getter is private, so Search() is the only reader. The Bind attribute excludes this
        /// property, so request values never replace the procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "API_GetClassAssignmentDetails";
        /// <summary>
        /// Each _1/_2 pair becomes two separately named parameters. A null filter leaves out its
        /// parameter entirely.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ClassAssignmentFK_1 { get; set; }
        public int? ClassAssignmentFK_2 { get; set; }
        public int? QuestionBankFK_1 { get; set; }
        public int? QuestionBankFK_2 { get; set; }
        /// <summary>
        /// The byte? type means model binding accepts only values from 0 to 255 for these filters.
        /// </summary>
        public byte? MultipleChoiceCount_1 { get; set; }
        public byte? MultipleChoiceCount_2 { get; set; }
        public byte? CorrectAnswerPoints_1 { get; set; }
        public byte? CorrectAnswerPoints_2 { get; set; }
        public byte? WrongAnswerPoints_1 { get; set; }
        public byte? WrongAnswerPoints_2 { get; set; }
        #endregion

        public string Search()
        {
            // Each optional part starts with a comma, which keeps the list valid whichever filters
            // are present. T-SQL named parameters make their order irrelevant.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (this.EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.ClassAssignmentFK_1 == null ? "" : ",@ClassAssignmentFK_1=" + MyCode.Utils.valNull(this.ClassAssignmentFK_1.ToString(), true)) +
                (this.ClassAssignmentFK_2 == null ? "" : ",@ClassAssignmentFK_2=" + MyCode.Utils.valNull(this.ClassAssignmentFK_2.ToString(), true)) +
                (this.QuestionBankFK_1 == null ? "" : ",@QuestionBankFK_1=" + MyCode.Utils.valNull(this.QuestionBankFK_1.ToString(), true)) +
                (this.QuestionBankFK_2 == null ? "" : ",@QuestionBankFK_2=" + MyCode.Utils.valNull(this.QuestionBankFK_2.ToString(), true)) +
                (this.MultipleChoiceCount_1 == null ? "" : ",@MultipleChoiceCount_1=" + MyCode.Utils.valNull(this.MultipleChoiceCount_1.ToString(), true)) +
                (this.MultipleChoiceCount_2 == null ? "" : ",@MultipleChoiceCount_2=" + MyCode.Utils.valNull(this.MultipleChoiceCount_2.ToString(), true)) +
                (this.CorrectAnswerPoints_1 == null ? "" : ",@CorrectAnswerPoints_1=" + MyCode.Utils.valNull(this.CorrectAnswerPoints_1.ToString(), true)) +
                (this.CorrectAnswerPoints_2 == null ? "" : ",@CorrectAnswerPoints_2=" + MyCode.Utils.valNull(this.CorrectAnswerPoints_2.ToString(), true)) +
                (this.WrongAnswerPoints_1 == null ? "" : ",@WrongAnswerPoints_1=" + MyCode.Utils.valNull(this.WrongAnswerPoints_1.ToString(), true)) +
                (this.WrongAnswerPoints_2 == null ? "" : ",@WrongAnswerPoints_2=" + MyCode.Utils.valNull(this.WrongAnswerPoints_2.ToString(), true)) +
                "";
        }
    }
}
