/*
 * Deletes and reads WsHeritageApi records by building command text for the shared helpers M and V,
 * with DTO.WsHeritageApi turning each reader into a list. DeleteWsHeritageApi first runs
 * BusinessLogic.ValidateBeforePost and then CheckWsHeritageApiBeforeChange. That check reloads the
 * stored row through the EntryID overload and throws when the row is gone, when its SysRowVersion
 * differs, or when the ownership check refuses. The other readers add paging from
 * WsHeritageApi.ALL, plus optional ordering or filter text that they check first.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> DeleteWsHeritageApi(WsHeritageApi WsHeritageApi)
        {
            string str = "";
            string str2 = "";
            // Both checks must pass before any delete text is built, because M is reached only
            // after neither of them has thrown.
            await BusinessLogic.ValidateBeforePost(WsHeritageApi, CrudAction.Delete);
            await CheckWsHeritageApiBeforeChange(WsHeritageApi);
            str2 = WsHeritageApi.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(str2))
            {
                str2 = OTWB.B(1525);
            }
            str = str + OTWB.B(1492638) + str2;
            // Substring(5) drops the first five characters of the joined text, so that text must
            // be at least five characters long or Substring throws.
            int num = await M(OTWB.B(2138916), str.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return num;
        }

        /// <summary>
        /// Returns the stored row after three checks: exactly one row must exist, its SysRowVersion
        /// must match the caller's, and a differing updater must pass the lookups below. Example:
        /// CreatedBy 5 with UpdatedBy 5 skips the ownership lookups, while UpdatedBy 8 enters them.
        /// </summary>
        private static async Task<WsHeritageApi> CheckWsHeritageApiBeforeChange(WsHeritageApi WsHeritageApi)
        {
            List<WsHeritageApi> existing = await CRUD.WsHeritageApi(WsHeritageApi.EntryID);
            if (existing == null || existing.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            WsHeritageApi WsHeritageApi2 = existing[0];
            if (WsHeritageApi2.SysRowVersion != WsHeritageApi.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }
            if (WsHeritageApi.UpdatedBy.HasValue && WsHeritageApi2.CreatedBy.HasValue && WsHeritageApi2.CreatedBy.Value != WsHeritageApi.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + WsHeritageApi.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row for the updater ends the check early and allows the change.
                if (configs != null && configs.Count > 0)
                {
                    return WsHeritageApi2;
                }
                List<UserData> list = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + WsHeritageApi2.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted first user row leads to the permission query.
                // Otherwise the stored row is returned without it.
                if (list != null && list.Count > 0 && list[0].IsActive && !list[0].IsDeleted)
                {
                    DataTable dT = await GetDTAsync(OTWB.B(1492892) + WsHeritageApi.UpdatedBy.Value.ToString() + OTWB.B(2226) + WsHeritageApi2.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // No rows, or a first cell equal to the OTWB.B(1534) text, counts as a
                    // refusal.
                    if (dT == null || dT.Rows.Count == 0 || dT.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return WsHeritageApi2;
        }

        public async static Task<List<WsHeritageApi>> GetWsHeritageApi()
        {
            SqlDataReader rdr = await V(Models.WsHeritageApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsHeritageApi(rdr);
        }

        public async static Task<List<WsHeritageApi>> WsHeritageApi(int EntryID)
        {
            SqlDataReader rdr = await V(OTWB.B(2138955) + EntryID.ToString(CultureInfo.InvariantCulture));
            List<WsHeritageApi> result = DTO.WsHeritageApi(rdr);
            return result;
        }

        public async static Task<List<WsHeritageApi>> GetWsHeritageApiByQuery(string Query)
        {
            // Query.ToLower throws on null. The 250-character limit is skipped when the lowered
            // text equals the OTWB.B(1525) text.
            if (Query.ToLower() != OTWB.B(1525) && Query.Length > 250)
            {
                throw new Exception(OTWB.B(1932544));
            }
            SqlDataReader rdr = await V(OTWB.B(2139022) + SingleQuotesExceptNull(Query));
            return DTO.WsHeritageApi(rdr);
        }

        public static async Task<List<WsHeritageApi>> GetWsHeritageApi(string whereClause, int PageNumber, int PageSize)
        {
            SqlDataReader rdr = await V(Models.WsHeritageApi.ALL(whereClause, PageNumber, PageSize));
            return DTO.WsHeritageApi(rdr);
        }

        public async static Task<List<WsHeritageApi>> GetWsHeritageApi(string whereClause, string orderByColumnName, int orderByType, int PageNumber, int PageSize)
        {
            // An empty or null column name skips the check. Otherwise only letters, digits,
            // underscore, dot and square brackets pass, so "[Title]" passes and "Title desc" fails
            // on the space.
            if (!string.IsNullOrEmpty(orderByColumnName) && !Regex.IsMatch(orderByColumnName, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid order by column name.");
            }
            SqlDataReader rdr = await V(Models.WsHeritageApi.ALL(whereClause, PageNumber, PageSize) + OTWB.B(1493668) + orderByColumnName + OTWB.B(1493675) + orderByType.ToString(CultureInfo.InvariantCulture));
            return DTO.WsHeritageApi(rdr);
        }

        public static async Task<List<WsHeritageApi>> WsHeritageApi(string whereClause, int PageNumber, int PageSize, string orderByClause)
        {
            // orderByClause is appended as given, so a false IsFilterCondition result throws
            // before any reading.
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await V(Models.WsHeritageApi.ALL(whereClause, PageNumber, PageSize) + orderByClause);
            return DTO.WsHeritageApi(rdr);
        }
    }
}
