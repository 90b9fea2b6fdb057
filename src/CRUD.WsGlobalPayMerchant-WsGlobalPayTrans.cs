/*
 * Reads WsGlobalPayMerchant rows and creates WsGlobalPayTrans rows, converting each SqlDataReader
 * into a list through the matching DTO method. Some merchant query overloads start from
 * WsGlobalPayMerchant.ALL with a where text and paging, optionally followed by a field equality or
 * a validated suffix. Others look up one ID or concatenate three checked filter values.
 * CheckWsGlobalPayMerchant is the concurrency and ownership guard: it reloads a merchant by
 * EntryID and compares SysRowVersion. When the updater is not the creator, it also consults
 * config, user and rights data before returning the stored row. Create validates the transaction,
 * then builds column, value, assignment and condition lists in step for one call to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /* Set of functions for creating, getting and updating the DB entities.
           These functions map to-and-fro between C# classes and ERP database tables.
           These functions are async. */

        public static async Task<WsGlobalPayMerchant> CheckWsGlobalPayMerchant(WsGlobalPayMerchant item)
        {
            // Exactly one stored row must come back for the EntryID; zero rows or several both
            // throw.
            List<WsGlobalPayMerchant> existing = await WsGlobalPayMerchant(item.EntryID);
            if (existing == null || existing.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            WsGlobalPayMerchant original = existing[0];
            // A differing SysRowVersion means the row changed since the caller read it, so the
            // caller's copy is refused.
            if (original.SysRowVersion != item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Ownership checks run only when UpdatedBy and CreatedBy are both set and differ; a
            // user editing their own row skips them.
            if (item.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row returned for the updater ends the checks early and returns the
                // stored row.
                if (config != null && config.Count > 0)
                    return original;

                // The creator lookup includes the session's user and session IDs, the creator's ID
                // and the number 1 twice.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + original.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString()
                    + global::A.OTWB.B(16477) + 1.ToString());

                // The rights query runs only for a creator that is found, active and not deleted;
                // otherwise the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable rights = await GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString()
                        + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString()
                        + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table, or a first cell equal to
                    // global::A.OTWB.B(1534) all throw.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return original;
        }

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsGlobalPayMerchant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsGlobalPayMerchant(reader);
        }

        /// <summary>
        /// Single-row lookup by ID; CheckWsGlobalPayMerchant uses it to reload the stored merchant.
        /// </summary>
        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant(int id)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2038692) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsGlobalPayMerchant(reader);
        }

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant(string filterId, string filterText, string filterNumber)
        {
            int parsed;
            // Each filter may equal global::A.OTWB.B(1525) once lowercased, which skips its check.
            // Otherwise filterId and filterNumber must parse as int and filterText may hold at
            // most 50 characters, so a filterId of "12a" throws.
            if (filterId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filterId, out parsed))
                throw new Exception(global::A.OTWB.B(2038817));
            if (filterText.ToLower() != global::A.OTWB.B(1525) && filterText.Length > 50)
                throw new Exception(global::A.OTWB.B(1964408));
            if (filterNumber.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(filterNumber, out parsed))
                throw new Exception(global::A.OTWB.B(1507505));

            // Only filterText goes through SingleQuotesExceptNull; the two numeric filters are
            // inserted as given once they have passed the checks above.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2038910) + filterId
                + global::A.OTWB.B(1963857) + SingleQuotesExceptNull(filterText)
                + global::A.OTWB.B(1506321) + filterNumber);
            return DTO.WsGlobalPayMerchant(reader);
        }

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant(string where, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsGlobalPayMerchant.ALL(where, page, pageSize));
            return DTO.WsGlobalPayMerchant(reader);
        }

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant(string where, string fieldName, int fieldValue, int page, int pageSize)
        {
            // Appends the field name and the int value after the ALL text, formatting the int with
            // the invariant culture.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsGlobalPayMerchant.ALL(where, page, pageSize)
                + global::A.OTWB.B(1493668) + fieldName
                + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsGlobalPayMerchant(reader);
        }

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchant(string where, int page, int pageSize, string sqlSuffix)
        {
            // sqlSuffix is appended verbatim, so IsFilterCondition must accept it first or
            // "Invalid filter" is thrown.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsGlobalPayMerchant.ALL(where, page, pageSize) + sqlSuffix);
            return DTO.WsGlobalPayMerchant(reader);
        }

        public static async Task<List<WsGlobalPayTrans>> Create(WsGlobalPayTrans item)
        {
            // Validation with CrudAction.Create runs before any SQL text is assembled, so a
            // rejected item builds nothing.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // Each field appends to columns, values and assignments in the same order, so each
            // value lines up with its column by position. conditions receives only a subset of the
            // fields.
            string columns = "";
            string conditions = "";
            string value = "";
            string values = "";
            string assignments = "";

            // Numeric fields pass true to valNull while text and date fields do not; the merchant
            // and customer keys also go into conditions.
            value = valNull(item.WsGlobalPayMerchantFK.ToString(CultureInfo.InvariantCulture), true);
            conditions = conditions + global::A.OTWB.B(2039054) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2039113);
            assignments = assignments + global::A.OTWB.B(2039160) + value;

            value = valNull(item.PayingCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            conditions = conditions + global::A.OTWB.B(2039213) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2039262);
            assignments = assignments + global::A.OTWB.B(2039299) + value;

            value = valNull(item.TransRef);
            conditions = conditions + global::A.OTWB.B(1979569) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1979602);
            assignments = assignments + global::A.OTWB.B(1979623) + value;

            // TransAmount and CurrencyFK are stored but left out of conditions. Only the merchant,
            // customer, TransRef, TransDate and PaymentMethodFK fields are added there.
            value = valNull(item.TransAmount.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1499682);
            assignments = assignments + global::A.OTWB.B(1499709) + value;

            value = valNull(item.CurrencyFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1506533);
            assignments = assignments + global::A.OTWB.B(1506558) + value;

            value = valNull(ToDateString(item.TransDate));
            conditions = conditions + global::A.OTWB.B(1499595) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1499630);
            assignments = assignments + global::A.OTWB.B(1499653) + value;

            value = valNull(item.PaymentMethodFK.ToString(), true);
            conditions = conditions + global::A.OTWB.B(2039342) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1868883);
            assignments = assignments + global::A.OTWB.B(1868918) + value;

            // PaymentStatus, LastStatusCheckDate, CreatedBy and CreatedOn are stored without
            // joining conditions; the two dates go through ToDateString first.
            value = valNull(item.PaymentStatus);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2039389);
            assignments = assignments + global::A.OTWB.B(2039420) + value;

            value = valNull(ToDateString(item.LastStatusCheckDate));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2039457);
            assignments = assignments + global::A.OTWB.B(2039500) + value;

            value = valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = valNull(ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // These three columns receive fixed values instead of values from the item, and they
            // too stay out of conditions.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            // Narration and PaymentStatusRef close the lists, again only as stored values and not
            // as conditions.
            value = valNull(item.Narration);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1545891);
            assignments = assignments + global::A.OTWB.B(1545914) + value;

            value = valNull(item.PaymentStatusRef);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1965182);
            assignments = assignments + global::A.OTWB.B(1965219) + value;

            // The Substring calls strip the leading characters left by each list's first append,
            // and conditions also gets a Replace. The four lists then go to Utils.I, and the
            // reader it returns is mapped by DTO.WsGlobalPayTrans.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(2039549), columns.Substring(2), values.Substring(2), assignments.Substring(2),
                conditions.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WsGlobalPayTrans(reader);
        }
    }
}
