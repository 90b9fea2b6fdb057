/*
 * Reads and writes BillProvider rows and reads BillPeriod rows by building SQL text, running it
 * through the V extension or the Utils.I, Utils.K and Utils.M helpers, and mapping each returned
 * reader with Models.DTO. Create, Edit and Delete each start with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call ExtendedEdit, which reloads the
 * stored row and throws before any write if the row is missing, its SysRowVersion differs, or a
 * different-user check fails. Edit sends only the columns whose formatted value changed, and
 * returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads rows by primary key and returns the mapped list. ExtendedEdit relies on this
        /// returning exactly one row for an existing EntryID.
        /// </summary>
        public async static Task<List<BillProvider>> BillProvider(int EntryID)
        {
            string SQL = $@"SELECT * FROM BillProvider WHERE EntryID={EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            SqlDataReader SQLDR = await SQL.V();
            return Models.DTO.BillProvider(SQLDR);
        }
        /// <summary>
        /// Adds " AND {FieldName}={FieldValue}" to the base query from BillPeriod.ALL. FieldName
        /// goes into the text as written, so it must be a real column name. For example, FieldName
        /// "Month" with FieldValue 3 ends the query with " AND Month=3".
        /// </summary>
        public async static Task<List<BillPeriod>> BillPeriod(string BillProviderFK, string FieldName, int FieldValue, int UserEntryID, int SessionID)
        {
            string SQL = $@"{Models.BillPeriod.ALL(BillProviderFK, UserEntryID, SessionID)} AND {FieldName}={FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            SqlDataReader SQLDR = await SQL.V();
            return Models.DTO.BillPeriod(SQLDR);
        }
        /// <summary>
        /// SQLWhere is appended right after the base query with no separator, so the caller must
        /// begin it with its own connector, such as " AND Closed=0".
        /// </summary>
        public async static Task<List<BillPeriod>> BillPeriod(string BillProviderFK, int UserEntryID, int SessionID, string SQLWhere)
        {
            string SQL = $@"{Models.BillPeriod.ALL(BillProviderFK, UserEntryID, SessionID)}{SQLWhere}";
            SqlDataReader SQLDR = await SQL.V();
            return Models.DTO.BillPeriod(SQLDR);
        }
        /// <summary>
        /// Builds four parallel comma-led strings, one entry per column: column names, values,
        /// name=value pairs and a log text. It trims their leading separators and hands them to
        /// Utils.I.
        /// </summary>
        public async static Task<List<BillProvider>> Create(BillProvider Table)
        {
            await BusinessLogic.ValidateBeforePost(Table, Utils.CrudAction.Create);

            string FieldsCommas = "";
            string FieldValuesCommas = "";
            string Field = "";
            string Value = "";
            // Only BillProviderName is written into the log string. Each entry there is led by "',
            // '<" so that the first one can be cut off by position.
            string FieldValuesCommasLog = "";
            Field = Utils.valNull(Table.BillProviderName);
            FieldValuesCommas += $@", {Field}";
            FieldValuesCommasLog += $@"', '<BillProviderName>{Field}";
            FieldsCommas += @", ""BillProviderName""";
            Value += $@", ""BillProviderName""={Field}";
            // Every column value passes through Utils.valNull before it goes into the strings. The
            // true argument is used for the numeric and ID columns.
            Field = Utils.valNull(Table.CustomerFK.ToString(), true);
            FieldValuesCommas += $@", {Field}";
            FieldsCommas += @", ""CustomerFK""";
            Value += $@", ""CustomerFK""={Field}";
            Field = Utils.valNull(Table.CreatedBy.ToString(), true);
            FieldValuesCommas += $@", {Field}";
            FieldsCommas += @", ""CreatedBy""";
            Value += $@", ""CreatedBy""={Field}";
            Field = Utils.valNull(Utils.ToDateString(Table.CreatedOn));
            FieldValuesCommas += $@", {Field}";
            FieldsCommas += @", ""CreatedOn""";
            Value += $@", ""CreatedOn""={Field}";
            // The audit and delete columns ignore what Table holds: UpdatedBy and UpdatedOn are
            // always inserted as NULL and IsDeleted as 0.
            Field = "NULL";
            FieldValuesCommas += $@", {Field}";
            FieldsCommas += @", ""UpdatedBy""";
            Value += $@", ""UpdatedBy""={Field}";
            Field = "NULL";
            FieldValuesCommas += $@", {Field}";
            FieldsCommas += @", ""UpdatedOn""";
            Value += $@", ""UpdatedOn""={Field}";
            Field = "0";
            FieldValuesCommas += $@", {Field}";
            FieldsCommas += @", ""IsDeleted""";
            Value += $@", ""IsDeleted""={Field}";
            // Substring(2) removes the leading ", " from each list. Substring(5) removes the log's
            // leading "', '<". For example, "', '<BillProviderName>X" becomes
            // "BillProviderName>X".
            SqlDataReader SQLDR = await Utils.I($@"BillProvider", FieldsCommas.Substring(2), FieldValuesCommas.Substring(2), Value.Substring(2), FieldValuesCommasLog.Substring(5).Replace(@"', '", ""));
            return Models.DTO.BillProvider(SQLDR);
        }

        /// <summary>
        /// Compares each editable column of Table with the stored row after both go through the
        /// same formatting. Only differing columns are collected into a SET-style list for Utils.K.
        /// </summary>
        public async static Task<List<BillProvider>> Edit(BillProvider Table)
        {
            await BusinessLogic.ValidateBeforePost(Table, Utils.CrudAction.Edit);

            string WhereAND = "";
            string Compare = "";
            string NewValue;
            string OldValue;
            BillProvider OriginalTable = null;
            // ExtendedEdit must run before any comparison. It supplies the stored values and
            // throws on a missing row or a stale SysRowVersion, so no update is built from
            // outdated data.
            OriginalTable = await ExtendedEdit(Table);
            string Field = Utils.valNull(Table.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            WhereAND += @" AND EntryID=" + Field;
            NewValue = Utils.valNull(Table.BillProviderName);
            OldValue = Utils.valNull(OriginalTable.BillProviderName);
            // Columns are compared as formatted strings. A value that formats the same as the
            // stored one is treated as unchanged.
            if (NewValue != OldValue) Compare += $@", ""BillProviderName""={NewValue}";
            NewValue = Utils.valNull(Table.CustomerFK.ToString(), true);
            OldValue = Utils.valNull(OriginalTable.CustomerFK.ToString(), true);
            if (NewValue != OldValue) Compare += $@", ""CustomerFK""={NewValue}";
            NewValue = Utils.valNull(Table.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(OriginalTable.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) Compare += $@", ""UpdatedBy""={NewValue}";
            NewValue = Utils.valNull(Utils.ToDateString(Table.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(OriginalTable.UpdatedOn));
            if (NewValue != OldValue) Compare += $@", ""UpdatedOn""={NewValue}";
            NewValue = Utils.valNull(Table.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(OriginalTable.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) Compare += $@", ""IsDeleted""={NewValue}";

            // A null result means no column differed and no statement was sent. Callers must
            // handle this separately from an empty list.
            if (Compare == "")
                return null;

            // WhereAND always begins with " AND ", so Substring(5) leaves, for example,
            // "EntryID=7". Compare loses its leading ", ".
            SqlDataReader SQLDR = await Utils.K($@"BillProvider", Compare.Substring(2), WhereAND.Substring(5).Replace(@"', '", ""));
            return Models.DTO.BillProvider(SQLDR);
        }
        /// <summary>
        /// Runs validation and the same ExtendedEdit checks as Edit, then passes the key filter to
        /// Utils.M and returns its integer result.
        /// </summary>
        public async static Task<int> Delete(BillProvider Table)
        {
            await BusinessLogic.ValidateBeforePost(Table, Utils.CrudAction.Delete);

            string WhereAND = "";
            BillProvider OriginalTable = null;
            OriginalTable = await ExtendedEdit(Table);
            // EntryID is an int, so the invariant-culture string is always a plain number such as
            // "42".
            string Field = Table.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Field)) Field = "NULL";
            WhereAND += @" AND EntryID=" + Field;
            return await Utils.M($@"BillProvider", WhereAND.Substring(5).Replace(@"', '", ""));
        }
        /// <summary>
        /// Reloads the row and enforces the preconditions shared by Edit and Delete. It returns the
        /// stored row so that Edit can diff against it.
        /// </summary>
        public async static Task<BillProvider> ExtendedEdit(BillProvider Table)
        {
            var List = await BillProvider(Table.EntryID);

            // Both zero rows and more than one row stop the operation, so a key must match exactly
            // one record.
            if (List == null || List.Count != 1)
                throw new System.Exception("ERROR_BILLPROVIDER_NOT_FOUND");

            var DBTable = List[0];

            // SysRowVersion acts as an optimistic-concurrency token. If another save changed the
            // row since the client read it, the versions differ and the edit is refused.
            if (DBTable.SysRowVersion != Table.SysRowVersion)
                throw new System.Exception("ERROR_BILLPROVIDER_CHANGED_SESSION_ID");

            // The extra checks run only when both user IDs are present and the updater is not the
            // creator.
            if (Table.UpdatedBy.HasValue && DBTable.CreatedBy.HasValue && DBTable.CreatedBy.Value != Table.UpdatedBy.Value)
            {
                var UserList = await Models.DTO.Config($@"SELECT * FROM Config WHERE EntryID={Table.UpdatedBy.Value.ToString()} AND ConfigName='API_GENERATE_AUTH_TOKEN_FORCED_RELOGIN'");

                // If the Config query returns any row for the updating user, the remaining checks
                // are skipped and the row is accepted.
                if (UserList == null || UserList.Count == 0)
                {
                    var UserList2 = await Models.DTO.UserData($@"SELECT TOP 1 * FROM UserData WHERE UserID='{Utils.GetSessionValue(Models.Sessions.UserEntryID, "NULL")}' AND SessionID={Utils.GetSessionValue(Models.Sessions.SessionID, "NULL")} AND EntryID={DBTable.CreatedBy.Value.ToString()} AND IsActive={1.ToString()} AND IsDeleted={0.ToString()}");
                    // The name check below runs only if the creator is found as an active,
                    // non-deleted user for the current session's user and session values.
                    if (UserList2 != null && UserList2.Count > 0 && UserList2[0].IsActive == true && UserList2[0].IsDeleted == false)
                    {
                        var Var = await Utils.GetDTAsync($@"SELECT FirstName FROM UserData WHERE EntryID IN ({Table.UpdatedBy.Value.ToString()}, {DBTable.CreatedBy.Value.ToString()}) AND UserData.IsDeleted=0 ORDER BY InsertDateTime DESC", false, "", "");
                        // Throws when the FirstName query finds no row or the newest row's
                        // FirstName is empty. Otherwise the stored row is returned.
                        if (Var == null || Var.Rows.Count == 0 || Var.Rows[0][0].ToString() == "")
                            throw new System.Exception("ERROR_BILLPROVIDER_CREATED_IN_PST_PLEASE_RELOGIN");
                        Var = null;
                    }
                    UserList2 = null;
                }
                UserList = null;
            }
            return DBTable;
        }
        #region Custom

        /// <summary>
        /// Returns the first page of all providers, using the default page number and size with no
        /// extra filter.
        /// </summary>
        public async static Task<List<BillProvider>> BillProvider()
        {
            string SQL = Models.BillProvider.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader SQLDR = await SQL.V();
            return Models.DTO.BillProvider(SQLDR);
        }

        #endregion
    }
}
