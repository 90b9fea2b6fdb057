/*
 * Reads and writes RevenueBankAccount rows for the partial CRUD class. Each read overload builds
 * query text, passes it to V, and converts the returned reader into a list through
 * DTO.RevenueBankAccount. Update and delete first call BusinessLogic.ValidateBeforePost.
 * RevenueBankAccountValidateEntry then reloads the stored row by EntryID, rejects a stale
 * SysRowVersion, and checks whether the caller may change a row someone else created. Update
 * compares each column of the incoming item with the stored copy and sends only the changed
 * columns to K, so the stored-row lookup must come before any comparison.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RevenueBankAccount>> RevenueBankAccount()
        {
            // Uses an empty key with the default page number and page size, so the result is the
            // first default-sized page that ALL produces.
            SqlDataReader DR = await V(ErpWeb.Services.Models.RevenueBankAccount.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.RevenueBankAccount(DR);
        }

        public static async Task<List<RevenueBankAccount>> RevenueBankAccount(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the appended text is a plain
            // number, and it is concatenated after the constant H.S.
            SqlDataReader DR = await V(Models.H.S + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.RevenueBankAccount(DR);
        }

        /// <summary>
        /// Each argument is either text equal to H.N after lowercasing, which passes through
        /// unchanged, or a value that must parse. A failed parse throws with its own H message.
        /// </summary>
        public static async Task<List<RevenueBankAccount>> RevenueBankAccount(string EntryID, string RevenueFK, string DateStarted, string DateStopped)
        {
            // TryParse only validates. The original EntryID and RevenueFK text, not the parsed
            // numbers, goes into the query. A null argument throws NullReferenceException at
            // ToLower.
            if (EntryID.ToLower() != Models.H.N && !int.TryParse(EntryID, out int EntryIDint)) { throw new Exception(Models.H.Y); }
            if (RevenueFK.ToLower() != Models.H.N && !int.TryParse(RevenueFK, out int RevenueFKint)) { throw new Exception(Models.H.Z); }
            // Starts as the raw text so the sentinel passes through unchanged. A parseable date
            // replaces it with the ToDateString form, so the query always receives one consistent
            // date format.
            string DateStartedText = DateStarted;
            if (DateStarted.ToLower() != Models.H.N)
            {
                if (!DateTime.TryParse(DateStarted, out DateTime DateStartedDate)) { throw new Exception(Models.H.AA); }
                DateStartedText = ToDateString(DateStartedDate);
            }
            string DateStoppedText = DateStopped;
            if (DateStopped.ToLower() != Models.H.N)
            {
                if (!DateTime.TryParse(DateStopped, out DateTime DateStoppedDate)) { throw new Exception(Models.H.AB); }
                DateStoppedText = ToDateString(DateStoppedDate);
            }

            // Interleaves the constants AC through AG with the four values in a fixed order.
            // Passing the arguments in a different order puts a value in the wrong slot.
            SqlDataReader DR = await V(Models.H.AC + EntryID + Models.H.AD + RevenueFK + Models.H.AE + DateStartedText + Models.H.AF + DateStoppedText + Models.H.AG);
            return DTO.RevenueBankAccount(DR);
        }

        /// <summary>
        /// Key, PageNumber and PageSize go to ALL without any checks.
        /// </summary>
        public static async Task<List<RevenueBankAccount>> RevenueBankAccount(string Key, int PageNumber, int PageSize)
        {
            SqlDataReader DR = await V(ErpWeb.Services.Models.RevenueBankAccount.ALL(Key, PageNumber, PageSize));
            return DTO.RevenueBankAccount(DR);
        }

        public static async Task<List<RevenueBankAccount>> RevenueBankAccount(string Key, string SortBy, int SortOrder, int PageNumber, int PageSize)
        {
            // Keeps only letters, digits and underscores from SortBy. For example, "Name desc"
            // becomes "Namedesc", and a null SortBy gives an empty column name.
            string SortColumn = new string((SortBy ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());
            // SortOrder is appended as an invariant-culture number after the column, between the
            // constants BZ and CA. Its meaning is left to the query that receives it.
            SqlDataReader DR = await V(ErpWeb.Services.Models.RevenueBankAccount.ALL(Key, PageNumber, PageSize) + Models.H.BZ + SortColumn + Models.H.CA + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.RevenueBankAccount(DR);
        }

        /// <summary>
        /// Shared by update and delete. It returns the stored row only if exactly one row matches
        /// EntryID and its SysRowVersion equals the caller's. Any other row count or version
        /// throws, which gives optimistic concurrency.
        /// </summary>
        private static async Task<RevenueBankAccount> RevenueBankAccountValidateEntry(RevenueBankAccount Item)
        {
            List<RevenueBankAccount> Entries = await RevenueBankAccount(Item.EntryID);
            if (Entries == null || Entries.Count != 1) { throw new Exception(Models.H.BL); }

            RevenueBankAccount OldEntryData = Entries[0];
            if (OldEntryData.SysRowVersion != Item.SysRowVersion) { throw new Exception(Models.H.BM); }

            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. Editing your own row, or a row with no recorded creator, skips it.
            if (Item.UpdatedBy.HasValue && OldEntryData.CreatedBy.HasValue && OldEntryData.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(Models.H.BN + Item.UpdatedBy.Value.ToString() + Models.H.BO);
                // Any Config row returned for the updater ends the check early and allows the
                // change.
                if (Configs != null && Configs.Count > 0) { return OldEntryData; }

                // Looks up the creator using the current session's user ID and session ID, each
                // falling back to H.N when absent. The two literal 1 values fill the last two
                // slots.
                List<UserData> Users = await DTO.UserData(Models.H.BP + GetSessionValue(Sessions.UserEntryID, Models.H.N) + Models.H.BQ + GetSessionValue(Sessions.SessionID, Models.H.N) + Models.H.BR + OldEntryData.CreatedBy.Value.ToString() + Models.H.BS + 1.ToString() + Models.H.BT + 1.ToString());
                // Only an active, non-deleted creator triggers the final test. A missing, inactive
                // or deleted creator lets the change through.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await GetDTAsync(Models.H.BU + Item.UpdatedBy.Value.ToString() + Models.H.BV + OldEntryData.CreatedBy.Value.ToString() + Models.H.BW, false, "", "");
                    // Throws when the scalar query returns no table, no rows, or a first cell
                    // equal to H.BX.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == Models.H.BX) { throw new Exception(Models.H.BY); }
                }
            }

            return OldEntryData;
        }

        #region // Insert, Update, Delete

        /// <summary>
        /// Returns the rows produced by K when at least one column changed. Returns null, not an
        /// empty list, when the item matches the stored row.
        /// </summary>
        public static async Task<List<RevenueBankAccount>> RevenueBankAccountUpdateAsync(RevenueBankAccount UpdateItem)
        {
            await BusinessLogic.ValidateBeforePost(UpdateItem, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string Results = "";
            string WhereClause = "";
            string col1 = "", col2 = "";
            // Must run before the comparisons below, because they read OldEntryData. It also
            // throws when the row is missing, stale or not editable by this user.
            RevenueBankAccount OldEntryData = await RevenueBankAccountValidateEntry(UpdateItem);

            // EntryID goes only into the where clause and never into the changed-column list, so
            // the key itself is never rewritten.
            col1 = valNull(UpdateItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + ", EntryID=" + col1;
            col1 = valNull(UpdateItem.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            col2 = valNull(OldEntryData.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same ToString and valNull calls, so equal values produce
            // equal text. A difference appends ", Column=value" to Results.
            if (col1 != col2) Results = Results + @", RevenueFK=" + col1;
            col1 = valNull(UpdateItem.BankFK.ToString(CultureInfo.InvariantCulture), true);
            col2 = valNull(OldEntryData.BankFK.ToString(CultureInfo.InvariantCulture), true);
            if (col1 != col2) Results = Results + @", BankFK=" + col1;
            col1 = valNull(UpdateItem.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            col2 = valNull(OldEntryData.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (col1 != col2) Results = Results + @", CustomerBankAccountFK=" + col1;
            // Dates are compared as ToDateString text, so two values that format alike count as
            // unchanged.
            col1 = valNull(ToDateString(UpdateItem.DateStarted));
            col2 = valNull(ToDateString(OldEntryData.DateStarted));
            if (col1 != col2) Results = Results + @", DateStarted=" + col1;
            col1 = valNull(ToDateString(UpdateItem.DateStopped));
            col2 = valNull(ToDateString(OldEntryData.DateStopped));
            if (col1 != col2) Results = Results + @", DateStopped=" + col1;
            // UpdatedBy and UpdatedOn are compared like data columns. If the caller leaves them
            // equal to the stored values, they are not written.
            col1 = valNull(UpdateItem.UpdatedBy.ToString(), true);
            col2 = valNull(OldEntryData.UpdatedBy.ToString(), true);
            if (col1 != col2) Results = Results + @", UpdatedBy=" + col1;
            col1 = valNull(ToDateString(UpdateItem.UpdatedOn));
            col2 = valNull(ToDateString(OldEntryData.UpdatedOn));
            if (col1 != col2) Results = Results + @", UpdatedOn=" + col1;
            col1 = valNull(UpdateItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            col2 = valNull(OldEntryData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (col1 != col2) Results = Results + @", IsDeleted=" + col1;

            // If there are records to update in SQL
            if (Results != "")
            {
                // Substring(2) drops the leading ", ", so ", RevenueFK=3, BankFK=7" becomes
                // "RevenueFK=3, BankFK=7". The where clause additionally has H.BJ replaced by
                // H.BK.
                SqlDataReader DR = await K(Models.H.BH, Results.Substring(2), WhereClause.Substring(2).Replace(Models.H.BJ, Models.H.BK));
                return DTO.RevenueBankAccount(DR);
            }

            return null;
        }
        
        /// <summary>
        /// Returns K's sibling M's integer result. The delete is keyed only by EntryID and goes
        /// through the same validation and ownership checks as update.
        /// </summary>
        public static async Task<int> RevenueBankAccountDelete(RevenueBankAccount DeleteItem)
        {
            // Perform business logic tests
            await BusinessLogic.ValidateBeforePost(DeleteItem, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Results = "";

            // Called for its checks. It throws on a missing row, a stale SysRowVersion or a
            // refused ownership test, which stops the delete.
            RevenueBankAccount OldEntryData = await RevenueBankAccountValidateEntry(DeleteItem);

            // The key text becomes ", EntryID=5", which Substring(2) below trims to "EntryID=5".
            string EntryID = DeleteItem.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID)) { EntryID = "NULL"; }
            Results = Results + ", EntryID=" + EntryID;

            // The same H.BJ-to-H.BK replacement used in update is applied to the key text before
            // it goes to M.
            return await M(Models.H.BH, Results.Substring(2).Replace(Models.H.BJ, Models.H.BK));
        }

        #endregion // Insert, Update, delete
    }
}
