/*
 * Reads WsUnityApi rows by building query text for Utils.V and mapping the reader with
 * DTO.WsUnityApi, and deletes a row by EntryID. Delete calls BusinessLogic.ValidateBeforePost and
 * then ByID, which confirms that the row still exists, carries the caller's SysRowVersion and may
 * be changed by the acting user. Only then is the DELETE statement built and sent to Utils.M. The
 * Get overloads differ in what they append to the ALL query: nothing, a field and value, or a
 * checked suffix.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Get
        public static async Task<List<WsUnityApi>> WsUnityApi()
        {
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.WsUnityApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsUnityApi(result);
        }
        public static async Task<List<WsUnityApi>> WsUnityApi(string filter, int start, int end)
        {
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.WsUnityApi.ALL(filter, start, end));
            return DTO.WsUnityApi(result);
        }
        /// <summary>
        /// field is joined directly to value with no separator and no check, so it must carry its
        /// own text. For field " and ParentID = " and value 7, the query ends in "and ParentID =
        /// 7".
        /// </summary>
        public static async Task<List<WsUnityApi>> WsUnityApi(string filter, string field, int value, int start, int end)
        {
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.WsUnityApi.ALL(filter, start, end) + "" + field + "" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUnityApi(result);
        }
        public static async Task<List<WsUnityApi>> WsUnityApi(string filter, int start, int end, string suffix)
        {
            // suffix is appended verbatim, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.WsUnityApi.ALL(filter, start, end) + suffix);
            return DTO.WsUnityApi(result);
        }
        /// <summary>
        /// Unlike the ALL-based overloads, this selects by EntryID with no paging; ByID expects
        /// exactly one row back.
        /// </summary>
        public static async Task<List<WsUnityApi>> WsUnityApi(int RowID)
        {
            SqlDataReader result = await Utils.V("SELECT * FROM WsUnityApi WHERE EntryID = " + RowID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsUnityApi(result);
        }
        public static async Task<List<WsUnityApi>> ByText(string Text)
        {
            // Name text longer than 250 characters throws; a null Text throws at ToLower.
            if (Text.ToLower() != "" && Text.Length > 250)
            {
                throw new Exception("Text.Length > 250");
            }
            // Only active rows whose Name equals the quoted text match.
            SqlDataReader result = await Utils.V("SELECT * FROM WsUnityApi WHERE 0=0 AND IsActive = 1 AND Name = " + Utils.SingleQuotesExceptNull(Text));
            return DTO.WsUnityApi(result);
        }
        #endregion

        #region Post

        public static async Task<int> Delete(WsUnityApi entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            string vQuery = "";
            string IDs = "";
            // ByID is called for its checks. It throws before any delete text is built if the row
            // is missing, stale or not permitted.
            WsUnityApi old = await ByID(entity);
            IDs = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(IDs)) { IDs = "0"; }
            vQuery = vQuery + " DELETE FROM WsUnityApi WHERE EntryID IN (" + IDs + ")";

            // Substring(1) drops the leading space, so for EntryID 5 the second argument is
            // "DELETE FROM WsUnityApi WHERE EntryID IN (5)". The int from Utils.M is returned
            // unchanged.
            int res = await Utils.M(
                "DELETE FROM WsUnityApi WHERE EntryID IN (", vQuery.Substring(1).Replace("SELECT *", "")
            );
            return res;
        }
        /// <summary>
        /// Returns the stored row for entity.EntryID after checking that exactly one row exists and
        /// that its SysRowVersion matches the caller's.
        /// </summary>
        static async Task<WsUnityApi> ByID(WsUnityApi entity)
        {
            List<WsUnityApi> old = await CRUD.WsUnityApi(entity.EntryID);
            if (old == null || old.Count != 1) throw new Exception("Record no longer exists. Refresh the sessions and try again");
            WsUnityApi oldEntity = old[0];
            if (oldEntity.SysRowVersion != entity.SysRowVersion) throw new Exception("Another user changed this record. Refresh the sessions and try again");

            // Applies when the updater differs from the row's creator. A non-empty StandIn result
            // for the updater skips the remaining checks. Otherwise fnCanSeeAecActions is queried
            // with session values, and only an active, non-deleted first row leads to a second
            // check, which throws unless its first cell is "1".
            if (entity.UpdatedBy.HasValue && oldEntity.CreatedBy != null && oldEntity.CreatedBy.Value != entity.UpdatedBy.Value) //different user updating my record
            {
                List<Config> Standin = await DTO.Config("SELECT StandIn FROM AdUser WHERE EntryID = " + entity.UpdatedBy.Value.ToString() + " AND StandIn IS NOT NULL");
                if (Standin == null || Standin.Count == 0)
                {
                    List<UserData> canSee = await DTO.UserData("SELECT dbo.fnCanSeeAecActions(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + oldEntity.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString() + ")");
                    if (canSee != null && canSee.Count > 0 && canSee[0].IsActive && !canSee[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnCanSeeAecActions(" + entity.UpdatedBy.Value.ToString() + "," + oldEntity.CreatedBy.Value.ToString() + ")  AS UsersData", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("You do not have permission over this record. Refresh the page and try again.");
                        }
                        dt = null;
                    }
                    canSee = null;
                }
                Standin = null;
            }

            return oldEntity;
        }

        #endregion get , post
    }
}
