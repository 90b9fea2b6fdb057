/*
 * Reads, checks and deletes WsElvedorUploadFileTokenTrans rows by building SQL text and sending it
 * through the Utils helpers, with DTO mapping each returned reader to a list. The list overloads
 * differ only in how the query text is formed: the model's ALL builder with paging values, a
 * checked numeric filter plus a quoted filter, or ALL with an appended clause. Delete runs
 * validation, then the private Get, which reloads the row by EntryID and enforces the version and
 * rights checks. Only after both pass does Utils.M receive the delete.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Any failure in validation or in Get throws before SQL is sent, so nothing is deleted;
        /// otherwise the count reported by Utils.M is returned.
        /// </summary>
        public static async Task<int> Delete(WsElvedorUploadFileTokenTrans wsElvedorUploadFileTokenTrans)
        {
            await BusinessLogic.ValidateBeforePost(wsElvedorUploadFileTokenTrans, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var id = "";
            var str = "";
            // Only Get's checks matter here, since its returned row is discarded; a missing row, a
            // stale SysRowVersion or a refused rights check throws.
            await Get(wsElvedorUploadFileTokenTrans);
            str = wsElvedorUploadFileTokenTrans.EntryID.ToString(CultureInfo.InvariantCulture);
            id = id + " WHERE EntryID=" + str;
            // Substring(7) cuts the leading " WHERE ", so EntryID 42 gives " WHERE EntryID=42" and
            // then "EntryID=42".
            return await ErpWeb.Services.MyCode.Utils.M("WsElvedorUploadFileTokenTrans", id.Substring(7).Replace("''", "NULL"));
        }

        public static async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans()
        {
            // Passes an empty text filter and the shared default page values to the model's ALL
            // builder.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileTokenTrans.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsElvedorUploadFileTokenTrans(sqlDataReader);
        }

        public static async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(string textFilter, string filter)
        {
            // textFilter must be empty or parse as an int, and a non-empty filter may hold at most
            // 150 characters, or the call throws before any query runs.
            if (textFilter.ToLower() != "" && !int.TryParse(textFilter, out var _))
                throw new Exception("invalid param");
            if (filter.ToLower() != "" && filter.Length > 150)
                throw new Exception("invalid param length");
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM WsElvedorUploadFileTokenTrans WHERE " + textFilter + "  and (" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(filter) + ")");
            return DTO.WsElvedorUploadFileTokenTrans(sqlDataReader);
        }

        public static async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(string textFilter, int top, int skip)
        {
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileTokenTrans.ALL(textFilter, top, skip));
            return DTO.WsElvedorUploadFileTokenTrans(sqlDataReader);
        }

        public static async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(string textFilter, string filter, int originatingUsrUID, int top, int skip)
        {
            // The appended clauses further narrow the rows to those whose OriginatingUsrUID_
            // equals the given id.
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileTokenTrans.ALL(textFilter, top, skip) + " and (" + filter + ") and OriginatingUsrUID_=" + originatingUsrUID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorUploadFileTokenTrans(sqlDataReader);
        }

        public static async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(string textFilter, int top, int skip, string TokenValue)
        {
            // TokenValue is appended as-is after ALL's text, so IsFilterCondition must accept it
            // first or the call throws.
            if (!IsFilterCondition(TokenValue)) throw new Exception("Invalid filter");
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsElvedorUploadFileTokenTrans.ALL(textFilter, top, skip) + TokenValue);
            return DTO.WsElvedorUploadFileTokenTrans(sqlDataReader);
        }

        /// <summary>
        /// Get expects exactly one row from this EntryID lookup.
        /// </summary>
        private static async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(int UploadFileID)
        {
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM WsElvedorUploadFileTokenTrans WHERE EntryID=" + UploadFileID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsElvedorUploadFileTokenTrans(sqlDataReader);
        }

        /// <summary>
        /// Returns the stored row, not the argument. The rights check runs only when the argument's
        /// UpdatedBy and the stored CreatedBy are both set and differ; otherwise the stored row is
        /// returned at once.
        /// </summary>
        private static async Task<WsElvedorUploadFileTokenTrans> Get(WsElvedorUploadFileTokenTrans wsElvedorUploadFileTokenTrans)
        {
            var list = await WsElvedorUploadFileTokenTrans(wsElvedorUploadFileTokenTrans.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Not found EntryID_, the EntryID:");
            var wsElvedorUploadFileToken = list[0];
            if (wsElvedorUploadFileToken.SysRowVersion != wsElvedorUploadFileTokenTrans.SysRowVersion)
                throw new Exception("écrasement de version d'enregistrement");
            if (wsElvedorUploadFileTokenTrans.UpdatedBy.HasValue && wsElvedorUploadFileToken.CreatedBy.HasValue && wsElvedorUploadFileToken.CreatedBy.Value != wsElvedorUploadFileTokenTrans.UpdatedBy.Value)
            {
                // A Config row for the updating user with IsApproveSupervisor=1 lets the edit
                // through without further checks.
                var result = await DTO.Config("select * from Config where Login_=" + wsElvedorUploadFileTokenTrans.UpdatedBy.Value.ToString() + " and IsApproveSupervisor=1");
                if (result != null && result.Count > 0)
                    return wsElvedorUploadFileToken;
                // If no active, non-deleted UserData row comes back for the creator, the
                // database-function check is skipped and the stored row is returned.
                var list1 = await DTO.UserData("select * from UserData where DatabaseClassifierID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND EntryID_=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " and EntryID=" + wsElvedorUploadFileToken.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
                if (list1 != null && list1.Count > 0 && list1[0].IsActive && !list1[0].IsDeleted)
                {
                    // Passes only when the first cell of the first row reads "1"; a null table or
                    // an empty result also throws.
                    var erreur = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select dbo.IsApprobationOwnerTokenOrSuperAdmin(" + wsElvedorUploadFileTokenTrans.UpdatedBy.Value.ToString() + ",'" + wsElvedorUploadFileToken.CreatedBy.Value.ToString() + "')", false, "", "");
                    if (erreur == null || erreur.Rows.Count == 0 || erreur.Rows[0][0].ToString() != "1")
                        throw new Exception("erreur de droit de mise a jour");
                }
            }
            return wsElvedorUploadFileToken;
        }
    }
}
