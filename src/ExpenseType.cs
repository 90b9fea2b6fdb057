/*
 * Maps a row of dbo.tbExpenseType and turns it into text, both as encoded strings and as EXEC
 * commands for sp_ExpenseType. ToStringUrlParameters is the base encoding of "&Name!value" pairs,
 * and ToString, ToStringJson and ToStringUrl each rewrite that string with character replacements.
 * The static ALL and Row* methods build paged-list and row-navigation calls that share one shared
 * procedure name. ExpenseType_Search builds a filtered call the same way, adding only the filters
 * that are non-null. ProbateExpensesExpenseTypeFKs loads the child expense rows that point at this
 * EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbExpenseType", Schema = "dbo")]
    public class ExpenseType
    {
        public int EntryID { get; set; }
        public string ExpenseTypeName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        /// <summary>
        /// These three read-only properties return fixed metadata strings for this model.
        /// </summary>
        public string _ModelName { get { return "expense-type"; } }
        public string _TableName { get { return "tbExpenseType"; } }
        public string _SelectSQL { get { return "EXEC sp_ExpenseType @Param, @ControllerValues"; } }

        /// <summary>
        /// Only the first "&amp;EntryID" becomes "?EntryID", and every other "&amp;" becomes ",".
        /// For EntryID 5, name Fuel, null audit fields, IsDeleted false and SysRowVersion 0, the
        /// result is
        /// "?EntryID!5,ExpenseTypeName!Fuel,CreatedBy!null,CreatedOn!null,UpdatedBy!null,UpdatedOn!null,IsDeleted!False,SysRowVersion!0'".
        /// </summary>
        public override string ToString()
        {
            var param = ToStringUrlParameters();
            var ret = param.Replace("&EntryID", "?EntryID")
                .Replace("&", ",");
            return ret;
        }
        public string ToStringJson(bool withParents = true)
        {
            var param = ToStringUrlParameters(withParents);
            // The replacements run in order. "&" is turned into "," before ",," is checked, and
            // "|" is turned into a quote last.
            var ret = param.Replace("&EntryID", "?EntryID")
                .Replace("&", ",")
                .Replace("!!", "!'!")
                .Replace(",,", ",*,").Replace("|", "'");
            return ret;
        }
        /// <summary>
        /// An EntryID below 1 is written as null, and an empty name is treated the same as a null
        /// name. The dates use DateTime's current-culture ToString, so their text depends on the
        /// server culture. A single quote always closes the string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (this.EntryID < 1 ? "&EntryID!null" : "&EntryID!" + this.EntryID.ToString() + "")
                + (string.IsNullOrEmpty(this.ExpenseTypeName) ? "&ExpenseTypeName!null" : "&ExpenseTypeName!" + this.ExpenseTypeName + "")
                + (this.CreatedBy == null ? "&CreatedBy!null" : "&CreatedBy!" + this.CreatedBy.ToString() + "")
                + (this.CreatedOn == null ? "&CreatedOn!null" : "&CreatedOn!" + this.CreatedOn.ToString() + "")
                + (this.UpdatedBy == null ? "&UpdatedBy!null" : "&UpdatedBy!" + this.UpdatedBy.ToString() + "")
                + (this.UpdatedOn == null ? "&UpdatedOn!null" : "&UpdatedOn!" + this.UpdatedOn.ToString() + "")
                + "&IsDeleted!"
                + this.IsDeleted.ToString()
                + "&SysRowVersion!"
                + this.SysRowVersion.ToString()
                + "'";
        }
        /// <summary>
        /// Removing every "&amp;" and quote leaves the pairs with no separator between them, for
        /// example "EntryID!5ExpenseTypeName!Fuel...SysRowVersion!0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("'", "");
        }
        
        
        /// <summary>
        /// Fetch DTO.ProbateExpenses using a SQL Where filter. If no filter, returns all.
        /// </summary>
        public virtual async Task<ICollection<ProbateExpenses>> ProbateExpensesExpenseTypeFKs(string sqlFilter="")
        {
            // EntryID is compared as a quoted literal. A non-empty sqlFilter is wrapped in
            // parentheses and joined with And, so an empty filter returns every child row of this
            // expense type.
            var dx = DTO.ProbateExpenses_X("SELECT * FROM tbProbateExpenses WHERE tbProbateExpenses.ExpenseTypeFK= '" + this.EntryID + "'" + (String.IsNullOrEmpty(sqlFilter) ? "" : " And (" + sqlFilter + ")"));
            return dx;
        }
        /// <summary>
        /// This name is static, so setting it changes the procedure for every later ALL and Row*
        /// call in the process.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_ExpenseType";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"
                    EXEC " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_3 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_4 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + ", @EntryID_1 = " + Utils.valNull(search)
                        + ", @EntryID_5 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form values from choosing the procedure.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ExpenseType_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ExpenseTypeName_1 { get; set; }
        public string ExpenseTypeName_2 { get; set; }

        /// <summary>
        /// Unlike ExpenseType.SysDataSP, this name is per instance, so changing it affects only
        /// this search object.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_ExpenseType";
        public ExpenseType_Search()
        {

        }
        /// <summary>
        /// The numeric filters pass true as the second valNull argument, while the name filter
        /// omits it. Each null filter is left out of the command entirely.
        /// </summary>
        public string Search()
        {
            return @"
                    EXEC " + SysDataSP + @"
                        @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                        + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                        + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                        + (ExpenseTypeName_1 == null ? "" : ", @ExpenseTypeName_1 = " + Utils.valNull(ExpenseTypeName_1));

        }
    }
}
