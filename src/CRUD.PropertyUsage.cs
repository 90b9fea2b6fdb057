/*
 * Reads, updates and deletes PropertyUsage records for the CRUD class. It builds query text,
 * passes it to the helpers V, K and M, and maps each result through DTO.PropertyUsage. The read
 * overloads differ only in how they extend the text from PropertyUsage.ALL or the
 * all-except-system-records query. Update and Delete both run BusinessLogic.ValidateBeforePost
 * first. They then call the private PropertyUsage(Delta) overload, which reloads the stored row by
 * EntryID, rejects a SysRowVersion mismatch and may check the updater against the row's creator
 * before either write is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Retrieve

        #region PropertyUsage

        /// <summary>
        /// Returns the first page with an empty name filter, using the page number and page size
        /// defaults from Utils.
        /// </summary>
        public static async Task<List<PropertyUsage>> PropertyUsage()
        {
            var PropertyUsage = await V(Services.Models.PropertyUsage.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyUsage(PropertyUsage);
        }

        public static async Task<List<PropertyUsage>> PropertyUsage(int EntryID)
        {
            // Appends the EntryID selector, the am piece and the id to the
            // all-except-system-records query; the invariant culture keeps the number's text
            // independent of the server culture.
            var PropertyUsage = await V(Services.Models.PropertyUsage.AllExceptSystemRecords + Services.Models.PropertyUsage.S.EntryID + am + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyUsage(PropertyUsage);
        }

        public static async Task<List<PropertyUsage>> PropertyUsage(string PropertyUsageName, int PageNumber, int PageSize, string SortExpression)
        {
            // SortExpression is appended raw after the ALL text, so it must pass
            // IsFilterCondition; otherwise a generic exception is thrown and no query runs.
            if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
            var PropertyUsage = await V(Services.Models.PropertyUsage.ALL(PropertyUsageName, PageNumber, PageSize) + SortExpression);
            return DTO.PropertyUsage(PropertyUsage);
        }

        public static async Task<List<PropertyUsage>> PropertyUsage(string PropertyUsageName, string ColumnName, int PropertyUsageID, int PageNumber, int PageSize)
        {
            // ColumnName is spliced into the WHERE clause, so it goes through the same check; the
            // compared value is PropertyUsageID, an int, joined with eq.
            if (!IsFilterCondition(ColumnName)) throw new Exception("Invalid filter");
            var PropertyUsage = await V(Services.Models.PropertyUsage.ALL(PropertyUsageName, PageNumber, PageSize) + " WHERE " + ColumnName + eq + PropertyUsageID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyUsage(PropertyUsage);
        }

        /// <summary>
        /// Loads the stored row that an update or delete targets and returns it as the baseline for
        /// comparison; it throws when the write must not go ahead.
        /// </summary>
        private static async Task<PropertyUsage> PropertyUsage(Services.Models.PropertyUsage Delta)
        {
            var Records = await PropertyUsage(Delta.EntryID);
            // Exactly one row must come back; zero rows or several rows for the EntryID both
            // throw.
            if (Records == null || Records.Count != 1) { throw new Exception(q.ZC(1988, 71)); }
            var OriginalRecord = Records[0];
            // If the stored SysRowVersion differs from the one the caller holds, the row changed
            // after it was read and the write is refused.
            if (OriginalRecord.SysRowVersion != Delta.SysRowVersion) { throw new Exception(q.ZC(2059, 76)); }
            // The extra checks run only when both UpdatedBy and the stored CreatedBy are set and
            // differ, that is, when someone other than the creator writes.
            if (Delta.UpdatedBy.HasValue && OriginalRecord.CreatedBy.HasValue && OriginalRecord.CreatedBy.Value != Delta.UpdatedBy.Value)
            {
                var UserConfig = await DTO.Config(q.ZC(2135, 172) + Delta.UpdatedBy.Value + q.ZC(2307, 20));
                // Any row from this config lookup for the updater ends the checks and lets the
                // write proceed.
                if (UserConfig != null && UserConfig.Count > 0) { return OriginalRecord; }
                var Creator = await DTO.UserData(q.ZC(2327, 63) + GetSessionValue(Sessions.UserEntryID, ZZ) + q.ZC(2390, 60) + GetSessionValue(Sessions.SessionID, ZZ) + q.ZC(2450, 30) + OriginalRecord.CreatedBy.Value + q.ZC(2480, 25) + 1 + q.ZC(2505, 14) + 1);
                // The permission query runs only when the user lookup returns an active,
                // non-deleted first entry; otherwise the stored record is returned without it.
                if (Creator != null && Creator.Count > 0 && Creator[0].IsActive && !Creator[0].IsDeleted)
                {
                    var Permission = await GetDTAsync(q.ZC(2519, 77) + Delta.UpdatedBy.Value + q.ZC(2596, 5) + OriginalRecord.CreatedBy.Value + q.ZC(2601, 19), false, "", "");
                    // An empty result, or a first cell equal to the compared text, throws and
                    // blocks the write.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == q.ZC(2620, 1)) { throw new Exception(q.ZC(2621, 90)); }
                }
            }
            return OriginalRecord;
        }

        #endregion PropertyUsage

        #endregion Retrieve

        #region Update

        public static async Task<List<PropertyUsage>> Update(Services.Models.PropertyUsage Delta)
        {
            // Validation runs before anything is read, so an edit that fails it never reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(Delta, CrudAction.Edit);
            string ColumnNames = "";
            string ColumnValues = "";
            string ColumnValue1, ColumnValue2;

            // Reloading the row also applies the version and ownership checks, which throw before
            // any update text is built.
            var OriginalRecord = await PropertyUsage(Delta);
            ColumnValue1 = valNull(Delta.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row key goes into ColumnValues, which becomes the target passed to K;
            // ColumnNames collects only the fields that changed.
            ColumnValues += Q.ZC(130, 123) + ColumnValue1;
            ColumnValue1 = valNull(Delta.PropertyUsageName);
            ColumnValue2 = valNull(OriginalRecord.PropertyUsageName);
            // Each field is compared as the valNull text of the new and stored values, and only a
            // difference is appended, so an unchanged field is never rewritten.
            if (ColumnValue1 != ColumnValue2) { ColumnNames += Q.ZC(852, 10) + ColumnValue1; }
            // A null MillRate becomes an empty string before valNull, so clearing the rate is
            // compared against the stored value's text.
            ColumnValue1 = valNull(Delta.MillRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ColumnValue2 = valNull(OriginalRecord.MillRate.ToString(), true);
            if (ColumnValue1 != ColumnValue2) { ColumnNames += Q.ZC(862, 10) + ColumnValue1; }
            ColumnValue1 = valNull(Delta.UpdatedBy.ToString(), true);
            ColumnValue2 = valNull(OriginalRecord.UpdatedBy.ToString(), true);
            if (ColumnValue1 != ColumnValue2) { ColumnNames += Q.ZC(872, 10) + ColumnValue1; }
            ColumnValue1 = valNull(ToDateString(Delta.UpdatedOn));
            ColumnValue2 = valNull(ToDateString(OriginalRecord.UpdatedOn));
            if (ColumnValue1 != ColumnValue2) { ColumnNames += Q.ZC(882, 11) + ColumnValue1; }
            ColumnValue1 = valNull(Delta.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ColumnValue2 = valNull(OriginalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ColumnValue1 != ColumnValue2) { ColumnNames += Q.ZC(893, 8) + ColumnValue1; }
            ColumnValue1 = valNull(Delta.ParentFK.ToString(), true);
            ColumnValue2 = valNull(OriginalRecord.ParentFK.ToString(), true);
            if (ColumnValue1 != ColumnValue2) { ColumnNames += Q.ZC(901, 10) + ColumnValue1; }

            // When no field differs there is nothing to send, and the method returns null rather
            // than an empty list, so callers must handle null.
            if (ColumnNames == "") { return null; }
            else
            {
                // Substring(2) drops the leading characters left by the first appended field
                // piece.
                ColumnNames = ColumnNames.Substring(2);
                // Substring(5) trims the front of the key piece, and any 'NOW' literal is replaced
                // with nowInDBFormat before K runs the update.
                ColumnValues = ColumnValues.Substring(5).Replace("'NOW'", nowInDBFormat);
                var PropertyUsage = await K(BelongsTo.S.PropertyUsage, ColumnNames, ColumnValues);
                return DTO.PropertyUsage(PropertyUsage);
            }
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Returns the integer result of M for the row's EntryID, after the same validation and row
        /// check that Update uses.
        /// </summary>
        public static async Task<int> Delete(Services.Models.PropertyUsage Delta)
        {
            await BusinessLogic.ValidateBeforePost(Delta, CrudAction.Delete);
            string ColumnNames = "";
            string newValue = "";
            // This call throws when the row is missing, its version differs or the ownership check
            // fails, and that stops the delete.
            Services.Models.PropertyUsage OriginalRecord = await PropertyUsage(Delta);
            newValue = Delta.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newValue)) { newValue = ZZ; }
            ColumnNames += Q.ZC(130, 123) + newValue;
            return await M(BelongsTo.S.PropertyUsage, ColumnNames.Substring(5).Replace("'NOW'", nowInDBFormat));
        }

        #endregion Delete

        #region Auxiliary

        /// <summary>
        /// Works like the first-page query but takes a name filter and paging chosen by the caller.
        /// </summary>
        public static async Task<List<PropertyUsage>> PropertyUsage(string PropertyUsageName, int PageNumber, int PageSize) 
        {
            var PropertyUsage = await V(Services.Models.PropertyUsage.ALL(PropertyUsageName, PageNumber, PageSize));
            return DTO.PropertyUsage(PropertyUsage);
        }

        public static async Task<List<PropertyUsage>> ALA(string PropertyUsageName, string Id)
        {
            // A name longer than 150 characters is rejected unless its lower-case form equals ZZ.
            if (PropertyUsageName.ToLower() != ZZ && PropertyUsageName.Length > 150) { throw new Exception(q.ZC(898, 224)); }
            // Id must parse as an int unless its lower-case form equals ZZ, because it is placed
            // into the query text without quotes.
            if (Id.ToLower() != ZZ && !int.TryParse(Id, out _)) { throw new Exception(q.ZC(1465, 26)); }

            // The name is wrapped by SingleQuotesExceptNull, while Id is inserted exactly as
            // given.
            var PropertyUsage = await V(q.ZC(1287, 129) + SingleQuotesExceptNull(PropertyUsageName) + q.ZC(1416, 35) + Id + q.ZC(1451, 14));
            return DTO.PropertyUsage(PropertyUsage);
        }

        #endregion Auxiliary
    }
}
