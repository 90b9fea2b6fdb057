/*
 * Reads WsUnityAccountStmt rows and deletes one row by stored procedure. Every read builds query
 * text for MyCode.Utils.V and maps the reader with DTO.WsUnityAccountStmt. Delete first runs
 * BusinessLogic.ValidateBeforePost and then Update, which writes nothing: it re-reads the row by
 * EntryID, compares SysRowVersion and applies a cross-user approval check, throwing on any
 * failure. Only after that guard passes is the delete statement built and sent through
 * MyCode.Utils.M. The read overloads differ only in how they extend the query: by key, by three
 * matched fields, by page, by parent column or by a caller filter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<int> Delete(WsUnityAccountStmt Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, MyCode.Utils.CrudAction.Delete);

            string sqlWS = "";
            string preID = "";

            // Update acts as a guard here. It throws if the row is missing, if it changed since
            // the caller read it, or if the caller may not act on another user's row.
            var _WsUnityAccountStmt = await Update(Obj);

            preID = Obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(preID))
            {
                preID = "null";
            }
            sqlWS += ("EXEC dbo.WsUnityAccountStmtGenericDelete " + preID);

            // Substring(5) drops the leading "EXEC ", so for EntryID 12 M receives
            // "dbo.WsUnityAccountStmtGenericDelete 12" together with the name
            // SpGenericDynamicSQLExec. The int result of the task is returned unchanged.
            return await MyCode.Utils.M("SpGenericDynamicSQLExec", sqlWS.Substring(5).Replace(":;", "?="));
        }

        /// <summary>
        /// Returns the stored row for Obj.EntryID once it passes the existence, row-version and
        /// permission checks. The row-version check runs before any permission query, so a stale
        /// Obj fails without further database calls.
        /// </summary>
        public static async System.Threading.Tasks.Task<WsUnityAccountStmt> Update(WsUnityAccountStmt Obj)
        {
            System.Threading.Tasks.Task<List<WsUnityAccountStmt>> T2 = WsUnityAccountStmt(Obj.EntryID);
            var WsUnityAccountStmtInDB = await T2;
            // Exactly one row must come back; a null list or a count of zero throws.
            if (WsUnityAccountStmtInDB == null || WsUnityAccountStmtInDB.Count != 1) throw new Exception("تعداد ردیف های قابل ویرایش یک ردیف نمی تواند باشد");

            var _WsUnityAccountStmt = WsUnityAccountStmtInDB[0];
            // Optimistic concurrency: Obj must carry the SysRowVersion it was read with, and any
            // change to the stored row since then throws.
            if (_WsUnityAccountStmt.SysRowVersion != Obj.SysRowVersion) throw new Exception("ردیف در حال استفاده توسط دیگر کاربران ویرایش یا حذف شده است");

            List<Config> Configs = null;
            List<UserData> UserDatas = null;
            // The permission chain runs only when UpdatedBy and CreatedBy are both set and differ.
            // A user acting on their own row, or a row with no creator, skips it.
            if (Obj.UpdatedBy.HasValue && _WsUnityAccountStmt.CreatedBy.HasValue && _WsUnityAccountStmt.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                // A Config row with code AollowApproveByRealUpdater whose value equals the
                // updater's id lets that updater through with no further query.
                Configs = await DTO.Config("where code = 'AollowApproveByRealUpdater' and value = " + Obj.UpdatedBy.Value.ToString() + " ");
                if (Configs == null || Configs.Count == 0)
                {

                    // Calls GetAdminCheckerApprover with the session user id, the session id (each
                    // with "null" as the fallback argument) and the creator's id. Only an active,
                    // non-deleted first row leads to the branch-assignment check; any other result
                    // lets the call pass.
                    UserDatas = await DTO.UserData("EXEC [dbo].[GetAdminCheckerApprover] " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "'," + _WsUnityAccountStmt.CreatedBy.Value.ToString() + ", " + 1 + ", " + 1);
                    if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                    {

                        // Selects OK when Bpa2_UserAssignBranchesForOperation links the updater to
                        // the creator as operator. No table, no rows or NOK throws.
                        System.Threading.Tasks.Task<System.Data.DataTable> T3 = MyCode.Utils.GetDTAsync(" if exists(select top 1 id from Bpa2_UserAssignBranchesForOperation where UserID = " + Obj.UpdatedBy.Value.ToString() + " and OperatorUserID = " + _WsUnityAccountStmt.CreatedBy.Value.ToString() + ") select 'OK' else select 'NOK' ");
                        var dT = await T3;
                        if (dT == null || dT.Rows.Count == 0 || dT.Rows[0][0].ToString() == "NOK")
                        {
                            throw new Exception("امکان تایید ردیف های ایجاد شده توسط شما وجود ندارد");
                        }
                        else dT = null;
                    }
                    else UserDatas = null;
                }
                else Configs = null;
            }
            
            return _WsUnityAccountStmt;
        }

        /// <summary>
        /// Default listing with no ordering text and the default page number and size from
        /// MyCode.Utils.
        /// </summary>
        internal static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> WsUnityAccountStmt()
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUnityAccountStmt.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsUnityAccountStmt(dr);
        }

        /// <summary>
        /// Fetches at most one row by EntryID; callers such as Update treat the length of the list
        /// as the existence test.
        /// </summary>
        internal static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> WsUnityAccountStmt(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(@"SELECT Top(1) * FROM WsUnityAccountStmt
                                                                            where WsUnityAccountStmt.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUnityAccountStmt(dr);
        }

        /// <summary>
        /// Finds at most one row matching all three values, and any of them may be the text null in
        /// any letter case. For Description and AccountStatementDate, null becomes IS NULL; other
        /// values are checked first: ExternalID must parse as int, Description may hold at most 50
        /// characters and the date must pass DateTime.TryParse. A null argument throws at ToLower.
        /// </summary>
        internal static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> WsUnityAccountStmt(string ExternalID, string Description, string AccountStatementDate)
        {
            int ip;
            if (ExternalID.ToLower() != "null")
                if (!int.TryParse(ExternalID, out ip)) throw new Exception("مقدار وارد شده برای ref_ext_id باید از نوع عدد باشد");

            if (Description.ToLower() != "null")
                if (Description.Length > 50) throw new Exception("طول رشته درج شده برای ref_stmt_comment نباید از 50 بیشتر باشد");

            if (AccountStatementDate.ToLower() != "null")
            {
                DateTime dt;
                if (!DateTime.TryParse(AccountStatementDate, out dt)) throw new Exception("مقدار درج شده برای value_date باید از نوع تاریخ باشد");
            }
            // Description and date are wrapped by SingleQuotesExceptNull, while ExternalID is
            // placed as given, which is why it must parse as int unless it is the null text.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(@"SELECT Top(1) * FROM WsUnityAccountStmt
                                                                            where ref_ext_id = " + ExternalID + @"
                                                                            and ref_stmt_comment" + (Description.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(Description)) + @"
                                                                            and value_date" + (AccountStatementDate.ToLower() == "null" ? " IS NULL" : " =  " + MyCode.Utils.SingleQuotesExceptNull(AccountStatementDate)));
            return DTO.WsUnityAccountStmt(dr);
        }

        internal static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> WsUnityAccountStmt(string OrderBy, int PageNo, int RowsOfPage)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUnityAccountStmt.ALL(OrderBy, PageNo, RowsOfPage));
            return DTO.WsUnityAccountStmt(dr);
        }

        /// <summary>
        /// ParentColumn is inserted as raw text, so IsColumnName checks it first. The result is the
        /// ALL query followed by, for example, " and Col = 7".
        /// </summary>
        internal static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> WsUnityAccountStmt(string OrderBy, string ParentColumn, int ParentID, int PageNo, int RowsOfPage)
        {
            if (!IsColumnName(ParentColumn)) throw new ArgumentException("Invalid column name.", nameof(ParentColumn));
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUnityAccountStmt.ALL(OrderBy, PageNo, RowsOfPage) + " and " + ParentColumn + " = " + ParentID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUnityAccountStmt(dr);
        }

        /// <summary>
        /// Condition is appended verbatim after the ALL query, so it must pass IsFilterCondition
        /// first; the default empty string adds nothing.
        /// </summary>
        internal static async System.Threading.Tasks.Task<List<WsUnityAccountStmt>> ReadLazy(string OrderBy, int PageNo, int RowsOfPage, string Condition = "")
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUnityAccountStmt.ALL(OrderBy, PageNo, RowsOfPage) + Condition);
            return DTO.WsUnityAccountStmt(dr);
        }

    }
}
