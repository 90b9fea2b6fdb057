/*
 * Adds read overloads for RewardPointEarned, create and edit for RewardPointExchange, and an
 * access check for a RewardPointEarned entry. Every query and write is text built by concatenation
 * and passed to Utils helpers, and DTO turns the results into lists. Create and Edit validate
 * through BusinessLogic.ValidateBeforePost, build lists that each start with a separator, trim it
 * with Substring and pass the pieces on. Edit relies on CheckRewardPointExchangeAccess to load the
 * stored row, reject a stale SysRowVersion and enforce who may change another user's record.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static System.Threading.Tasks.Task<List<RewardPointEarned>> RewardPointEarned(string firstKey, string secondKey)
        {
            // A key passes when its lowercase form equals the text of OTWB.B(1525) or when it
            // parses as an Int32. Otherwise each key throws its own exception. The raw key strings
            // are then placed into the command text.
            if (firstKey.ToLower() != OTWB.B(1525)) if (!Int32.TryParse(firstKey, out int intRes)) throw new Exception(OTWB.B(2317411));
            if (secondKey.ToLower() != OTWB.B(1525)) if (!Int32.TryParse(secondKey, out int intRes)) throw new Exception(OTWB.B(2317498));
            SqlDataReader sqlRes = await MyCode.Utils.V(OTWB.B(2317575) + firstKey + OTWB.B(2317098) + secondKey);
            return DTO.RewardPointEarned(sqlRes);
        }

        /// <summary>
        /// With no arguments, the first page is read using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault, with an empty first argument to ALL.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<RewardPointEarned>> RewardPointEarned()
        {
            SqlDataReader sqlRes = await MyCode.Utils.V(ErpWeb.Services.Models.RewardPointEarned.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.RewardPointEarned(sqlRes);
        }

        public async static System.Threading.Tasks.Task<List<RewardPointEarned>> RewardPointEarned(int EntryID)
        {
            // The int is formatted with the invariant culture. RewardPointEarnedCheck uses this
            // overload to load a single entry by EntryID.
            SqlDataReader sqlRes = await MyCode.Utils.V(OTWB.B(2317290) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.RewardPointEarned(sqlRes);
        }

        public async static System.Threading.Tasks.Task<List<RewardPointEarned>> RewardPointEarned(string sortExpression, int pageIndex, int itemsPerPage)
        {
            SqlDataReader sqlRes = await MyCode.Utils.V(ErpWeb.Services.Models.RewardPointEarned.ALL(sortExpression, pageIndex, itemsPerPage));
            return DTO.RewardPointEarned(sqlRes);
        }

        public async static System.Threading.Tasks.Task<List<RewardPointEarned>> RewardPointEarned(string sortExpression, string fieldName, int fieldValue, int pageIndex, int itemsPerPage)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader sqlRes = await MyCode.Utils.V(ErpWeb.Services.Models.RewardPointEarned.ALL(sortExpression, pageIndex, itemsPerPage) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.RewardPointEarned(sqlRes);
        }

        public async static System.Threading.Tasks.Task<List<RewardPointEarned>> RewardPointEarned(string sortExpression, int pageIndex, int itemsPerPage, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader sqlRes = await MyCode.Utils.V(ErpWeb.Services.Models.RewardPointEarned.ALL(sortExpression, pageIndex, itemsPerPage) + filter);
            return DTO.RewardPointEarned(sqlRes);
        }

        public async static System.Threading.Tasks.Task<List<RewardPointExchange>> Create(RewardPointExchange entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // columns, values and assignments grow in step for seven fields, while keyFilter gets
            // only the RewardPoints value. The last three fields take fixed values instead of
            // anything from the entity.
            string columns = "";
            string keyFilter = "";
            string values = "";
            string assignments = "";
            string value = MyCode.Utils.valNull(entity.RewardPoints.ToString(CultureInfo.InvariantCulture), true);
            keyFilter = keyFilter + OTWB.B(2317709) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2317750);
            assignments = assignments + OTWB.B(2317779) + value;
            value = MyCode.Utils.valNull(entity.Amount.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1501457);
            assignments = assignments + OTWB.B(1501474) + value;
            value = MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entity.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;
            // Substring(2) removes the leading two characters of each list, and Substring(5)
            // removes the first five characters of keyFilter. keyFilter then goes through Replace
            // before the call.
            SqlDataReader sqlRes = await MyCode.Utils.I(OTWB.B(2317814), columns.Substring(2), values.Substring(2), assignments.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.RewardPointExchange(sqlRes);
        }

        public async static System.Threading.Tasks.Task<List<RewardPointExchange>> Edit(RewardPointExchange entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string changes = "";
            string keyFilter = "";
            string value = "";
            string oldValue = "";
            // CheckRewardPointExchangeAccess loads the stored row and throws if the row is
            // missing, if its SysRowVersion differs, or if entity.UpdatedBy may not edit it. The
            // comparisons below are made against this row.
            RewardPointExchange current = await CRUD.CheckRewardPointExchangeAccess(entity);
            value = MyCode.Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyFilter = keyFilter + OTWB.B(1492638) + value;
            // Only RewardPoints, Amount, UpdatedBy, UpdatedOn and IsDeleted are compared, and a
            // field is written only when its valNull text differs from the stored one. CreatedBy
            // and CreatedOn therefore never change here.
            value = MyCode.Utils.valNull(entity.RewardPoints.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(current.RewardPoints.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + OTWB.B(2317779) + value;
            value = MyCode.Utils.valNull(entity.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(current.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + OTWB.B(1501474) + value;
            value = MyCode.Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (value != oldValue) changes = changes + OTWB.B(1492412) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entity.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(current.UpdatedOn));
            if (value != oldValue) changes = changes + OTWB.B(1492464) + value;
            value = MyCode.Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + OTWB.B(1492516) + value;
            // With no differing field there is no write, and the result is null rather than an
            // empty list.
            if (changes == "") return null;
            SqlDataReader sqlRes = await MyCode.Utils.K(OTWB.B(2317814), changes.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.RewardPointExchange(sqlRes);
        }

        /// <summary>
        /// Returns the stored entry when the caller may change it. Exactly one row must come back
        /// for entity.EntryID, and its SysRowVersion must equal the one the caller holds, so an
        /// entry that changed since it was read is refused.
        /// </summary>
        public async static System.Threading.Tasks.Task<RewardPointEarned> RewardPointEarnedCheck(RewardPointEarned entity)
        {
            List<RewardPointEarned> entries = await RewardPointEarned(entity.EntryID);
            if (entries == null || entries.Count != 1) throw new Exception(OTWB.B(1492669));
            RewardPointEarned current = entries[0];

            // Check concurrency
            if (current.SysRowVersion != entity.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and the stored CreatedBy both have values
            // and differ. Editing one's own entry, or any case with a missing id, goes straight to
            // the return.
            if (entity.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + entity.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // If the config lookup for the updating user returns rows, no further check is
                // made. Otherwise the creator is looked up through UserData using the session user
                // id and session id, each of which defaults to the text of OTWB.B(1525) when
                // absent.
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // Only an active, not-deleted user row leads to the second query. If no such
                    // row comes back, the method returns without throwing. If it does come back,
                    // an empty result or a first cell equal to the text of OTWB.B(1534) throws.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable table = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + entity.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return current;
        }
    }
}
