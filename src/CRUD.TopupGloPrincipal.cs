/*
 * Reads, updates and deletes TopupGloPrincipal rows. Reads hand their query text to V and map the
 * reader with DTO.TopupGloPrincipal. UpdateTopupGloPrincipal and DeleteTopupGloPrincipal validate
 * through BusinessLogic.ValidateBeforePost and then call GetValidatedTopupGloPrincipal. That
 * method reloads the row, throws on a SysRowVersion mismatch and checks the editor's rights over
 * the creator before Utils.K or Utils.M is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipalALL()
        {
            // Uses an empty condition with the default page number and page size from Utils.
            SqlDataReader reader = await V(ErpWeb.Services.Models.TopupGloPrincipal.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TopupGloPrincipal(reader);
        }
        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipalBySearch(string column, string search)
        {
            // Column and search are each capped at 100 characters unless their lowercased text
            // equals B(1525); longer input throws before any query is built.
            if (column.ToLower() != B(1525) && column.Length > 100) throw new Exception(B(1504890));
            if (search.ToLower() != B(1525) && search.Length > 100) throw new Exception(B(1505007));

            // Each argument passes through Utils.SingleQuotesExceptNull before it is placed
            // between the fixed fragments.
            SqlDataReader reader = await V(B(1505134) + Utils.SingleQuotesExceptNull(column) + B(1505264) + Utils.SingleQuotesExceptNull(search) + B(1504343));
            return DTO.TopupGloPrincipal(reader);
        }

        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipal(int entryID)
        {
            SqlDataReader reader = await V(B(1504815) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TopupGloPrincipal(reader);
        }


        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipalPaginatedStrict(string condition, string search, int value, int page, int itemsPerPage)
        {
            // Single quotes in search are doubled, so O'Neil becomes O''Neil. A null search adds
            // nothing, because ?. yields null and string concatenation treats null as empty.
            SqlDataReader reader = await V(ErpWeb.Services.Models.TopupGloPrincipal.ALL(condition, page, itemsPerPage) + B(1493668) + search?.Replace("'", "''") + B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TopupGloPrincipal(reader);
        }

        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipalPaginated(string condition, int page, int itemsPerPage)
        {
            SqlDataReader reader = await V(ErpWeb.Services.Models.TopupGloPrincipal.ALL(condition, page, itemsPerPage));
            return DTO.TopupGloPrincipal(reader);
        }

        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipalPaginated(string condition, int page, int itemsPerPage, string suffix)
        {
            // suffix must pass IsFilterCondition and is appended with no separator after the ALL
            // text.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await V(ErpWeb.Services.Models.TopupGloPrincipal.ALL(condition, page, itemsPerPage) + suffix);
            return DTO.TopupGloPrincipal(reader);
        }

        private static async Task<TopupGloPrincipal> GetValidatedTopupGloPrincipal(TopupGloPrincipal TopupGloPrincipal)
        {
            // The row is reloaded by EntryID and exactly one row is accepted; zero or several rows
            // throw.
            List<TopupGloPrincipal> DBList = await CRUD.TopupGloPrincipal(TopupGloPrincipal.EntryID);
            if (DBList == null || DBList.Count != 1) throw new Exception(B(1492669));
            TopupGloPrincipal DBTopupGloPrincipal = DBList[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, and
            // the operation is refused.
            if (DBTopupGloPrincipal.SysRowVersion != TopupGloPrincipal.SysRowVersion) throw new Exception(B(1492740));

            // The rights check applies only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (TopupGloPrincipal.UpdatedBy.HasValue && DBTopupGloPrincipal.CreatedBy.HasValue && DBTopupGloPrincipal.CreatedBy.Value != TopupGloPrincipal.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(B(14533) + TopupGloPrincipal.UpdatedBy.Value.ToString() + B(14705));
                // Any Config row for the updater ends the check early and returns the stored row.
                if (configs != null && configs.Count > 0) return DBTopupGloPrincipal;

                // Both session values are read with B(1525) as the second argument; the creator's
                // id and two constant 1 values complete the lookup.
                List<UserData> users = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525))
                                                          + B(393186) + DBTopupGloPrincipal.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                // Only an active, undeleted first user row leads to the table check; otherwise the
                // stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(B(1492892) + TopupGloPrincipal.UpdatedBy.Value.ToString() + B(2226) + DBTopupGloPrincipal.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                    // The edit is refused when the table is null or empty, or when its first cell
                    // equals B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534)) throw new Exception(B(1492988));
                }
            }
            return DBTopupGloPrincipal;
        }

        public static async Task<List<TopupGloPrincipal>> UpdateTopupGloPrincipal(TopupGloPrincipal TopupGloPrincipal)
        {
            await BusinessLogic.ValidateBeforePost(TopupGloPrincipal, Utils.CrudAction.Edit);
            string otherFields = "";
            string scAuditTrail = "";
            string EntityField = "";
            string DBField = "";
            // Validation and the concurrency and rights check both run before any comparison, and
            // either can throw and stop the update.
            TopupGloPrincipal DBTopupGloPrincipal = await CRUD.GetValidatedTopupGloPrincipal(TopupGloPrincipal);

            // The key condition is built from EntryID only.
            EntityField = Utils.valNull(TopupGloPrincipal.EntryID.ToString(CultureInfo.InvariantCulture), true);
            scAuditTrail += B(1492638) + EntityField;

            // Nine columns, from PrincipalId through IsDeleted, are compared as formatted text
            // with the stored row; only differing ones are added to otherFields.
            EntityField = Utils.valNull(TopupGloPrincipal.PrincipalId);
            DBField = Utils.valNull(DBTopupGloPrincipal.PrincipalId);
            if (EntityField != DBField) otherFields += B(1504420) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.PrincipalType);
            DBField = Utils.valNull(DBTopupGloPrincipal.PrincipalType);
            if (EntityField != DBField) otherFields += B(1504484) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.PrinciplaUserId);
            DBField = Utils.valNull(DBTopupGloPrincipal.PrinciplaUserId);
            if (EntityField != DBField) otherFields += B(1504556) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.AccountType);
            DBField = Utils.valNull(DBTopupGloPrincipal.AccountType);
            if (EntityField != DBField) otherFields += B(1504663) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.TopupAccountId);
            DBField = Utils.valNull(DBTopupGloPrincipal.TopupAccountId);
            if (EntityField != DBField) otherFields += B(1504729) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            DBField = Utils.valNull(DBTopupGloPrincipal.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (EntityField != DBField) otherFields += B(1498208) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.UpdatedBy.ToString(), true);
            DBField = Utils.valNull(DBTopupGloPrincipal.UpdatedBy.ToString(), true);
            if (EntityField != DBField) otherFields += B(1492412) + EntityField;

            EntityField = Utils.valNull(Utils.ToDateString(TopupGloPrincipal.UpdatedOn));
            DBField = Utils.valNull(Utils.ToDateString(DBTopupGloPrincipal.UpdatedOn));
            if (EntityField != DBField) otherFields += B(1492464) + EntityField;

            EntityField = Utils.valNull(TopupGloPrincipal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DBField = Utils.valNull(DBTopupGloPrincipal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (EntityField != DBField) otherFields += B(1492516) + EntityField;
            // With no differences the method returns null and Utils.K is not called.
            if (otherFields == "") return null;

            // Substring(2) drops the first two characters of otherFields and Substring(5) the
            // first five of the key condition.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(B(1504768), otherFields.Substring(2), scAuditTrail.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.TopupGloPrincipal(reader);
        }

        public static async Task<int> DeleteTopupGloPrincipal(TopupGloPrincipal TopupGloPrincipal)
        {
            await BusinessLogic.ValidateBeforePost(TopupGloPrincipal, Utils.CrudAction.Delete);
            string filterString = "";
            string keyValue = "";
            // Running the concurrency and rights check here makes a stale version or a refused
            // editor throw before Utils.M is reached.
            TopupGloPrincipal DBTopupGloPrincipal = await CRUD.GetValidatedTopupGloPrincipal(TopupGloPrincipal);

            keyValue = TopupGloPrincipal.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyValue)) keyValue = B(1525);

            filterString = filterString + B(1492638) + keyValue;

            // The integer from Utils.M is returned unchanged.
            return await ErpWeb.Services.MyCode.Utils.M(B(1504768), filterString.Substring(5).Replace(B(1492606), B(1492621)));
        }
    }
}
