/*
 * Reads, updates, deletes and checks WsEcoGetBalance rows with the query text written out in the
 * code. Reads map the result of Utils.V through DTO.WsEcoGetBalance. Update and delete both call
 * BusinessLogic.ValidateBeforePost with their CrudAction and then CheckWsEcoGetBalance, which
 * reloads the row through the parameterised WsEcoGetBalance(int) overload and throws on a missing
 * row, a changed SysRowVersion, or an editor without the right to change another user's record.
 * Update sends only the columns whose formatted value differs from the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// First page with no filter, using Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalanceFirstPage() => DTO.WsEcoGetBalance(await Utils.V(ErpWeb.Services.Models.WsEcoGetBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// Selects from WsEcoGetBalance with EntryID appended as invariant text, while
        /// WsEcoGetBalance(int) at the end reads [dbo].[tbWsEcoGetBalance] with a parameter.
        /// </summary>
        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalanceByEntryID(int entryID) => DTO.WsEcoGetBalance(await Utils.V(@"SELECT * from WsEcoGetBalance WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// An empty API key or balance date means the column must be NULL: the condition becomes IS
        /// NULL. Otherwise the parsed values, not the raw text, go into the query, the key as an
        /// invariant int and the date as yyyy-MM-dd'T'HH:mm:ss in single quotes. For example
        /// wsEcoApiFK "7" with an empty balanceDate gives "WsEcoApiFK = 7" and "BalanceDate IS
        /// NULL".
        /// </summary>
        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalanceByKey(string wsEcoApiFK, string accountNumber, string balanceDate)
        {
            int parsedApiFK = 0;
            DateTime parsedBalanceDate = DateTime.MinValue;
            // A null argument throws a NullReferenceException at ToLower before any message here.
            if (wsEcoApiFK.ToLower() != "" && !int.TryParse(wsEcoApiFK, out parsedApiFK))
            {
                throw new Exception("The api reference is not a valid number.");
            }
            if (accountNumber.ToLower() != "" && accountNumber.Length > 50)
            {
                throw new Exception("The account number may not be longer than 50 characters.");
            }
            if (balanceDate.ToLower() != "" && !DateTime.TryParse(balanceDate, out parsedBalanceDate))
            {
                throw new Exception("The balance date is not a valid date.");
            }
            // accountNumber is never turned into IS NULL; even when empty it is compared through
            // SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V(@"SELECT * from WsEcoGetBalance WHERE WsEcoApiFK " + (wsEcoApiFK == "" ? "IS NULL" : "= " + parsedApiFK.ToString(CultureInfo.InvariantCulture)) + @" and AccountNumber = " + SingleQuotesExceptNull(accountNumber) + @" and BalanceDate " + (balanceDate == "" ? "IS NULL" : "= '" + parsedBalanceDate.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "'"));
            return DTO.WsEcoGetBalance(reader);
        }

        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalanceFiltered(string filter, int pageNumber, int pageSize) =>
            DTO.WsEcoGetBalance(await Utils.V(ErpWeb.Services.Models.WsEcoGetBalance.ALL(filter, pageNumber, pageSize)));


        /// <summary>
        /// Returns null when nothing differs from the stored row; otherwise it returns the rows
        /// mapped from the Utils.K result for this EntryID.
        /// </summary>
        public static async Task<List<WsEcoGetBalance>> UpdateWsEcoGetBalance(WsEcoGetBalance item)
        {
            string setClause, whereClause, newValue, oldValue;
            WsEcoGetBalance current;
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            setClause = "";
            whereClause = "";
            newValue = "";
            oldValue = "";
            // Throws before any clause is built if the row is missing, stale, or may not be
            // changed by this user; current is the baseline for the comparisons below.
            current = await CheckWsEcoGetBalance(item);
            // EntryID only forms the where text and is never compared or set.
            newValue = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " and EntryID = " + newValue;
            newValue = valNull(item.WsEcoApiFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.WsEcoApiFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", WsEcoApiFK = " + newValue;
            newValue = valNull(item.AppId);
            oldValue = valNull(current.AppId);
            if (newValue != oldValue) setClause += ", AppId = " + newValue;
            newValue = valNull(item.AppKey);
            oldValue = valNull(current.AppKey);
            if (newValue != oldValue) setClause += ", AppKey = " + newValue;
            newValue = valNull(item.AccountNumber);
            oldValue = valNull(current.AccountNumber);
            if (newValue != oldValue) setClause += ", AccountNumber = " + newValue;
            newValue = valNull(ToDateString(item.BalanceDate));
            oldValue = valNull(ToDateString(current.BalanceDate));
            if (newValue != oldValue) setClause += ", BalanceDate = " + newValue;
            newValue = valNull(item.StatusCode);
            oldValue = valNull(current.StatusCode);
            if (newValue != oldValue) setClause += ", StatusCode = " + newValue;
            newValue = valNull(item.StatusMessage);
            oldValue = valNull(current.StatusMessage);
            if (newValue != oldValue) setClause += ", StatusMessage = " + newValue;
            // Missing balances become "" on both sides, so a value that stays null produces no
            // assignment.
            newValue = valNull(item.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(current.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause += ", DrAvailableBalance = " + newValue;
            newValue = valNull(item.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(current.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause += ", CrAvailableBalance = " + newValue;
            newValue = valNull(item.AccountName);
            oldValue = valNull(current.AccountName);
            if (newValue != oldValue) setClause += ", AccountName = " + newValue;
            newValue = valNull(item.Nuban);
            oldValue = valNull(current.Nuban);
            if (newValue != oldValue) setClause += ", Nuban = " + newValue;
            newValue = valNull(item.BankSortCode);
            oldValue = valNull(current.BankSortCode);
            if (newValue != oldValue) setClause += ", BankSortCode = " + newValue;
            newValue = valNull(item.AccountCurrency);
            oldValue = valNull(current.AccountCurrency);
            if (newValue != oldValue) setClause += ", AccountCurrency = " + newValue;
            newValue = valNull(ToDateString(item.DateOfBalance));
            oldValue = valNull(ToDateString(current.DateOfBalance));
            if (newValue != oldValue) setClause += ", DateOfBalance = " + newValue;
            newValue = valNull(item.DrBookBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(current.DrBookBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause += ", DrBookBalance = " + newValue;
            newValue = valNull(item.CrBookBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(current.CrBookBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) setClause += ", CrBookBalance = " + newValue;
            newValue = valNull(item.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", CustomerBankAccountFK = " + newValue;
            // CreatedBy and CreatedOn are never compared, so the creator stays as stored.
            newValue = valNull(item.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause += ", UpdatedBy = " + newValue;
            newValue = valNull(ToDateString(item.UpdatedOn));
            oldValue = valNull(ToDateString(current.UpdatedOn));
            if (newValue != oldValue) setClause += ", UpdatedOn = " + newValue;
            newValue = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", IsDeleted = " + newValue;
            // An edit that changes nothing ends here without calling Utils.K.
            if (setClause == "")
            {
                return null;
            }

            // setClause drops its leading ", "; the where text loses " and " by Substring(5) and
            // then every "and" is removed, so " and EntryID = 42" is passed as "EntryID = 42".
            SqlDataReader reader = await Utils.K("WsEcoGetBalance", setClause.Substring(2), whereClause.Substring(5).Replace("and", ""));
            return DTO.WsEcoGetBalance(reader);
        }


        /// <summary>
        /// Validates for Delete and returns the integer from Utils.M for the row with item.EntryID.
        /// </summary>
        public static async Task<int> DeleteWsEcoGetBalance(WsEcoGetBalance item)
        {
            string whereClause, entryId;
            WsEcoGetBalance current;
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);
            whereClause = "";
            entryId = "";
            // The call is needed for its exceptions: a missing row, a stale SysRowVersion or a
            // refused ownership check stops the delete before Utils.M runs.
            current = await CheckWsEcoGetBalance(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "-1";
            whereClause = whereClause + " and EntryID = " + entryId;
            int affected = await Utils.M("WsEcoGetBalance", whereClause.Substring(5).Replace("and", ""));
            return affected;
        }


        /// <summary>
        /// Requires exactly one stored row with an equal SysRowVersion. When UpdatedBy and the
        /// stored CreatedBy are both set and differ, Config rows for the updater with IsDeleted = 0
        /// let the change through; otherwise the rights row for the session user, app_name
        /// 'products', the creator's entity_id and t_add = t_edit = 1 is read, and if it is active
        /// and not deleted, updater and creator must share the same ErpUser UsedBy.
        /// </summary>
        public static async Task<WsEcoGetBalance> CheckWsEcoGetBalance(WsEcoGetBalance item)
        {
            List<WsEcoGetBalance> found;
            WsEcoGetBalance current;
            found = await WsEcoGetBalance(item.EntryID);
            if (found == null || found.Count != 1) throw new Exception("The record could not be found.");
            current = found[0];
            if (!(current.SysRowVersion == item.SysRowVersion)) throw new Exception("The record has been changed by another user.");
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(@"UpdatedBy = " + item.UpdatedBy.Value.ToString() + @" and IsDeleted = 0");
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> rights = await DTO.UserData(@"ErpUserViewEntryID = " + GetSessionValue(Sessions.UserEntryID, "") + @" and SessionID = " + GetSessionValue(Sessions.SessionID, "") + @" and app_name = 'products' and entity_id = " + current.CreatedBy.Value.ToString() + @" and t_add = " + 1.ToString() + @" and t_edit = " + 1.ToString());
                    // No rights row, or an inactive or deleted first row, skips the UsedBy test
                    // and the stored row is returned.
                    if (rights != null && rights.Count > 0 && rights[0].IsActive == true && rights[0].IsDeleted == false)
                    {
                        // IIF yields 'T' only when both UsedBy values are equal; a NULL UsedBy or
                        // a missing ErpUser row makes the SQL comparison not true, so it yields
                        // 'F' and the change is refused.
                        DataTable check = await GetDTAsync(@"SELECT TOP 1 IIF((SELECT UsedBy from ErpUser where EntryID = " + item.UpdatedBy.Value.ToString() + @") = (SELECT UsedBy from ErpUser WHERE EntryID = " + current.CreatedBy.Value.ToString() + @") ,'T','F') as SelectCheck", false, "", "");
                        if (check == null || check.Rows.Count == 0 || check.Rows[0][0].ToString() == "F")
                        {
                            throw new Exception("You are not permitted to change this record.");
                        }
                        check = null;
                    }
                }
            }

            return current;
        }

        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalance(int EntryID)
        {
            // EntryID travels as the SqlParameter @EntryID rather than as text;
            // CheckWsEcoGetBalance, and through it update and delete, load the stored row here.
            return DTO.WsEcoGetBalance(await Utils.V("SELECT * FROM [dbo].[tbWsEcoGetBalance] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
