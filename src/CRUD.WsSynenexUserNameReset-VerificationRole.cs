/*
 * Reads WsSynenexUserNameReset rows, and creates, updates, deletes and reads VerificationRole
 * rows. It does this by building SQL text, passing it to the Utils helpers, and handing the
 * results to DTO methods that return typed lists. Every VerificationRole write first calls
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete then call
 * VerificationRoleCheck, which reloads the row by EntryID through VerificationRole(int) and throws
 * on a missing row, a SysRowVersion mismatch or a refused cross-user edit. Writes build strings
 * field by field, each entry led by a separator, and strip the first separator with Substring just
 * before the call.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Web;
using System.Data;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using FieldName = ErpWeb.Services.Models.VerificationRole.FieldName;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
    {

#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously

        #region =========== Retrieve =============
        /// <summary>
        /// Either argument skips its check when its lowercased text equals SQLCons.Null. Otherwise
        /// TextSearch must parse as an int and ColumnName may be at most 250 characters. A null
        /// argument throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset(string TextSearch, string ColumnName)
        {
            if (TextSearch.ToLower() != SQLCons.Null) if (!int.TryParse(TextSearch, out int _)) throw new Exception("Text for search is must be number to search in ColumnID only");
            if (ColumnName.ToLower() != SQLCons.Null) if (ColumnName.Length > 250) throw new Exception("Field Name is not valid!");
            // The text passed to Utils.V is the fixed SELECT TOP 200 prefix followed directly by
            // TextSearch, then SQLCons.Comma and ColumnName as formatted by
            // Utils.SingleQuotesExceptNull.
            return DTO.WsSynenexUserNameReset(await Utils.V("SELECT TOP 200 * FROM WsSynenexUserNameReset" + TextSearch + SQLCons.Comma + Utils.SingleQuotesExceptNull(ColumnName)));
        }

        /// <summary>
        /// WsSynenexUserNameReset.ALL builds the whole query from Columns, fieldPos and Order;
        /// nothing is checked here.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset(string Columns, int fieldPos, int Order)
        {
            return DTO.WsSynenexUserNameReset(await Utils.V(ErpWeb.Services.Models.WsSynenexUserNameReset.ALL(Columns, fieldPos, Order)));
        }

        /// <summary>
        /// fieldName must pass IsFilterCondition, or an exception is thrown before any query runs.
        /// sortOrder is written in invariant culture, so its text does not depend on the current
        /// culture.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset(string Columns, string fieldName, int sortOrder, int fieldPos, int Order)
        {
            if (!IsFilterCondition(fieldName)) throw new Exception("Invalid filter");
            return DTO.WsSynenexUserNameReset(await Utils.V(ErpWeb.Services.Models.WsSynenexUserNameReset.ALL(Columns, fieldPos, Order) + " ORDER BY " + fieldName + " " + sortOrder.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// filterClause is appended to the ALL text with no separator, so it must carry its own
        /// leading space and keyword. It must also pass IsFilterCondition first.
        /// </summary>
        public static async Task<List<WsSynenexUserNameReset>> WsSynenexUserNameReset(string Columns, int fieldPos, int Order, string filterClause)
        {
            if (!IsFilterCondition(filterClause)) throw new Exception("Invalid filter");
            return DTO.WsSynenexUserNameReset(await Utils.V(ErpWeb.Services.Models.WsSynenexUserNameReset.ALL(Columns, fieldPos, Order) + filterClause));
        }
        #endregion


        #region ========== VerificationRole ========
       /// <summary>
       /// Create path: validates with CrudAction.Create, then fills four strings in step. sqlFields
       /// lists the columns, sqlParam the matching values, sqlUpdate column=value pairs, and
       /// fieldSQLList an AND condition on VerificationRoleName only, so the name alone is the
       /// match condition handed to Utils.I. The three lists carry the same six columns in the same
       /// order; a new column has to be appended to all three at the same point.
       /// </summary>
       public static async Task<List<VerificationRole>> VerificationRole(VerificationRole records)
        {
            await BusinessLogic.ValidateBeforePost(records, Utils.CrudAction.Create);

            string sqlFields = "", fieldSQLList = "", fieldValue = "", sqlParam = "", sqlUpdate = "";

            fieldValue = Utils.valNull(records.VerificationRoleName);
            fieldSQLList = fieldSQLList + " AND " + FieldName.VerificationRoleName + "=" + fieldValue;
            sqlParam = sqlParam + SQLCons.Comma + fieldValue;
            sqlFields += SQLCons.Comma + FieldName.VerificationRoleName;
            sqlUpdate = sqlUpdate + SQLCons.Comma + FieldName.VerificationRoleName + "=" + fieldValue;

            // fields for user tracking in respective tables e.g. Entries, Files

            fieldValue = Utils.valNull(records.CreatedBy.ToString(), true);
            // CreatedBy gets no entry in fieldSQLList, so it is written but never matched on.
            sqlParam = sqlParam + SQLCons.Comma + fieldValue;
            sqlFields += SQLCons.Comma + FieldName.CreatedBy;
            sqlUpdate = sqlUpdate + SQLCons.Comma + FieldName.CreatedBy + "=" + fieldValue;

            fieldValue = Utils.valNull(Utils.ToDateString(records.CreatedOn));
            sqlParam = sqlParam + SQLCons.Comma + fieldValue;
            sqlFields += SQLCons.Comma + FieldName.CreatedOn;
            sqlUpdate = sqlUpdate + SQLCons.Comma + FieldName.CreatedOn + "=" + fieldValue;

            // UpdatedBy and UpdatedOn are always written as SQLCons.Null on create, whatever the
            // record holds.
            fieldValue = SQLCons.Null;
            sqlParam = sqlParam + SQLCons.Comma + fieldValue;
            sqlFields += SQLCons.Comma + FieldName.UpdatedBy;
            sqlUpdate = sqlUpdate + SQLCons.Comma + FieldName.UpdatedBy + "=" + fieldValue;

            fieldValue = SQLCons.Null;
            sqlParam = sqlParam + SQLCons.Comma + fieldValue;
            sqlFields += SQLCons.Comma + FieldName.UpdatedOn;
            sqlUpdate = sqlUpdate + SQLCons.Comma + FieldName.UpdatedOn + "=" + fieldValue;

            // IsDeleted always starts as SQLCons.Zero.
            fieldValue = SQLCons.Zero;
            sqlParam = sqlParam + SQLCons.Comma + fieldValue;
            sqlFields += SQLCons.Comma + FieldName.IsDeleted;
            sqlUpdate = sqlUpdate + SQLCons.Comma + FieldName.IsDeleted + "=" + fieldValue;

            // Substring(2) removes the separator put before the first entry of each list, and
            // Substring(5) removes the leading ' AND '. The Replace rewrites '=' followed by
            // SQLCons.Null as ' IS ' followed by it, so a null name is matched with IS rather than
            // =.
            return DTO.VerificationRole(await Utils.I(SynenexTable.VerificationRole, sqlFields.Substring(2), sqlParam.Substring(2), sqlUpdate.Substring(2), fieldSQLList.Substring(5).Replace("=" + SQLCons.Null, " IS " + SQLCons.Null)));
        }

        #endregion

        #region ========== VerificationRole ========
        /// <summary>
        /// Update path: validates with CrudAction.Edit, and VerificationRoleCheck must succeed
        /// before anything is written; it also supplies the stored row that each new value is
        /// compared with. Only VerificationRoleName, UpdatedBy, UpdatedOn and IsDeleted are
        /// compared, so CreatedBy and CreatedOn cannot change here.
        /// </summary>
        public static async Task<List<VerificationRole>> VerificationRoleUpdate(VerificationRole records)
        {
            await BusinessLogic.ValidateBeforePost(records, Utils.CrudAction.Edit);

            string fieldValuesDiff = "", fieldSQLList = "", newValue = "", oldValue = "";

            VerificationRole existingRecord = await VerificationRoleCheck(records);

            newValue = Utils.valNull(records.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is located by EntryID alone.
            fieldSQLList = fieldSQLList + " AND " + FieldName.EntryID + "=" + newValue;

            // for each field, add ', FieldName=value' only if the field is updated
            newValue = Utils.valNull(records.VerificationRoleName);
            oldValue = Utils.valNull(existingRecord.VerificationRoleName);
            // Both sides go through the same valNull formatting, so unchanged values give equal
            // text and are left out. For example, with only the name changed, fieldValuesDiff
            // holds a single separator-led VerificationRoleName= pair.
            if (newValue != oldValue) fieldValuesDiff = fieldValuesDiff + SQLCons.Comma + FieldName.VerificationRoleName + "=" + newValue;

            newValue = Utils.valNull(records.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existingRecord.UpdatedBy.ToString(), true);
            if (newValue != oldValue) fieldValuesDiff = fieldValuesDiff + SQLCons.Comma + FieldName.UpdatedBy + "=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(records.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existingRecord.UpdatedOn));
            if (newValue != oldValue) fieldValuesDiff = fieldValuesDiff + SQLCons.Comma + FieldName.UpdatedOn + "=" + newValue;

            newValue = Utils.valNull(records.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existingRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) fieldValuesDiff = fieldValuesDiff + SQLCons.Comma + FieldName.IsDeleted + "=" + newValue;

            // When nothing differs, no query is sent and null, not an empty list, is returned;
            // callers must allow for that.
            if (fieldValuesDiff == "") return null;

            return DTO.VerificationRole(await Utils.K(SynenexTable.VerificationRole, fieldValuesDiff.Substring(2), fieldSQLList.Substring(5).Replace("=" + SQLCons.Null, " IS " + SQLCons.Null)));
        }

        /// <summary>
        /// Delete path: validates with CrudAction.Delete and runs VerificationRoleCheck only for
        /// its exceptions, discarding the row it returns. Returns the int from Utils.M.
        /// </summary>
        public static async Task<int> VerificationRoleDelete(VerificationRole records)
        {
            await BusinessLogic.ValidateBeforePost(records, Utils.CrudAction.Delete);

            string fieldSQLList = "", entryID = "";

            await VerificationRoleCheck(records);

            entryID = records.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = SQLCons.Null;
            // For EntryID 42 the string is ' AND ' + FieldName.EntryID + '=42', and Substring(5)
            // strips the ' AND ' before the call.
            fieldSQLList = fieldSQLList + " AND " + FieldName.EntryID + "=" + entryID;

            return await Utils.M(SynenexTable.VerificationRole, fieldSQLList.Substring(5).Replace("=" + SQLCons.Null, " IS " + SQLCons.Null));
        }

        public static async Task<List<VerificationRole>> VerificationRole(int EntryID)
        {
            // _SelectSQL of a fresh VerificationRole serves as a composite format string, with
            // EntryID as argument {0} formatted in invariant culture.
            return DTO.VerificationRole(await Utils.V(string.Format(CultureInfo.InvariantCulture, new Models.VerificationRole()._SelectSQL, EntryID)));
        }

        /// <summary>
        /// Shared guard for update and delete. It returns the stored row only if exactly one row
        /// has this EntryID and its SysRowVersion equals the caller's, so a copy loaded before
        /// another save fails with the 'changed by another user' message.
        /// </summary>
        private static async Task<VerificationRole> VerificationRoleCheck(VerificationRole records)
        {
            List<VerificationRole> existingRecords = await VerificationRole(records.EntryID);
            if (existingRecords == null || existingRecords.Count != 1) throw new Exception("Record was not found!");

            VerificationRole existingRecord = existingRecords[0];
            if (existingRecord.SysRowVersion != records.SysRowVersion) throw new Exception("Record was changed by another user. Please reload it and try again!");

            // Ownership rules apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ. An editor changing their own row, or a row with either value null, passes
            // straight through.
            if (records.UpdatedBy.HasValue && existingRecord.CreatedBy.HasValue && existingRecord.CreatedBy.Value != records.UpdatedBy.Value)
            {
                // Any Config row with key AdminUser whose value is the editor's id lets the edit
                // through at once.
                List<Config> configs = await DTO.Config("SELECT * FROM Config WHERE ConfigKey='AdminUser' AND ConfigValue='" + records.UpdatedBy.Value.ToString() + "'");
                if (configs != null && configs.Count > 0) return existingRecord;

                // Looks up the creator through GetUserData, passing the session's user and session
                // ids (SQLCons.Null when absent) and asking for page 1 of size 1.
                List<UserData> users = await DTO.UserData("EXEC GetUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, SQLCons.Null) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, SQLCons.Null) + "', @EntryID=" + existingRecord.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // dbo.CanEditRecordOf is consulted only when the creator is found, active and not
                // deleted. A missing, inactive or deleted creator returns the stored row without
                // that check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + records.UpdatedBy.Value.ToString() + SQLCons.Comma + existingRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell whose text equals SQLCons.Zero
                    // refuses the edit.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == SQLCons.Zero) throw new Exception("You are not allowed to change a record created by another user!");
                }
            }

            return existingRecord;
        }

        #endregion


#pragma warning restore CS1998 // Async method lacks 'await' operators and will run synchronously
    }
}
