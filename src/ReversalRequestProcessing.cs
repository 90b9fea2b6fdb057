/*
 * Maps rows of dbo.tbReversalRequestProcessing and turns one row into several string forms.
 * ToStringUrlParameters builds the base "{key=value&...}" text, and ToString, ToStringJson and
 * ToStringUrl rewrite that text with string replacements. Parent rows are loaded lazily through
 * DTO queries the first time their properties are read. The cached result is reused after that.
 * Static helpers build "exec …_Search" command strings for paging and row-by-row navigation, using
 * the static SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbReversalRequestProcessing", Schema = "dbo")]
    public partial class ReversalRequestProcessing
    {
        // Suffix of the search procedure's name: exec <SysDataSP>_Search @SessionUserFK=...
        private const string _SearchSP = "_Search ";
        static string _tableName = "ReversalRequestProcessing";
        public string _ModelName
        {
            get { return "ReversalRequestProcessing"; }
        }
        public string _TableName
        {
            get { return "ReversalRequestProcessing"; }
        }
        /// <summary>
        /// The column list matches the properties declared at the end of the class. The table is
        /// aliased as t.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return
                    "select t.EntryID,t.ReversalRequestFK,t.ReversalRequestProcessingActionFK,t.ActionBy,t.DateStarted,t.DateCompleted,t.Notes,t.CreatedBy,t.CreatedOn,t.UpdatedBy,t.UpdatedOn" +
                    ",t.IsDeleted" +
                    ",t.SysRowVersion" +
                    ",t.SysRef" +
                    " from [dbo].[tbReversalRequestProcessing] t";
            }
        }
        /// <summary>
        /// Replaces each "&amp;" with a multi-character marker and "?" with "de-qm", and removes
        /// the model namespace prefix. Parents are never included.
        /// </summary>
        public override string ToString()
        {
            return
                ToStringUrlParameters(withParents: false).Replace("&", "⊡⊶⊷⊶").Replace("?", "de-qm").Replace("tbErpWeb.Services.Models.", "");
        }
        /// <summary>
        /// Swaps the "&amp;" marker for a comma, a line break and a quote, then turns every "="
        /// into a quoted colon. As a result, an "=" or "&amp;" inside a value such as Notes is
        /// rewritten the same way.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents: withParents).Replace("&", "⊡⊶⊷⊶").Replace("?", "de-qm").Replace("⊡⊶⊷⊶", ",\r\n\"").Replace("=", "\":\"").Replace("\"qvnullqv\"", "null");
        }
        /// <summary>
        /// Key columns below 1 are left out entirely. With withParents set, a key is replaced by
        /// the parent's own parameter string. Reading the parent property can run a DTO query, and
        /// its nesting follows the parents' own methods. A null DateCompleted is written as the
        /// literal null, not the qvnullqv placeholder, so the qvnullqv replacements in other
        /// methods leave it alone. For example, EntryID 0 gives "_Id=qvnullqv&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                (EntryID < 1 ? "_Id=qvnullqv&" : "_Id=" + EntryID + "&") +
                (ReversalRequestFK<1?"": (withParents? "ReversalRequestReversalRequestFK=" + ReversalRequestReversalRequestFK.ToStringUrlParameters(withParents) + "&" : "ReversalRequestFK="+ReversalRequestFK + "&")) +
                (ReversalRequestProcessingActionFK<1?"": (withParents? "ReversalRequestProcessingActionReversalRequestProcessingActionFK=" + ReversalRequestProcessingActionReversalRequestProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "ReversalRequestProcessingActionFK="+ReversalRequestProcessingActionFK + "&")) +
                (ActionBy<1?"": (withParents? "EmployeeActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy="+ActionBy + "&")) +
                "DateStarted=" + DateStarted + "&" +
                (!DateCompleted.HasValue ? "DateCompleted=null&" : "DateCompleted=" + DateCompleted + "&") +
                (string.IsNullOrEmpty(Notes) ? "Notes=qvnullqv&" : "Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "CreatedBy=qvnullqv&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=qvnullqv&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=qvnullqv&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=qvnullqv&" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=qvnullqv&" : "SysRef=" + SysRef + "&") +
                "}";

        }
        /// <summary>
        /// Drops the "_Id=" label and blanks out the placeholders. For example,
        /// "{_Id=7&amp;…Notes=qvnullqv&amp;" becomes "{7&amp;…Notes=&amp;".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("_Id=", "").Replace("&_Descr", "").Replace("qvnullqv", "");
        }

        #region Parent References
        /// <summary>
        /// These caches are assigned only inside the getters below. Once a parent is loaded, it
        /// stays cached for the lifetime of this object.
        /// </summary>
        ReversalRequest _reversalRequestReversalRequestFK =null;
        ReversalRequestProcessingAction _reversalRequestProcessingActionReversalRequestProcessingActionFK =null;
        Employee _employeeActionBy =null;
        [ForeignKey("ReversalRequestFK")]
        [InverseProperty("ReversalRequestProcessingReversalRequestFKs")]
        public virtual ReversalRequest ReversalRequestReversalRequestFK { 
            get { 
                // A key below 1 returns null without a query. Otherwise, the first row with a
                // matching EntryID is cached. If no row matches, null is stored, so the next read
                // queries again. The same pattern applies to the other two parents.
                return ReversalRequestFK<1?null: _reversalRequestReversalRequestFK ?? (_reversalRequestReversalRequestFK = DTO.ReversalRequest_X("SELECT * FROM tbReversalRequest WHERE EntryID="+ReversalRequestFK).FirstOrDefault());
            } 
        }
        [ForeignKey("ReversalRequestProcessingActionFK")]
        [InverseProperty("ReversalRequestProcessingReversalRequestProcessingActionFKs")]
        public virtual ReversalRequestProcessingAction ReversalRequestProcessingActionReversalRequestProcessingActionFK { 
            get { 
                return ReversalRequestProcessingActionFK<1?null: _reversalRequestProcessingActionReversalRequestProcessingActionFK ?? (_reversalRequestProcessingActionReversalRequestProcessingActionFK = DTO.ReversalRequestProcessingAction_X("SELECT * FROM tbReversalRequestProcessingAction WHERE EntryID="+ReversalRequestProcessingActionFK).FirstOrDefault());
            } 
        }
        [ForeignKey("ActionBy")]
        [InverseProperty("ReversalRequestProcessingActionBys")]
        public virtual Employee EmployeeActionBy { 
            get { 
                return ActionBy<1?null: _employeeActionBy ?? (_employeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID="+ActionBy).FirstOrDefault());
            } 
        }
        #endregion
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@_PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_Id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_IdGreaterThan={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_IdSmallerThan={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + _SearchSP +
                "@SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                ",@SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                $",@_SearchString1={Utils.valNull(search)},@_IdGreaterThan={id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime DateStarted { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats an EntryID below 1 as having no identity and writes the
        /// placeholder. For the three key columns below, values below 1 also mean "no parent".
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int ReversalRequestFK { get; set; }
        public int ReversalRequestProcessingActionFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
