/*
 * Reads WsBrarerexAccountStmt rows by EntryID, by page or by filter, and removes a row after
 * checks. Each read builds query text, runs it through Utils.V and maps the reader with
 * DTO.WsBrarerexAccountStmt. PostWsBrarerexAccountStmtA first validates through BusinessLogic.
 * InitiateWsBrarerexAccountStmtDelete then reloads the stored row and enforces the version and
 * ownership rules, and only after that does Utils.M run with the key condition.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region WsBrarerexAccountStmt

        /// <summary>
        /// The id is formatted with the invariant culture, so 42 gives EntryID=42.
        /// InitiateWsBrarerexAccountStmtDelete needs exactly one row back from this read.
        /// </summary>
        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmt(int id)
        {
            return DTO.WsBrarerexAccountStmt(await Utils.V("SELECT * FROM [WsBrarerexAccountStmt] WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmt()
        {
            return DTO.WsBrarerexAccountStmt(await Utils.V(ErpWeb.Services.Models.WsBrarerexAccountStmt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmt(string orderByClause, int pageNumber, int pageSize)
        {
            return DTO.WsBrarerexAccountStmt(await Utils.V(ErpWeb.Services.Models.WsBrarerexAccountStmt.ALL(orderByClause, pageNumber, pageSize)));
        }

        /// <summary>
        /// The filter is appended verbatim after the paged query, so IsFilterCondition must accept
        /// it; otherwise the call throws before any database work.
        /// </summary>
        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmtSearchAll(string orderByClause, int pageNumber, int pageSize, string query)
        {
            if (!IsFilterCondition(query)) throw new Exception("Invalid filter");
            return DTO.WsBrarerexAccountStmt(await Utils.V(ErpWeb.Services.Models.WsBrarerexAccountStmt.ALL(orderByClause, pageNumber, pageSize) + query));
        }

        /// <summary>
        /// column, query and method must be non-null, since ToLower is called on each. The word
        /// "all" in any letter case skips that argument's check.
        /// </summary>
        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmtSearchWithMatchingMethod(string column, string query, string method, int pageNumber, int pageSize)
        {
            if (column.ToLower() != "all")
            {
                // Other column values must parse as integers: "3" passes and "Name" throws.
                if (!int.TryParse(column, out _))
                {
                    throw new Exception("قيمة غير مسموحة في معرف السجل بالإستعلام!");
                }
            }
            // Any value other than "all" that is longer than 50 characters is rejected.
            if (query.ToLower() != "all" && query.Length > 50)
            {
                throw new Exception("قيمة غير مسموحة في عمود الاستعلام!");
            }
            if (method.ToLower() != "all" && !int.TryParse(method, out _))
            {
                throw new Exception("قيمة غير مسموحة في طريقة المقارنة!");
            }
            // Only query goes through Utils.SingleQuotesExceptNull; column and method are placed
            // as given. Rows whose [Deleted] is not 0 are left out.
            return DTO.WsBrarerexAccountStmt(await Utils.V("SELECT * FROM [WsBrarerexAccountStmt] WHERE " + column + "=" + MyCode.Utils.SingleQuotesExceptNull(query) + " AND [Deleted]=0 AND Method=" + method));
        }

        public async static Task<List<WsBrarerexAccountStmt>> WsBrarerexAccountStmtSearchMatchingMethod(string orderByClause, string column, int method, int pageNumber, int pageSize)
        {
            // Each ] in the column name is doubled and the name is bracketed, so a]b becomes
            // [a]]b], and a null column gives []. The integer method is appended as an extra AND
            // condition.
            return DTO.WsBrarerexAccountStmt(await Utils.V(ErpWeb.Services.Models.WsBrarerexAccountStmt.ALL(orderByClause, pageNumber, pageSize) + " AND [" + (column ?? "").Replace("]", "]]") + "]=" + method.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<int> PostWsBrarerexAccountStmtA(WsBrarerexAccountStmt m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            var query = "";
            var id = "";
            // Throws when the row is missing, when its version differs or when the ownership check
            // fails, so Utils.M is never reached in those cases.
            WsBrarerexAccountStmt msk = await InitiateWsBrarerexAccountStmtDelete(m);
            id = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "undefined";
            query += " AND EntryID=" + id;
            // The condition " AND EntryID=42" loses its leading " AND " through Substring(5), so
            // Utils.M receives EntryID=42.
            return await Utils.M("WsBrarerexAccountStmt", query.Substring(5).Replace("UPDATE WsBrarerexAccountStmt SET", "UPDATE WsBrarerexAccountStmt SET UpdatedBy="));
        }

        /// <summary>
        /// Returns the stored row only when exactly one row matches and its SysRowVersion equals
        /// the incoming one. When the updater differs from the creator, a Config entry for the
        /// updater lets the request through. Otherwise, if an active user row is tied to the
        /// session and the creator, a group lookup throws when it is empty or its first cell is
        /// "1".
        /// </summary>
        public async static Task<WsBrarerexAccountStmt> InitiateWsBrarerexAccountStmtDelete(WsBrarerexAccountStmt m)
        {
            var list = await WsBrarerexAccountStmt(m.EntryID);
            if (list == null || list.Count != 1) { throw new Exception("تعذر الحصول على هذا الكائن بالمعرف المعطى بالطلب."); }
            var obj = list[0];
            if (!(obj.SysRowVersion == m.SysRowVersion)) { throw new Exception("عدم تطابق التواقيع."); }
            if (m.UpdatedBy != null && obj.CreatedBy != null && obj.CreatedBy.Value != m.UpdatedBy.Value)
            {
                var cfgList = await DTO.Config("SELECT * FROM Config WHERE UserEntryID=" + m.UpdatedBy.Value.ToString() + " and ConfigKey=N'إتمام المعاملات من قبل مدير النظام'");
                if (cfgList == null || cfgList.Count == 0)
                {
                    // If no user row matches the session and the creator, the request passes
                    // without the group check.
                    var usrList = await DTO.UserData("SELECT * FROM [User] WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " AND UserEntryID=" + obj.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    if (usrList != null && usrList.Count > 0 && usrList[0].IsActive && !usrList[0].IsDeleted)
                    {
                        var table = await Utils.GetDTAsync("SELECT [UserEntryID] FROM [Config] AS CF INNER JOIN [ConfigGrp] AS CG ON CF.ConfigGrpEntryID=CG.EntryID WHERE CF.UserEntryID=" + m.UpdatedBy.Value.ToString() + " AND CG.GroupKey='" + obj.CreatedBy.Value.ToString() + "'");
                        if (table == null || table.Rows.Count == 0 || (table.Rows[0][0].ToString() == "1"))
                        {
                            throw new Exception("تعذر الحصول على مالك هذا الكائن لهذه المقام.");
                        }
                        table = null;
                    }
                    usrList = null;
                }
                cfgList = null;
            }
            return obj;
        }

        #endregion WsBrarerexAccountStmt

    }
}
