/*
 * Reads, pages and deletes WsAccessAccountBalance records by building SQL text, passing it to
 * Utils.V and turning the result into a list through DTO.WsAccessAccountBalance. Deleting runs
 * BusinessLogic.ValidateBeforePost, then VerifyWsAccessAccountBalance, which reloads the record
 * through the EntryID lookup. Only if neither throws is a key condition handed to Utils.M.
 * Verification rejects row-version conflicts and, when the updater is not the creator, may refuse
 * on roles.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;

    public partial class CRUD
    {
        /// <summary>
        /// Returns Utils.M's integer result; an exception from validation or verification
        /// propagates, and then Utils.M is never called.
        /// </summary>
        private async static Task<int> DeleteWsAccessAccountBalance(WsAccessAccountBalance record)
        {
            var whereClause = ""; var entryId = "";

            // Validating before post
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);

            // Called for its exceptions: a missing record, a changed SysRowVersion or a refused
            // permission stops the delete here, so this call must stay before Utils.M.
            var existing = await ErpWeb.Services.Models.CRUD.VerifyWsAccessAccountBalance(record);

            entryId = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) { entryId = "null"; }
            whereClause += " where EntryID = " + entryId;

            // Substring(7) cuts the seven characters of " where ", so for EntryID 42 the text "
            // where EntryID = 42" reaches Utils.M as "EntryID = 42".
            int deleted = await ErpWeb.Services.MyCode.Utils.M("D_WsAccessAccountBalance", whereClause.Substring(7).Replace(" where ", " "));


            return deleted;
        }
       /// <summary>
       /// Returns the stored copy or throws. Exactly one row must match EntryID, and its
       /// SysRowVersion must equal the caller's, so a stale copy is rejected. The role check runs
       /// only when UpdatedBy and the stored CreatedBy are both set and differ.
       /// </summary>
       private async static Task<WsAccessAccountBalance> VerifyWsAccessAccountBalance(WsAccessAccountBalance record)
        {

            var found = await ErpWeb.Services.Models.CRUD.WsAccessAccountBalance(record.EntryID);
            var records = found;
            if (records == null || records.Count != 1) { throw (new System.Exception("Record does not exists.")); }
            var existing = records[0];
            if (existing.SysRowVersion != record.SysRowVersion) { throw (new System.Exception("Record has been changed.")); }

            if (record.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // A DefaultUserRoleID config row for the updater skips the rest of the check; only
                // when none exists are the creator's user data and roles examined.
                var configResult = await DTO.Config("ObjectID = " + record.UpdatedBy.Value.ToString() + " and ConfigName = 'DefaultUserRoleID'");
                var configs = configResult;

                if (configs == null || configs.Count == 0)
                {
                    var userResult = await DTO.UserData("IsLoginAuthorized = 1 and SessionGroupID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID: " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and EntryID = " + existing.CreatedBy.Value.ToString() + " and ObjectTypeID = " + 1.ToString() + " and ObjectID = " + 1.ToString());
                    var users = userResult;

                    // With no matching user, or an inactive or deleted one, the record is returned
                    // without the role count.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Counts the updater's UserRole rows whose UserRoleID is among the
                        // creator's RoleIDs in UserRoleDetail; no table, no row or a count of 0
                        // refuses the change.
                        var roleResult = await Utils.GetDTAsync("select count(*) as UserRoleCount from UserRole where ObjectID = " + record.UpdatedBy.Value.ToString() + " and UserRoleID in (select RoleID from UserRoleDetail where ObjectID = " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                        var roleTable = roleResult;

                        if (roleTable == null || roleTable.Rows.Count == 0 || roleTable.Rows[0][0].ToString() == "0")
                        {
                            throw (new System.Exception("You do not have permission to modify this record."));
                        }

                        roleTable = null;
                    }

                    users = null;
                }

                configs = null;
            }
            return existing;
        }
        public async static Task<List<WsAccessAccountBalance>> WsAccessAccountBalanceFirstPage()
        {

            var reader = await Utils.V(ErpWeb.Services.Models.WsAccessAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var rows = reader;
            return DTO.WsAccessAccountBalance(rows);
        }
        /// <summary>
        /// Returns a list, and VerifyWsAccessAccountBalance requires its count to be exactly 1.
        /// </summary>
        public async static Task<List<WsAccessAccountBalance>> WsAccessAccountBalance(int EntryID)
        {

            var reader = await Utils.V("SELECT * FROM dbo.tbWsAccessAccountBalance where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            var rows = reader;
            return DTO.WsAccessAccountBalance(rows);
        }
        /// <summary>
        /// Each argument may be the text null in any letter case, which becomes an IS NULL test.
        /// Otherwise EntryIDFrom and AccountID must parse as int, AccountBalanceDate as DateTime,
        /// and AccountBalanceCurrency may have at most 50 characters. A null argument throws at
        /// ToLower.
        /// </summary>
        public async static Task<List<WsAccessAccountBalance>> WsAccessAccountBalanceBefore(string EntryIDFrom, string AccountBalanceCurrency, string AccountBalanceDate, string AccountID)
        {
            int EntryIDFromInt;
            if (EntryIDFrom.ToLower() != "null" && !int.TryParse(EntryIDFrom, out EntryIDFromInt)) { throw (new System.Exception("EntryIDFrom is invalid.")); }
            if (AccountBalanceCurrency.ToLower() != "null" && AccountBalanceCurrency.Length > 50) { throw (new System.Exception("AccountBalanceCurrency is invalid.")); }
            DateTime AccountBalanceDateDateTime;
            if (AccountBalanceDate.ToLower() != "null" && !DateTime.TryParse(AccountBalanceDate, out AccountBalanceDateDateTime)) { throw (new System.Exception("AccountBalanceDate is invalid.")); }
            if (AccountID.ToLower() != "null" && !int.TryParse(AccountID, out EntryIDFromInt)) { throw (new System.Exception("AccountID is invalid.")); }
            // Takes up to 25 rows below EntryIDFrom, highest first. For example, EntryIDFrom
            // "100", AccountBalanceDate "null" and AccountID "7" yield "where EntryID < 100 and
            // ... AccountBalanceDate IS NULL and AccountID = 7 order by EntryID desc".
            var reader = await Utils.V("SELECT TOP 25 * FROM dbo.tbWsAccessAccountBalance where EntryID < " + EntryIDFrom + " and AccountBalanceCurrency" + (AccountBalanceCurrency.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AccountBalanceCurrency)) + " and AccountBalanceDate" + (AccountBalanceDate.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AccountBalanceDate)) + " and AccountID" + (AccountID.ToLower() == "null" ? " IS NULL" : " = " + AccountID) + " order by EntryID desc ");

            var rows = reader;
            return DTO.WsAccessAccountBalance(rows);
        }
        public async static Task<List<WsAccessAccountBalance>> WsAccessAccountBalancePage(string Columns, int StartAt, int Page)
        {

            var reader = await Utils.V(ErpWeb.Services.Models.WsAccessAccountBalance.ALL(Columns, StartAt, Page));

            var rows = reader;
            return DTO.WsAccessAccountBalance(rows);
        }
        public async static Task<List<WsAccessAccountBalance>> WsAccessAccountBalanceWhere(string Columns, string WhereCondition, int OrderBy, int StartAt, int Page)
        {
            // The call throws unless IsFilterCondition accepts WhereCondition, and only then is
            // the text spliced into the SQL.
            if (!IsFilterCondition(WhereCondition)) throw new Exception("Invalid filter");

            // OrderBy is a number, so it sorts by column position: with OrderBy 2 the text ends in
            // " order by 2".
            var reader = await Utils.V(ErpWeb.Services.Models.WsAccessAccountBalance.ALL(Columns, StartAt, Page) + " where " + WhereCondition + " order by " + OrderBy.ToString(CultureInfo.InvariantCulture));

            var rows = reader;
            return DTO.WsAccessAccountBalance(rows);
        }
        public async static Task<List<WsAccessAccountBalance>> WsAccessAccountBalanceQuery(string OrderBy, int StartAt, int Page, string WhereCondition)
        {

            if (!IsFilterCondition(WhereCondition)) throw new System.Exception("Invalid filter");
            // OrderBy goes in as ALL's first argument. WhereCondition is appended with no
            // separator, so it must carry its own leading space and keyword.
            var reader = await Utils.V(ErpWeb.Services.Models.WsAccessAccountBalance.ALL(OrderBy, StartAt, Page) + WhereCondition);

            var rows = reader;
            return DTO.WsAccessAccountBalance(rows);
        }
    }
}
