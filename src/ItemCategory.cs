/*
 * Maps the tbItemCategory table to a model that writes itself, page and row-navigation requests,
 * and its search filters as query strings for a stored-procedure data service. Every builder
 * starts from ToStringUrlParameters or from a fixed '?pSQLCommandType=' prefix. They add the
 * static SysDataSP and the session user and session id. BudgetAnalysisItemCategoryFKs fetches
 * BudgetAnalysis rows whose ItemCategory_FK equals this EntryID, and ItemCategory_Search produces
 * command type 1 from its filter bounds.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbItemCategory", Schema = "dbo")]
    public class ItemCategory
    {
        #region  << Properties >>

        /// <summary>
        /// ToStringUrlParameters sends an empty value for any EntryID below 1, for example a new
        /// unsaved row with EntryID 0.
        /// </summary>
        public Int32 EntryID { get; set; }
        public String ItemCategoryName { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Int32? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// This is a static field, so every ItemCategory builder in the process reads the same
        /// procedure name. Assigning it once affects all later calls.
        /// </summary>
        private static String _SysDataSP = "";
        public static String SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        public String _ModelName { get { return "ItemCategory"; } }
        public String _TableName { get { return "tbItemCategory"; } }
        public String _SelectSQL { get { return "SELECT * FROM tbItemCategory " ; } }

        public override string ToString() { return this.ToStringUrlParameters(false).Replace("pUserEntryID=", "UserEntryID=").Replace("pSessionID=", "SessionID=").Replace("?","");   }
        /// <summary>
        /// ToStringJson swaps '?' for '{', '=' for ":'" and '&amp;' for "'," across the whole
        /// string, including inside ItemCategoryName.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("pUserEntryID=", "UserEntryID=").Replace("pSessionID=", "SessionID=")
                .Replace("?", "{").Replace("=", ":'").Replace("&", "',")
                ;
        }        
        /// <summary>
        /// Every column is always present. Null or empty values become empty text, and IsDeleted
        /// concatenates as 'True' or 'False'. The string ends with '&amp;pSQLCommandType=2'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string url = "?";
                                url += "&EntryID=" + (this.EntryID < 1 ? "": this.EntryID.ToString())+"";
                                url += "&ItemCategoryName=" + (string.IsNullOrEmpty(ItemCategoryName) ? "" : ItemCategoryName) + "";
                                url += "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString())+"";
                                // The nullable dates are formatted by DateTime.ToString in the
                                // current culture, not the invariant one.
                                url += "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString())+"";
                                url += "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString())+"";
                                url += "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString())+"";
                                url += "&IsDeleted=" + IsDeleted + "";
                                url += "&SysRowVersion=" + SysRowVersion + "";
            url += "&pSQLCommandType=2";
            return url;
        }
        /// <summary>
        /// Removing every '&amp;' joins the pairs directly, for example
        /// 'EntryID=5ItemCategoryName=Tools...'.
        /// </summary>
        public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("?", "").Replace("SQLCommandType=2", "") .Replace("&", ""); }

        #endregion        
        
        #region  << Relations Methods>>

        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<BudgetAnalysis>> BudgetAnalysisItemCategoryFKs(string sqlFilter = "")
        {
            // Builds 'SELECT * FROM tbBudgetAnalysis ... WHERE ItemCategory_FK=<EntryID>
            // <sqlFilter>' from BudgetAnalysis._SelectSQL and awaits DTO.BudgetAnalysis. A filter
            // must begin with a connective such as AND.
            return await DTO.BudgetAnalysis(new BudgetAnalysis()._SelectSQL + " WHERE ItemCategory_FK=" + EntryID  + " " + sqlFilter );
        }

        #endregion

        #region << URL Methods >>
        /// <summary>
        /// Defaults ask for page 1 of 25 rows under command type 3. The pageNo and pageSize values
        /// are formatted with the invariant culture so they always use plain digits.
        /// </summary>
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?pSQLCommandType=3"
                    + "&pDataSP=" + SysDataSP
                    + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)

                    + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                    + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }
        /// <summary>
        /// The four row builders share one shape and vary only the command type: 4 first, 5 last, 6
        /// previous and 7 next.
        /// </summary>
        public static string RowFirst(Int32 id, String search = "")
        {
            return "?pSQLCommandType=4"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowLast(Int32 id, String search = "")
        {
            return "?pSQLCommandType=5"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(Int32 id, String search = "")
        {
            return "?pSQLCommandType=6"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        public static string RowNext(Int32 id, String search = "")
        {
            return "?pSQLCommandType=7"
                + "&pDataSP=" + SysDataSP
                + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ItemCategory_Search
    {
        /// <summary>
        /// These are paired bounds per field, and a null bound is left out of the query.
        /// </summary>
        public Int32? EntryID_1 { get; set; }
        public String ItemCategoryName_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public String ItemCategoryName_2 { get; set; }

        /// <summary>
        /// Bind(Exclude) stops MVC model binding from setting this from posted data, so the
        /// procedure name comes from server code.
        /// </summary>
        private String _SysDataSP = "";
        public String SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

        public ItemCategory_Search() { }

        #region << Url Methods >>

        public String Search()
        {
            // Integer bounds are added as text, and the name bound is escaped with
            // EscapeDataString. Each bound is added only when it is non-null.
            return "?pSQLCommandType=1"
                        + "&pDataSP=" + SysDataSP
                        + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                        + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                        + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                        + (ItemCategoryName_1 == null ? "" : "&ItemCategoryName_1=" + System.Uri.EscapeDataString(Utils.valNull(ItemCategoryName_1, false)))
                ;
        }

        #endregion
    }
}
