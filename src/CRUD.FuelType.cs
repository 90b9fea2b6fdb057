/*
 * Handles fuel type edit, delete and reads on the CRUD partial class. Update and Delete both run
 * BusinessLogic.ValidateBeforePost first, then GetForUpdate. GetForUpdate reloads the stored row
 * by EntryID, rejects a mismatched SysRowVersion, and checks a permission chain when the submitted
 * UpdatedBy differs from the stored CreatedBy. Update compares each submitted column with the
 * stored one and calls K only when at least one differs. The read methods build query text from
 * FuelType.ALL or StringTable fragments, pass it to V and map the reader with DTO.FuelType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared column changed; otherwise returns the rows DTO.FuelType
        /// maps from K's reader. Callers must handle the null case separately from an empty list.
        /// </summary>
        public async static Task<List<FuelType>> Update(FuelType fuelType)
        {
            await BusinessLogic.ValidateBeforePost(fuelType, CrudAction.Edit);
            string changes = "", where = "", newValue = "", oldValue = "";
            // GetForUpdate throws when the record is missing, stale or not editable by this user,
            // so nothing is written in those cases. The stored row it returns is the baseline for
            // every comparison below.
            FuelType existing = await GetForUpdate(fuelType);
            // EntryID goes only into the key clause and is never compared, so it cannot appear
            // among the changes.
            newValue = valNull(fuelType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += StringTable.Get(1492638) + newValue;
            // Old and new values are compared as the strings valNull produces, so two values that
            // format the same way count as unchanged.
            newValue = valNull(fuelType.FuelTypeName); oldValue = valNull(existing.FuelTypeName);
            if (newValue != oldValue)
            {
                changes += StringTable.Get(1501912) + newValue;
            }
            newValue = valNull(fuelType.UpdatedBy.ToString(), true); oldValue = valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes += StringTable.Get(1492412) + newValue;
            newValue = valNull(ToDateString(fuelType.UpdatedOn)); oldValue = valNull(ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes += StringTable.Get(1492464) + newValue;
            newValue = valNull(fuelType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += StringTable.Get(1492516) + newValue;

            // With no differing column no write is attempted.
            if (changes == "") return null;
            // Substring(2) drops the first two characters of the change text and Substring(5)
            // drops the first five of the key text, so the fragments appended above must start
            // with separators of exactly those lengths.
            SqlDataReader reader = await K(StringTable.Get(1501947), changes.Substring(2), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            return DTO.FuelType(reader);
        }
        /// <summary>
        /// Returns the integer M gives back for the key clause built from EntryID.
        /// </summary>
        public async static Task<int> Delete(FuelType fuelType)
        {
            await BusinessLogic.ValidateBeforePost(fuelType, CrudAction.Delete);
            string where = "", id = "";
            // The returned row is discarded; the call is made only for its existence, row-version
            // and permission checks.
            await GetForUpdate(fuelType);
            id = fuelType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = StringTable.Get(1525);
            where += StringTable.Get(1492638) + id; return await M(StringTable.Get(1501947), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
        }
        /// <summary>
        /// The check order matters: existence, then SysRowVersion, then cross-user permission. A
        /// stale copy is rejected even when its sender would otherwise be permitted.
        /// </summary>
        private async static Task<FuelType> GetForUpdate(FuelType fuelType)
        {
            List<FuelType> list = await FuelType(fuelType.EntryID);
            // Count != 1 rejects both a missing row and an EntryID that matches more than one row.
            if (list == null || list.Count != 1) throw new Exception(StringTable.Get(1492669));
            FuelType existing = list[0];
            if (existing.SysRowVersion != fuelType.SysRowVersion) throw new Exception(StringTable.Get(1492740));
            // The permission chain runs only when both ids are present and differ, so users
            // editing their own records, or records with no creator, skip it.
            if (fuelType.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != fuelType.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(StringTable.Get(14533) + fuelType.UpdatedBy.Value.ToString() + StringTable.Get(14705));
                // Any matching config row grants the edit at once and skips the remaining lookups.
                if (config != null && config.Count > 0) return existing;
                List<UserData> users = await DTO.UserData(StringTable.Get(393123) + GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) + StringTable.Get(393186) + existing.CreatedBy.Value.ToString() + StringTable.Get(16452) + 1.ToString() + StringTable.Get(16477) + 1.ToString());
                // If the user lookup finds no active, non-deleted row, the final check is skipped
                // and the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await GetDTAsync(StringTable.Get(1492892) + fuelType.UpdatedBy.Value.ToString() + StringTable.Get(2226) + existing.CreatedBy.Value.ToString() + StringTable.Get(1492969), false, "", "");
                    // Denies when the query returns no row, or when its first cell equals the
                    // StringTable value compared here.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == StringTable.Get(1534))
                    {
                        throw new Exception(StringTable.Get(1492988));
                    }
                }
            }
            return existing;
        }

        public async static Task<List<FuelType>> AllFuelTypes()
        {
            return DTO.FuelType(await V(ErpWeb.Services.Models.FuelType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Returns a list even though EntryID is meant to select at most one row; GetForUpdate
        /// enforces the single-row case.
        /// </summary>
        public async static Task<List<FuelType>> FuelType(int EntryID)
        {
            return DTO.FuelType(await V(StringTable.Get(1501976) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        #region Auto complete Filter
        public async static Task<List<FuelType>> FuelTypeAutoComplete(string text)
        {
            // The 150-character limit is skipped when the lowered text equals the StringTable
            // sentinel. A null text throws a NullReferenceException from ToLower.
            if (text.ToLower() != StringTable.Get(1525) && text.Length > 150) throw new Exception(StringTable.Get(1502033));
            return DTO.FuelType(await V(StringTable.Get(1502152) + SingleQuotesExceptNull(text)));
        }
        public async static Task<List<FuelType>> FuelTypePage(string filter, int pageNumber, int pageSize)
        {
            return DTO.FuelType(await V(ErpWeb.Services.Models.FuelType.ALL(filter, pageNumber, pageSize)));
        }
        #endregion
        #region Filter
        public async static Task<List<FuelType>> FuelTypeFilter(string filter, string sortColumn, int sortOrder, int pageNumber, int pageSize)
        {
            // Only word characters and dots are accepted. The pattern also matches an empty
            // string, and a null sortColumn skips the check and concatenates as empty.
            if (sortColumn != null && !Regex.IsMatch(sortColumn, @"^[\w.]*\z")) throw new ArgumentException(nameof(sortColumn));
            return DTO.FuelType(await V(ErpWeb.Services.Models.FuelType.ALL(filter, pageNumber, pageSize) + StringTable.Get(1493668) + sortColumn + StringTable.Get(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion
        #region Filter
        public async static Task<List<FuelType>> FuelTypeFilter(string filter, int pageNumber, int pageSize, string condition)
        {
            // The raw condition is appended after ALL's output only after IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.FuelType(await V(ErpWeb.Services.Models.FuelType.ALL(filter, pageNumber, pageSize) + condition));
        }

        #endregion
    }
}
