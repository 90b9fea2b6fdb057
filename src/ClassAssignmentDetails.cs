/*
 * Maps one tbClassAssignmentDetails row, which links a class assignment to a question-bank entry
 * with an optional choice count and point values, and builds text from it. ToStringUrlParameters
 * does the serializing; ToString, ToStringJson and ToStringUrl only rewrite its output. The two
 * parent properties load the linked ClassAssignment and QuestionBank rows on first read and cache
 * them, and the serializer nests them when withParents is true. The static builders only return
 * "execute" statement strings for the procedure named by SysDataSP, carrying the session's user
 * and session IDs; they do not run them.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;

// TableName:ClassAssignmentDetails
namespace ErpWeb.Services.Models
{
    [Table("tbClassAssignmentDetails", Schema = "dbo")]
    public partial class ClassAssignmentDetails
    {
        #region Initialization
        //********* Initialize ****************

        public ClassAssignmentDetails()
        {

        }

        /// <summary>
        /// Static, so every instance and the static builders below share one value; the private
        /// getter lets other code replace the procedure name but not read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "API_GetClassAssignmentDetails";
        public string _ModelName { get => "Class Assignment-Details"; }
        public string _TableName { get => "tbClassAssignmentDetails"; }
        public string _SelectSQL { get => "Select * From ClassAssignmentDetails_DT"; }

        /// <summary>
        /// The default withParents is false, so parents are not expanded. "?" is turned into
        /// "&amp;" first so that both separators end up as "&lt;br&gt;", giving one field per HTML
        /// line.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace(Environment.NewLine, "<br/>")
                .Replace("?", "&").Replace("&", "<br>");
        }
        /// <summary>
        /// Unlike ToString, this expands parents by default and keeps the "&amp;" separators. The
        /// replacements run in the order written, and each one sees the output of the one before
        /// it.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(Environment.NewLine, "<br/>")
                .Replace("?", "&")
                .Replace("%", "percent")
                .Replace("#", "number")
                .Replace("20%3A%20", ":");
        }
        /// <summary>
        /// Writes every column in a fixed order as "&amp;Name=value&amp;". Keys below 1 and null or
        /// empty optional values give a blank value, and optional values that are present repeat
        /// their name: CreatedBy 7 gives "CreatedBy=CreatedBy:7". With EntryID 5, ClassAssignmentFK
        /// 3 and QuestionBankFK 0, the output starts
        /// "&amp;EntryID=5&amp;ClassAssignmentFK=3&amp;QuestionBankFK=&amp;CreatedBy=". When
        /// withParents is true, a set key is replaced by the parent's own serialization between
        /// "&lt;&lt;" and "&gt;&gt;". That reads the parent property, which may query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "&" +
                "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&" +
                "ClassAssignmentFK=" + (this.ClassAssignmentFK < 1 ? "&" : withParents ? "ClassAssignment<<" + this.ClassAssignmentClassAssignmentFK.ToStringUrlParameters(withParents) + ">>&" : this.ClassAssignmentFK.ToString() + "&") +
                "QuestionBankFK=" + (this.QuestionBankFK < 1 ? "&" : withParents ? "QuestionBank<<" + this.QuestionBankQuestionBankFK.ToStringUrlParameters(withParents) + ">>&" : this.QuestionBankFK.ToString() + "&") +
                "CreatedBy=" + (this.CreatedBy == null ? "" : "CreatedBy:" + this.CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (this.CreatedOn == null ? "" : "CreatedOn:" + this.CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (this.UpdatedBy == null ? "" : "UpdatedBy:" + this.UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (this.UpdatedOn == null ? "" : "UpdatedOn:" + this.UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + 
                "SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef:'" + this.SysRef + "'") + "&" +
                "MultipleChoiceCount=" + (this.MultipleChoiceCount == null ? "" : "MultipleChoiceCount:" + this.MultipleChoiceCount.ToString()) + "&" +
                "CorrectAnswerPoints=" + (this.CorrectAnswerPoints == null ? "" : "CorrectAnswerPoints:" + this.CorrectAnswerPoints.ToString()) + "&" +
                "WrongAnswerPoints=" + (this.WrongAnswerPoints == null ? "" : "WrongAnswerPoints:" + this.WrongAnswerPoints.ToString() + "&") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "&").Replace("&", "");
        }
        #endregion

        #region "SubCollections"
        public virtual async Task<ICollection<ClassAssignmentSubmitted>> ClassAssignmentSubmittedClassAssignmentDetailsFKs(string sqlFilter = "")
        {
            return null;
        }
        #endregion

        #region "SubModels"


        [InverseProperty("ClassAssignmentDetailsClassAssignmentFKs")]
        [ForeignKey("ClassAssignmentFK")]
        public virtual ClassAssignment ClassAssignmentClassAssignmentFK
        {
            // Returns null without a query when ClassAssignmentFK is below 1. Otherwise it stores
            // the first row from DTO.ClassAssignment_X for that EntryID. A row that was found is
            // reused for the life of this instance, even if ClassAssignmentFK changes later. A
            // null result is queried again on the next read.
            get { return this.ClassAssignmentFK < 1 ? null : _ClassAssignmentClassAssignmentFK ?? (_ClassAssignmentClassAssignmentFK = DTO.ClassAssignment_X("SELECT * FROM tbClassAssignment WHERE EntryID = " + this.ClassAssignmentFK.ToString()).FirstOrDefault()); }
        }
        private ClassAssignment _ClassAssignmentClassAssignmentFK;

        [InverseProperty("ClassAssignmentDetailsQuestionBankFKs")]
        [ForeignKey("QuestionBankFK")]
        public virtual QuestionBank QuestionBankQuestionBankFK
        {
            // Loads lazily in the same way, keyed on QuestionBankFK: a value of 42 sends "SELECT *
            // FROM tbQuestionBank WHERE EntryID = 42".
            get { return this.QuestionBankFK < 1 ? null : _QuestionBankQuestionBankFK ?? (_QuestionBankQuestionBankFK = DTO.QuestionBank_X("SELECT * FROM tbQuestionBank WHERE EntryID = " + this.QuestionBankFK.ToString()).FirstOrDefault()); }
        }
        private QuestionBank _QuestionBankQuestionBankFK;

        #endregion

        #region "Json"

        public static string ALL(string  search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and session IDs come from session values and fall back to "0"; the session ID
            // goes through SingleQuotesExceptNull and search goes through valNull. Paging uses the
            // invariant culture, so pageNo 2 and pageSize 25 always end the statement in
            // ",@pageNumber=2,@pageSize=25".
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search="+MyCode.Utils.valNull(search)+",@pageNumber="+ pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize="+ pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // The four Row builders share ALL's user, session and search prefix and differ only in
            // the last parameter, here @first, which carries id.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@first=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Adds @last=id instead.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@last=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
        {
            // Adds @previous=id instead.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@previous=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
        {
            // Adds @next=id instead.
            return "execute " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@next=" + id.ToString(CultureInfo.InvariantCulture);
    }
        #endregion
        /// <summary>
        /// This is separate from EntryID, which is the key the serializer writes and the one the
        /// parent lookups match in their own tables.
        /// </summary>
        public int ClassAssignmentDetailsId { get; set; }
        public int ClassAssignmentFK { get; set; }
        /// <summary>
        /// As a byte?, the value is limited to 0–255, like MultipleChoiceCount and
        /// WrongAnswerPoints; null means not set and serializes as a blank value.
        /// </summary>
        public byte? CorrectAnswerPoints { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public byte? MultipleChoiceCount { get; set; }
        public int QuestionBankFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public byte? WrongAnswerPoints { get; set; }
    }
}
