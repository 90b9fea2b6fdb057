/*
 * Reads, updates and deletes rows of the WsFidelityApis table. It builds SQL text and maps each
 * resulting SqlDataReader into a list through DTO.WsFidelityApi. The query overloads start from
 * WsFidelityApi.ALL with a where text and paging, and can append a column equality or an extra
 * condition. CU and D both call GetForUpdate first, which reloads the row by EntryID, compares
 * SysRowVersion and checks whether the updating user may change another user's record. Only after
 * it returns does either method build its statement, and CU writes only the columns whose values
 * differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsFidelityApi>> WsFidelityApi()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsFidelityApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsFidelityApi(dr);
        }

        public static async Task<List<WsFidelityApi>> WsFidelityApi(string XWHERE, int offset, int size)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsFidelityApi.ALL(XWHERE, offset, size));
            return DTO.WsFidelityApi(dr);
        }

        /// <summary>
        /// Appends an equality on the named column after the ALL text, with the int formatted using
        /// the invariant culture; e.g. column "IsDeleted" and value 0 add " AND [IsDeleted]=0".
        /// </summary>
        public static async Task<List<WsFidelityApi>> WsFidelityApi(string XWHERE, string column, int value, int offset, int size)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsFidelityApi.ALL(XWHERE, offset, size) + " AND [" + column + "]=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsFidelityApi(dr);
        }

        public static async Task<List<WsFidelityApi>> WsFidelityApi(string XWHERE, int offset, int size, string extra)
        {
            // The extra text is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first; otherwise "Invalid filter" is thrown before Utils.V is
            // called.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsFidelityApi.ALL(XWHERE, offset, size) + extra);
            return DTO.WsFidelityApi(dr);
        }

        public static async Task<List<WsFidelityApi>> WsFidelityApi(int id)
        {
            // Single-row lookup by primary key; GetForUpdate expects exactly one row back for an
            // existing ID.
            SqlDataReader dr = await Utils.V("SELECT * FROM WsFidelityApis WHERE [WsFidelityApiID]=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsFidelityApi(dr);
        }

        public static async Task<List<WsFidelityApi>> allBy(string filterValue)
        {
            // Values longer than 250 characters are rejected unless the lowercased value equals
            // Constants.Null.
            if (filterValue.ToLower() != Constants.Null && filterValue.Length > 250)
            {
                throw new Exception(Messages.INVALID_VALUE);
            }

            // The text "null" in any casing selects rows where FunctionName IS NULL, so "NULL"
            // gives "[FunctionName] IS NULL". Any other value is compared with = after
            // Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V("SELECT * FROM WsFidelityApis WHERE [FunctionName]" + (filterValue.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(filterValue)));
            return DTO.WsFidelityApi(dr);
        }

        public static async Task<List<WsFidelityApi>> CU(WsFidelityApi entity)
        {
            // Validation with CrudAction.Edit runs before the stored row is loaded, so an entity
            // that fails it never reaches the concurrency and ownership checks.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            // Collects the SET list as ", [Column]=value" fragments, one for each changed column,
            // while sql holds the key condition.
            string wsFidelityApiId = "";
            string sql = "";
            string a = "";
            string b = "";

            // Throws when the row is missing, its SysRowVersion differs, or the updater may not
            // edit the creator's record; the returned row is the baseline for the comparisons
            // below.
            WsFidelityApi oldData = await GetForUpdate(entity);

            a = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql += " AND [WsFidelityApiID]=" + a;

            // Both sides go through Utils.valNull and a fragment is added only when the results
            // differ. For example, FunctionName changing from "A" to "B" adds one fragment, while
            // an unchanged HttpEndPoint adds none.
            a = Utils.valNull(entity.FunctionName); b = Utils.valNull(oldData.FunctionName);
            if (a != b) wsFidelityApiId += ", [FunctionName]=" + a;
            a = Utils.valNull(entity.HttpEndPoint); b = Utils.valNull(oldData.HttpEndPoint);
            if (a != b) wsFidelityApiId += ", [HttpEndPoint]=" + a;
            a = Utils.valNull(entity.HttpMethod); b = Utils.valNull(oldData.HttpMethod);
            if (a != b) wsFidelityApiId += ", [HttpMethod]=" + a;
            a = Utils.valNull(entity.XmlRoot); b = Utils.valNull(oldData.XmlRoot);
            if (a != b) wsFidelityApiId += ", [XmlRoot]=" + a;
            a = Utils.valNull(entity.XmlRootHdr); b = Utils.valNull(oldData.XmlRootHdr);
            if (a != b) wsFidelityApiId += ", [XmlRootHdr]=" + a;
            a = Utils.valNull(entity.XmlRootIn); b = Utils.valNull(oldData.XmlRootIn);
            if (a != b) wsFidelityApiId += ", [XmlRootIn]=" + a;
            a = Utils.valNull(entity.XmlRootOut); b = Utils.valNull(oldData.XmlRootOut);
            if (a != b) wsFidelityApiId += ", [XmlRootOut]=" + a;
            a = Utils.valNull(entity.Notes); b = Utils.valNull(oldData.Notes);
            if (a != b) wsFidelityApiId += ", [Notes]=" + a;
            a = Utils.valNull(entity.HttpResponseEndPoint); b = Utils.valNull(oldData.HttpResponseEndPoint);
            if (a != b) wsFidelityApiId += ", [HttpResponseEndPoint]=" + a;
            a = Utils.valNull(entity.UpdatedBy.ToString(), true); b = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (a != b) wsFidelityApiId += ", [UpdatedBy]=" + a;
            a = Utils.valNull(Utils.ToDateString(entity.UpdatedOn)); b = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (a != b) wsFidelityApiId += ", [UpdatedOn]=" + a;
            a = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true); b = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a != b) wsFidelityApiId += ", [IsDeleted]=" + a;

            // With no changed column nothing is written and null is returned, so callers must
            // handle null as well as a list.
            if (wsFidelityApiId == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops " AND ". For example, ",
            // [IsDeleted]=1" becomes "[IsDeleted]=1" and " AND [WsFidelityApiID]=7" becomes
            // "[WsFidelityApiID]=7".
            SqlDataReader dr = await Utils.K("WsFidelityApis", wsFidelityApiId.Substring(2), sql.Substring(5).Replace("] AND [", "]="));
            return DTO.WsFidelityApi(dr);
        }

        public static async Task<int> D(WsFidelityApi entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            string whereCondition = "";
            string xWHERE = "";

            // Called for its checks: it throws when the row is missing, stale or protected from
            // this user, which stops the delete.
            WsFidelityApi oldData = await GetForUpdate(entity);

            xWHERE = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(xWHERE)) xWHERE = Constants.Null;
            whereCondition += " AND [WsFidelityApiID]=" + xWHERE;

            // Only one condition is built, so for EntryID 7 the clause passed on is just
            // "[WsFidelityApiID]=7".
            return await Utils.M("WsFidelityApis", whereCondition.Substring(5).Replace("] AND [", "]="));
        }

        /// <summary>
        /// Shared guard for CU and D, checked in order. The row must exist exactly once and its
        /// SysRowVersion must match the caller's copy. When UpdatedBy is set and differs from
        /// CreatedBy, the updater also needs permission.
        /// </summary>
        private static async Task<WsFidelityApi> GetForUpdate(WsFidelityApi entity)
        {
            List<WsFidelityApi> list = await WsFidelityApi(entity.EntryID);
            if (list == null || list.Count != 1) throw new Exception("The record does not exist.");

            WsFidelityApi oldData = list[0];
            if (oldData.SysRowVersion != entity.SysRowVersion) throw new Exception("The record was changed by another user. Please reload it.");

            if (entity.UpdatedBy.HasValue && oldData.CreatedBy.HasValue && oldData.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // Any non-deleted Configs row for the updater skips the remaining ownership checks
                // and returns the stored row.
                List<Config> configs = await DTO.Config("SELECT * FROM Configs WHERE [UserEntryID]=" + entity.UpdatedBy.Value.ToString() + " AND [IsDeleted]=0");
                if (configs != null && configs.Count > 0) return oldData;

                // Loads the creator through GetUserData with page number and size 1, passing the
                // session's user and session IDs, or Constants.Null when they are absent.
                List<UserData> users = await DTO.UserData("EXEC GetUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Constants.Null)
                    + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, Constants.Null)
                    + "', @EntryID=" + oldData.CreatedBy.Value.ToString()
                    + ", @PageNumber=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());

                // The hierarchy check applies only to a creator that is found, active and not
                // deleted; otherwise the stored row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserHierarchy WHERE [ParentUserID]=" + entity.UpdatedBy.Value.ToString()
                        + " AND [ChildUserID]=" + oldData.CreatedBy.Value.ToString() + " AND [IsDeleted]=0", false, "", "");
                    // The updater must be a non-deleted parent of the creator in UserHierarchy; a
                    // null table, no rows or a count of "0" all reject the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return oldData;
        }
    }
}
