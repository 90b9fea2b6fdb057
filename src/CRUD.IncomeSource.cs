/*
 * Reads, updates and deletes IncomeSource records by building EXECUTE text for stored procedures
 * and turning each result reader into a list through DTO.IncomeSource. The read overloads differ
 * only in how that text is put together, several of them starting from IncomeSource.ALL. Put and
 * Delete first run BusinessLogic.ValidateBeforePost. They then call the private
 * IncomeSource(Entity) helper, which loads the stored row and enforces the row-version and
 * edit-permission checks before any write. Put sends only the columns whose formatted value
 * differs from the stored one.
 */
using System;
using System.Text;
using System.Globalization;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Read Operations

        public static async Task<List<IncomeSource>> IncomeSource()
        {
            // Passes an empty sort, then the page-number and page-size defaults, into the same
            // argument positions that the three-argument overload fills with OnlyActive and
            // MaxRow.
            using (var reader = await Utils.V(ErpWeb.Services.Models.IncomeSource.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                return DTO.IncomeSource(reader);
        }

        public static async Task<List<IncomeSource>> IncomeSource(int EntryID)
        {
            // The id is formatted with the invariant culture so the number text in the statement
            // does not depend on the server locale.
            using (var reader = await Utils.V("EXECUTE Id_Sid_IncomeSource_Select @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.IncomeSource(reader);
            }
        }
        public static async Task<List<IncomeSource>> IncomeSourceForReportCombo(string WhereClause)
        {
            // A WhereClause equal to "null" in any letter case skips the 150-character limit. A
            // null argument throws here on ToLower.
            if (WhereClause.ToLower() != "null")
            {
                if (WhereClause.Length > 150)
                {
                    throw new Exception("Invalid Request!");
                }
            }

            using (var reader = await Utils.V("EXECUTE Id_Sid_IncomeSource_ReportCombo " + Utils.SingleQuotesExceptNull(WhereClause)))
            {
                return DTO.IncomeSource(reader);
            }
        }

        public static async Task<List<IncomeSource>> IncomeSource(string SortBy, int OnlyActive, int MaxRow)
        {
            using (var reader = await Utils.V(ErpWeb.Services.Models.IncomeSource.ALL(SortBy, OnlyActive, MaxRow)))
            {
                return DTO.IncomeSource(reader);
            }
        }

        public static async Task<List<IncomeSource>> IncomeSource(string SortBy, string FilterColumn, int FilterValue, int OnlyActive, int MaxRow)
        {
            // FilterColumn and FilterValue are appended as two extra procedure arguments after the
            // ALL text. Single quotes in the column are doubled, so a'b is sent as 'a''b', and a
            // null column becomes ''.
            using (var reader = await Utils.V(ErpWeb.Services.Models.IncomeSource.ALL(SortBy, OnlyActive, MaxRow) + ", '" + (FilterColumn ?? string.Empty).Replace("'", "''") + "', " + FilterValue.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.IncomeSource(reader);
            }
        }

        public static async Task<List<IncomeSource>> IncomeSource(string SortBy, int OnlyActive, int MaxRow, string WhereClause)
        {
            // WhereClause is concatenated directly after the ALL text, so it is accepted only when
            // IsFilterCondition approves it.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            using (var reader = await Utils.V(ErpWeb.Services.Models.IncomeSource.ALL(SortBy, OnlyActive, MaxRow) + WhereClause))
            {
                return DTO.IncomeSource(reader);
            }
        }

        #endregion

        #region Update Operations
        public static async Task<List<IncomeSource>> Put(IncomeSource Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Edit);

            StringBuilder sbColValues = new StringBuilder();
            StringBuilder sbCol = new StringBuilder();

            string EntryID = "";

            // Throws if the record is missing, its SysRowVersion differs, or the updater lacks
            // permission, before anything is written.
            var existingEntity = await IncomeSource(Entity);

            EntryID = Utils.valNull(Entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The leading " AND " is removed later by Substring(5), so " AND EntryID = 7" is sent
            // as "EntryID = 7".
            sbCol.Append(" AND EntryID = " + EntryID);

            // Each column is compared as formatted text, and only changed ones are added to the
            // set list, each prefixed with ", ".
            string newVal = Utils.valNull(Entity.IncomeSourceName);
            string oldVal = Utils.valNull(existingEntity.IncomeSourceName);
            if (newVal != oldVal)
                sbColValues.Append(", IncomeSourceName = " + newVal);


            newVal = Utils.valNull(Entity.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(existingEntity.UpdatedBy.ToString(), true);
            if (newVal != oldVal)
                sbColValues.Append(", UpdatedBy = " + newVal);


            // UpdatedOn is compared through ToDateString, so only differences that show in that
            // string count as a change.
            newVal = Utils.valNull(Entity.UpdatedOn.ToDateString());
            oldVal = Utils.valNull(existingEntity.UpdatedOn.ToDateString());
            if (newVal != oldVal)
                sbColValues.Append(", UpdatedOn = " + newVal);


            newVal = Utils.valNull(Entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(existingEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
                sbColValues.Append(", IsDeleted = " + newVal);


            newVal = Utils.valNull(Entity.CalcSql);
            oldVal = Utils.valNull(existingEntity.CalcSql);
            if (newVal != oldVal)
                sbColValues.Append(", CalcSql = " + newVal);

            // When no column changed, the method returns null and no update procedure is executed.
            if (sbColValues.Length == 0)
                return null;

            // Substring(2) drops the first ", " prefix. Any '@' in the key text is turned into a
            // single quote.
            var reader = await Utils.K("Id_Sid_IncomeSource_Update", sbColValues.ToString().Substring(2), sbCol.ToString().Substring(5).Replace("@", "'"));
            return DTO.IncomeSource(reader);
        }
        #endregion

        #region Delete Operations

        public static async Task<int> Delete(IncomeSource Entity)
        {
            await BusinessLogic.ValidateBeforePost(Entity, Utils.CrudAction.Delete);

            StringBuilder sbCol = new StringBuilder();

            // Called only for its checks, which throw on a missing record, a version mismatch or a
            // denied permission.
            var existingEntity = await IncomeSource(Entity);

            string EntryID = Entity.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
                EntryID = "null";
            sbCol.Append(" AND EntryID = " + EntryID);

            // Calls the same update procedure with only the key condition, and returns the int
            // result from Utils.M.
            return await Utils.M("Id_Sid_IncomeSource_Update", sbCol.ToString().Substring(5).Replace("@", "'"));
        }

        #endregion

        #region Helpers

        private static async Task<IncomeSource> IncomeSource(IncomeSource Entity)
        {
            // Exactly one row must match EntryID. Zero rows, several rows or a null list all count
            // as not found.
            var existingList = await IncomeSource(Entity.EntryID);
            if (existingList == null || existingList.Count != 1)
                throw new Exception("Record not found!");

            var existingEntity = existingList[0];
            // SysRowVersion must equal the value the caller read, which rejects edits made on
            // stale data.
            if (existingEntity.SysRowVersion != Entity.SysRowVersion)
                throw new Exception("Record has been changed by another user!");

            // Permission is checked only when both ids are present and the updater is not the
            // record's creator.
            if (Entity.UpdatedBy.HasValue && existingEntity.CreatedBy.HasValue && existingEntity.CreatedBy.Value != Entity.UpdatedBy.Value)
            {
                // If the updater has any active config row, the record is returned at once and the
                // creator check is skipped.
                var config = await DTO.Config("EXECUTE Id_Sid_Config_Select @UserEntryID = " + Entity.UpdatedBy.Value.ToString() + ", @OnlyActive = 1");
                if (config != null && config.Count > 0)
                    return existingEntity;

                // Session values fall back to the text "null" when absent, so the statement still
                // has a value for each parameter.
                var creator = await DTO.UserData("EXECUTE Id_Sid_UserData_Select @LoginUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @LoginSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "', @EntryID = " + existingEntity.CreatedBy.Value.ToString()
                    + ", @OnlyActive = " + 1.ToString()
                    + ", @MaxRow = " + 1.ToString());

                // The CanEdit check runs only for an active, non-deleted creator. Otherwise the
                // edit is allowed.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("EXECUTE Id_Sid_User_CanEdit " + Entity.UpdatedBy.Value.ToString() + ", " + existingEntity.CreatedBy.Value.ToString() + "", false, "", "");
                    // Access is denied when the procedure returns no row or its first cell reads
                    // "0".
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record!");
                }
            }

            return existingEntity;
        }

        #endregion
    }
}
