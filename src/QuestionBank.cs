/*
 * Maps a row of dbo.tbQuestionBank to an object. Its ToStringUrlParameters turns the fields into
 * key=value text with a quote after each value. ToString, ToStringJson and ToStringUrl are all
 * built from that text by string replacement, so a change to its format changes all four. The
 * parent school and question category are loaded the first time they are read and then kept in
 * private fields. Child collections are fetched through DTO by QuestionBankFK. Static methods
 * build EXEC statements against SysDataSP for paging and moving between rows, always passing the
 * session's user entry ID and session ID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbQuestionBank", Schema="dbo")]
    public partial class QuestionBank
    {
        // The question's code, which CRUD.QuestionBank.cs writes first in its insert.
        public string QuestionId { get; set; }
        /// <summary>
        /// A value below 1 counts as unset, so serialization leaves out the EntryID pair.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means there is no parent: SchoolSchoolFK returns null and serialization
        /// skips the key.
        /// </summary>
        public int SchoolFK { get; set; }
        public int QuestionCategoryFK { get; set; }
        public string QuestionSummary { get; set; }
        public string QuestionDetails { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// SysRowVersion and IsDeleted are always written by ToStringUrlParameters, even when they
        /// are zero or false.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "Service.QuestionBank"; } }
        public string _TableName { get { return "[dbo].[tbQuestionBank]"; } }
        public string _SelectSQL { get { return "SELECT * FROM _tbQuestionBank"; } }

        /// <summary>
        /// Replaces the percent-escaped forms of a single quote and a backslash, then removes every
        /// double quote. ToStringUrlParameters does not escape values, so these replacements only
        /// match escape sequences that the field values already contain.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace(Uri.EscapeDataString("'"), "''").Replace(Uri.EscapeDataString(@"\"), @"\\").Replace("\"", ""); }
        /// <summary>
        /// Does the same quote and backslash replacements as ToString. It then turns an escaped
        /// double quote into backslash-quote, an escaped ampersand into quote-comma-quote, and
        /// every question mark into quote-colon-quote. withParents defaults to true here, so the
        /// parent objects are loaded and their text is included.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(Uri.EscapeDataString("'"), "''").Replace(Uri.EscapeDataString(@"\"), @"\\").Replace(Uri.EscapeDataString("\""), "\\\"").Replace(Uri.EscapeDataString(@"&"), "\",\"").Replace("?", "\":\""); }
        /// <summary>
        /// Example with withParents false, EntryID 7, SchoolFK 3, QuestionCategoryFK 0,
        /// QuestionSummary "Q", SysRowVersion 0 and the rest unset:
        /// EntryID=7"&amp;SchoolFK=3"&amp;QuestionSummary=Q"&amp;IsDeleted=False&amp;SysRowVersion=0".
        /// When withParents is true, each foreign key is replaced by the parent's own text, which
        /// can run a database query through the parent properties.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" 
            + (EntryID < 1 ? "" : ("EntryID=" + EntryID.ToString() + "\""))
            + (SchoolFK < 1 ? "" : (withParents ? ("&SchoolSchoolFK." + SchoolSchoolFK.ToStringUrlParameters(withParents)) : ("&SchoolFK=" + SchoolFK.ToString() + "\"")))
            + (QuestionCategoryFK < 1 ? "" : (withParents ? ("&QuestionCategoryQuestionCategoryFK." + QuestionCategoryQuestionCategoryFK.ToStringUrlParameters(withParents)) : ("&QuestionCategoryFK=" + QuestionCategoryFK.ToString() + "\"")))

            + (string.IsNullOrEmpty(QuestionSummary) ? "" : ("&QuestionSummary=" + QuestionSummary + "\""))
            + (string.IsNullOrEmpty(QuestionDetails) ? "" : ("&QuestionDetails=" + QuestionDetails + "\""))

            + (CreatedBy == null ? "" : ("&CreatedBy=" + CreatedBy + "\""))
            + (CreatedOn == null ? "" : ("&CreatedOn=" + CreatedOn + "\""))
            + (UpdatedBy == null ? "" : ("&UpdatedBy=" + UpdatedBy + "\""))
            + (UpdatedOn == null ? "" : ("&UpdatedOn=" + UpdatedOn + "\""))

            + ("&IsDeleted=" + IsDeleted.ToString())

            + ("&SysRowVersion=" + SysRowVersion.ToString() + "\"")
            + (string.IsNullOrEmpty(SysRef) ? "" : (",SysRef=" + SysRef + "\""))
                ;
        }
        /// <summary>
        /// Removes the EntryID key and all quotes, so the example from ToStringUrlParameters
        /// becomes 7&amp;SchoolFK=3&amp;QuestionSummary=Q&amp;IsDeleted=False&amp;SysRowVersion=0.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("EntryID=", "").Replace("\"", ""); }

        /// <summary>
        /// Passes "&amp;QuestionBankFK=" plus EntryID, followed directly by sqlFilter, to DTO. This
        /// means sqlFilter needs its own leading separator. The method has no await, so it runs
        /// synchronously. On failure it logs a report under "QuestionBank", raises an alert for
        /// "Administrator" and returns null, so callers must check for null.
        /// </summary>
        public virtual async Task<ICollection<ClassAssignmentDetails>> ClassAssignmentDetailsQuestionBankFKs(string sqlFilter = "")
        {
            try
            {
                return DTO.ClassAssignmentDetails_X("&QuestionBankFK=" + EntryID.ToString() + sqlFilter);
            }
            catch (Exception ex)
            {
                string strTitle = "Service.QuestionBank.ClassAssignmentDetailsQuestionBankFKs";

                string strException = ErpWeb.Services.MyCode.Utils.BuildExceptionReport(ex);
                ErpWeb.Services.MyCode.Sys.Exception_Add("QuestionBank", strTitle, strException, 0);
                ErpWeb.Services.MyCode.Utils.Alert_Add(string.Join(", ", strException), "system", "Administrator");

                return null;
            }
        }

        /// <summary>
        /// Works the same way as ClassAssignmentDetailsQuestionBankFKs, but returns course
        /// assignment details and logs under its own title.
        /// </summary>
        public virtual async Task<ICollection<CourseAssignmentDetails>> CourseAssignmentDetailsQuestionBankFKs(string sqlFilter = "")
        {
            try
            {
                return DTO.CourseAssignmentDetails_X("&QuestionBankFK=" + EntryID.ToString() + sqlFilter);
            }
            catch (Exception ex)
            {
                string strTitle = "Service.QuestionBank.CourseAssignmentDetailsQuestionBankFKs";

                string strException = ErpWeb.Services.MyCode.Utils.BuildExceptionReport(ex);
                ErpWeb.Services.MyCode.Sys.Exception_Add("QuestionBank", strTitle, strException, 0);
                ErpWeb.Services.MyCode.Utils.Alert_Add(string.Join(", ", strException), "system", "Administrator");

                return null;
            }
        }

        /// <summary>
        /// Works the same way as the two lookups above, but returns the question's attachments.
        /// </summary>
        public virtual async Task<ICollection<QuestionBankAttachment>> QuestionBankAttachmentQuestionBankFKs(string sqlFilter = "")
        {
            try
            {
                return DTO.QuestionBankAttachment_X("&QuestionBankFK=" + EntryID.ToString() + sqlFilter);
            }
            catch (Exception ex)
            {
                string strTitle = "Service.QuestionBank.QuestionBankAttachmentQuestionBankFKs";

                string strException = ErpWeb.Services.MyCode.Utils.BuildExceptionReport(ex);
                ErpWeb.Services.MyCode.Sys.Exception_Add("QuestionBank", strTitle, strException, 0);
                ErpWeb.Services.MyCode.Utils.Alert_Add(string.Join(", ", strException), "system", "Administrator");

                return null;
            }
        }

        /// <summary>
        /// Runs a query on tbSchool by SchoolFK only when nothing is cached. A query that finds no
        /// row stores null, so it runs again on every read. The cache is not cleared when SchoolFK
        /// changes.
        /// </summary>
        [InverseProperty("QuestionBankSchoolFKs")]
        [ForeignKey("SchoolFK")]
        public virtual School SchoolSchoolFK { get { return SchoolFK < 1 ? null : _SchoolSchoolFK ?? (_SchoolSchoolFK = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID = " + SchoolFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Loads and caches the category the same way SchoolSchoolFK does, using a query on
        /// tbQuestionCategory by QuestionCategoryFK.
        /// </summary>
        [InverseProperty("QuestionBankQuestionCategoryFKs")]
        [ForeignKey("QuestionCategoryFK")]
        public virtual QuestionCategory QuestionCategoryQuestionCategoryFK { get { return QuestionCategoryFK < 1 ? null : _QuestionCategoryQuestionCategoryFK ?? (_QuestionCategoryQuestionCategoryFK = DTO.QuestionCategory_X("SELECT * FROM tbQuestionCategory WHERE EntryID = " + QuestionCategoryFK.ToString()).FirstOrDefault()); } }

        /// <summary>
        /// Holds the cached parents, and they stay for the life of this object.
        /// </summary>
        private School _SchoolSchoolFK;
        private QuestionCategory _QuestionCategoryQuestionCategoryFK;

        /// <summary>
        /// This property is static, so setting it changes the procedure used by every later ALL and
        /// Row* call.
        /// </summary>
        public static string SysDataSP { private get; set; } = "QuestionBank_X";

        /// <summary>
        /// pageNo and pageSize are written into the statement as given, with no range check. The
        /// defaults ask for page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString() + ",@pageSize=" + pageSize.ToString() + "";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext each build the same session-and-search prefix
        /// and differ only in the parameter that carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowFirst=" + id.ToString() + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowLast=" + id.ToString() + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowPrevious=" + id.ToString() + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1").ToString() + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")).ToString() + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowNext=" + id.ToString() + "";
        }
    }
}
