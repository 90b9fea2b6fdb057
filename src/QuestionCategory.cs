/*
 * Describes one question category row: it renders the row's fields as an "@"/"&" text, builds SQL
 * text for its related question banks, child categories and parent, and builds calls to a stored
 * procedure for paged lists, row navigation and filtered searches. All those strings come from the
 * current property values and are handed to DTO readers or returned to the caller to run. The
 * parent is read once and then kept on the instance. The static procedure name is shared by every
 * caller of the static builders, while each search object carries its own copy.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbQuestionCategory", Schema = "dbo")]
    public partial class QuestionCategory
    {
        public QuestionCategory() { }
        /// <summary>
        /// The field is static, so assigning SysDataSP changes the procedure used by ALL and every
        /// Row method for all callers until it is set again; the getter is private, so outside code
        /// can only write it.
        /// </summary>
        private static string _SysDataSP = "qtbQuestionCategory_Select"; public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return "QuestionCategory"; } }
        public string _TableName { get { return "tbQuestionCategory"; } }
        public string _SelectSQL { get { return "SELECT * FROM \"tbQuestionCategory\""; } }

        /// <summary>
        /// Strips "{" and "&amp;" from the parameter form but not "}", so a row with EntryID 5,
        /// name Math, IsDeleted false and SysRowVersion 3 gives
        /// "EntryID@5QuestionCategoryName@MathIsDeleted@FalseSysRowVersion@3}".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("{", "").Replace("&", "");
        }
        /// <summary>
        /// Defaults to withParents true, so the parent's own field text is nested in place of the
        /// ParentFK number, and reading each parent may query it. Braces are removed, "@" becomes
        /// ":", and every comma, including any inside a name, is followed by a line break.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("{", "").Replace("}", "").Replace(",", ",\n").Replace("@", ":");
        }
        /// <summary>
        /// Each field is written as "&amp;Name@value" inside braces, and a field is skipped when it
        /// is null or empty, so with EntryID 5, name Math, no parent, no audit values, IsDeleted
        /// false, SysRowVersion 3 and no SysRef the result is
        /// "{&amp;EntryID@5&amp;QuestionCategoryName@Math&amp;IsDeleted@False&amp;SysRowVersion@3}".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID is written only from 1 upward, so a row still holding the default 0 leaves
            // it out; IsDeleted and SysRowVersion are always written. With withParents set, the
            // parent's text is built by the same method and recurses up the chain until a row has
            // no ParentFK.
            return ""
                + "" + "{"
                + (EntryID >= 1 ? "" + "&" + "EntryID@" + EntryID.ToString() + "" : "")
                + (string.IsNullOrEmpty(QuestionCategoryName) ? "" : "" + "&" + "QuestionCategoryName@" + QuestionCategoryName + "")
                + (!ParentFK.HasValue ? "" : (withParents ? "" + "&" + "QuestionCategoryParentFK@" + QuestionCategoryParentFK.ToStringUrlParameters(withParents) + "" : "" + "&" + "ParentFK@" + ParentFK.ToString() + ""))
                + (!CreatedBy.HasValue ? "" : "" + "&" + "CreatedBy@" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "" + "&" + "CreatedOn@" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "" + "&" + "UpdatedBy@" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "" + "&" + "UpdatedOn@" + UpdatedOn.ToString() + "")
                + "" + "&" + "IsDeleted" + "@" + IsDeleted.ToString() + ""
                + "" + "&" + "SysRowVersion" + "@" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "" : "" + "&" + "SysRef" + "@" + SysRef + "")
                + "" + "}";
        }
        /// <summary>
        /// Removes braces and "&amp;", leaving the "Name@value" pairs run together with no
        /// separator between them.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #region Virtual Properties ToMany
        /// <summary>
        /// sqlFilter is appended right after the EntryID number with no space or keyword added, so
        /// it has to begin with its own clause text, for example " AND \"IsDeleted\" = 0" giving
        /// "... WHERE \"QuestionCategoryFK\" = 5 AND \"IsDeleted\" = 0".
        /// </summary>
        public async virtual Task<ICollection<QuestionBank>> QuestionBankQuestionCategoryFKs(string sqlFilter = "") { return DTO.QuestionBank_X("SELECT * FROM \"tbQuestionBank\" WHERE \"QuestionCategoryFK\" = " + EntryID.ToString() + sqlFilter); }
        /// <summary>
        /// Child categories are the rows whose ParentFK equals this row's EntryID, and sqlFilter is
        /// appended in the same way as for the question banks.
        /// </summary>
        public async virtual Task<ICollection<QuestionCategory>> QuestionCategoryParentFKs(string sqlFilter = "") { return DTO.QuestionCategory_X("SELECT * FROM \"tbQuestionCategory\" WHERE \"ParentFK\" = " + EntryID.ToString() + sqlFilter); }

        #endregion
        #region Virtual Properties ToOne
        /// <summary>
        /// Holds the parent after its first read, so later reads on the same instance reuse it
        /// without building a new query.
        /// </summary>
        private QuestionCategory _QuestionCategoryParentFK;
        [InverseProperty("QuestionCategoryParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual QuestionCategory QuestionCategoryParentFK
        {
            get
            {
                // A null ParentFK returns null without any query. Otherwise the cached parent is
                // returned, or the first row whose EntryID equals ParentFK is fetched and stored.
                // If no row matches, the field stays null and the next read queries again.
                return ParentFK == null ? null : _QuestionCategoryParentFK ??
                    (_QuestionCategoryParentFK = DTO.QuestionCategory_X("SELECT * FROM \"tbQuestionCategory\" WHERE \"EntryID\" = " + ParentFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        #region STATIC
        /// <summary>
        /// Produces procedure-call text of the form "[proc] 'user', 'session', search, pageNo,
        /// pageSize". The invariant culture keeps the numbers as plain digits, so page 2 of 25 ends
        /// in ", 2, 25" whatever the server's culture is.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same leading arguments as ALL, but passes the bare word First and the anchor id
        /// where ALL passes the page number and page size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", First, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same as RowFirst with the word Last.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", Last, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same as RowFirst with the word Previous, and id names the row to step back from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", Previous, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same as RowFirst with the word Next, and id names the row to step forward from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", Next, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? ParentFK { get; set; }
        public string QuestionCategoryName { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    public partial class QuestionCategory_Search
    {
        public QuestionCategory_Search() { }
        /// <summary>
        /// Unlike the entity's static name, this field belongs to each search object, so overriding
        /// it affects only that instance's Search call.
        /// </summary>
        private string _SysDataSP = "qtbQuestionCategory_Select"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Arguments follow a fixed order: user, session, then EntryID_1, EntryID_2,
        /// QuestionCategoryName_1, ParentFK_1 and ParentFK_2. An unset number becomes null through
        /// "?." before it reaches valNull, whose second argument is true for the numeric columns
        /// and false for the name.
        /// </summary>
        public string Search()
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true) + ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                + ", " + MyCode.Utils.valNull(QuestionCategoryName_1?.ToString(), false)
                + ", " + MyCode.Utils.valNull(ParentFK_1?.ToString(), true) + ", " + MyCode.Utils.valNull(ParentFK_2?.ToString(), true);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public string QuestionCategoryName_1 { get; set; }
    }
}
