/*
 * Reads and changes PayrollFiling rows by building SQL text from fixed fragments returned by
 * global::A.OTWB.B and from caller values, running it through Utils.V, K or M, and mapping the
 * readers with DTO.PayrollFiling. The list readers either pass straight through to
 * PayrollFiling.ALL or first check that each caller string equals a fixed string or parses as a
 * number or date. Edit and Delete both await BusinessLogic.ValidateBeforePost and then
 * CheckBeforeChange, which reloads the row by EntryID and enforces the row-version and
 * creator-lock rules before anything is written. Edit compares the request with that reloaded row
 * and sends only changed columns, returning null when none changed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PayrollFiling>> PayrollFiling(int EntryID)
        {
            // Appends the invariant-culture EntryID to a fixed query prefix; CheckBeforeChange
            // relies on this to reload a single row.
            var q = await Utils.V(global::A.OTWB.B(2789598) + EntryID.ToString(CultureInfo.InvariantCulture) );
            return DTO.PayrollFiling(q);
        }
        public static async Task<List<PayrollFiling>> PayrollFilingAll()
        {
            // Passes an empty filter and the Utils default page number and page size.
            var q = await Utils.V(ErpWeb.Services.Models.PayrollFiling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) );
            return DTO.PayrollFiling(q);
        }
        /// <summary>
        /// Each string must either equal global::A.OTWB.B(1525) ignoring case or parse. whereClause
        /// and maximumRows must parse as Int32, and sortOrder and startRowIndex as DateTime, so a
        /// whereClause of "15" passes and "abc" throws. The parsed values are discarded and the
        /// original strings are spliced into the query.
        /// </summary>
        public static async Task<List<PayrollFiling>> PayrollFilings(String whereClause, String sortOrder, String startRowIndex, String maximumRows)
        {
            //enforce data validation here
            if (whereClause.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(whereClause, out int dummyIntVariable))
                throw new Exception(global::A.OTWB.B(1594571));

            // DateTime.TryParse without a culture argument follows the current culture, so which
            // date strings pass depends on the server's culture settings.
            if (sortOrder.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(sortOrder, out var dummyDateVariable))
                throw new Exception(global::A.OTWB.B(2145941));

            if (startRowIndex.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(startRowIndex, out dummyDateVariable))
                throw new Exception(global::A.OTWB.B(2789711));

            if (maximumRows.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(maximumRows, out dummyIntVariable))
                throw new Exception(global::A.OTWB.B(1853001));

            // The four checked strings are interleaved with fixed fragments in the order
            // whereClause, sortOrder, startRowIndex, maximumRows, and changing the order on either
            // side changes the query.
            var q = await Utils.V(global::A.OTWB.B(2789808) + whereClause + global::A.OTWB.B(2145237) + sortOrder + global::A.OTWB.B(2789952) + startRowIndex + global::A.OTWB.B(2790049) + maximumRows + global::A.OTWB.B(1508159) );
            return DTO.PayrollFiling(q);
        }
        public static async Task<List<PayrollFiling>> PayrollFilings(String columnName, int filterValue, int recordFilter)
        {
            // Passes columnName, filterValue and recordFilter positionally to PayrollFiling.ALL
            // without any checks.
            var q = await Utils.V(ErpWeb.Services.Models.PayrollFiling.ALL(columnName, filterValue, recordFilter));
            return DTO.PayrollFiling(q);
        }
        public static async Task<List<PayrollFiling>> PayrollFilings(String columnName, String startIndex, int pageSize, int filterValue, int recordFilter)
        {
            // A null startIndex skips validation and concatenates as empty text; any other value
            // must equal B(1525) ignoring case or parse as an integer or a date.
            if (startIndex != null && startIndex.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(startIndex, out _) && !DateTime.TryParse(startIndex, out _))
                throw new Exception(global::A.OTWB.B(2789711));
            // pageSize is an int formatted with the invariant culture, so only startIndex needs
            // checking.
            var q = await Utils.V(ErpWeb.Services.Models.PayrollFiling.ALL(columnName, filterValue, recordFilter)+ global::A.OTWB.B(1493668) + startIndex  + global::A.OTWB.B(1493675) + pageSize.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFiling(q);
        }

        /// <summary>
        /// this function updates a PayrollFiling
        /// </summary>
        /// <param name="payrollfiling">PayrollFiling to updated</param>
        /// <returns>Updated PayrollFiling</returns>
        public static async Task<List<PayrollFiling>> Edit(PayrollFiling payrollfiling)
        {
            // Runs before CheckBeforeChange, so business validation fails before any reload.
            await BusinessLogic.ValidateBeforePost(payrollfiling, Utils.CrudAction.Edit);

            // Despite their names, Original_PayrollFilings gathers the changed column=value pairs
            // and Current_Database_Entries holds the EntryID condition; the two _val variables
            // hold the request value and the stored value of the field being compared.
            var Original_PayrollFilings = ""; //concatenates changed field values
            var Current_Database_Entries = "";
            var Original_PayrollFilings_val = "";
            var Current_Database_Entries_val = "";

            // Throws for a removed, stale or lock-refused row; otherwise the returned stored copy
            // is the baseline for every comparison below.
            var Current_PayrollFiling = await CheckBeforeChange(payrollfiling);
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Current_Database_Entries += global::A.OTWB.B(1492638) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            // A pair is added only when the two rendered texts differ, so an untouched field
            // leaves the update list unchanged.
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(1594295) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(Utils.ToDateString(payrollfiling.PeriodCoveredStart));
            Current_Database_Entries_val = Utils.valNull(Utils.ToDateString(Current_PayrollFiling.PeriodCoveredStart));
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(2145331) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(Utils.ToDateString(payrollfiling.PeriodCoveredEnd));
            Current_Database_Entries_val = Utils.valNull(Utils.ToDateString(Current_PayrollFiling.PeriodCoveredEnd));
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(2145415) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(Utils.ToDateString(payrollfiling.PayrollDate));
            Current_Database_Entries_val = Utils.valNull(Utils.ToDateString(Current_PayrollFiling.PayrollDate));
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(2032205) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.CurrencyFK.ToString(), true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.CurrencyFK.ToString(), true);
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(1506558) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.GrossPayroll?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.GrossPayroll.ToString(), true);
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(2789480) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.PayeDue.ToString(CultureInfo.InvariantCulture), true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.PayeDue.ToString(CultureInfo.InvariantCulture), true);
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(2789534) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.BillDetailsFK.ToString(), true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.BillDetailsFK.ToString(), true);
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(1547192) + Original_PayrollFilings_val;
            // CreatedBy and CreatedOn are never compared, so Edit cannot change the creator
            // fields.
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.UpdatedBy.ToString(), true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.UpdatedBy.ToString(), true);
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(1492412) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(Utils.ToDateString(payrollfiling.UpdatedOn));
            Current_Database_Entries_val = Utils.valNull(Utils.ToDateString(Current_PayrollFiling.UpdatedOn));
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(1492464) + Original_PayrollFilings_val;
            Original_PayrollFilings_val = Utils.valNull(payrollfiling.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Current_Database_Entries_val = Utils.valNull(Current_PayrollFiling.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Original_PayrollFilings_val != Current_Database_Entries_val)
                Original_PayrollFilings += global::A.OTWB.B(1492516) + Original_PayrollFilings_val;

            // No differing field means nothing to send, and the method returns null instead of a
            // list.
            if (Original_PayrollFilings == "") return null;

            // Substring(2) and Substring(5) remove the characters each list got from its first
            // fragment, so every fragment must begin with a separator of that length. The
            // condition then goes through the same Replace pair used by Delete and the
            // attachment-type methods.
            var q = await Utils.K(global::A.OTWB.B(2789559),
                Original_PayrollFilings.Substring(2),
                Current_Database_Entries.Substring(5)
                    .Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            );
            return DTO.PayrollFiling(q);
        }
        /// <summary>
        /// this function deletes a PayrollFiling
        /// </summary>
        /// <param name="payrollfiling">PayrollFiling to deleted</param>
        /// <returns>Result of the delete</returns>
        public static async Task<int> Delete(PayrollFiling payrollfiling)
        {
            await BusinessLogic.ValidateBeforePost(payrollfiling, Utils.CrudAction.Delete);

            var original = "";
            var entryID = "";

            // Awaited for its exceptions only; the returned row is not used by Delete.
            var Current_PayrollFiling = await CheckBeforeChange(payrollfiling);
            entryID = payrollfiling.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = global::A.OTWB.B(1525);
            original += global::A.OTWB.B(1492638) + entryID;

            // Returns the integer Utils.M reports for a condition on EntryID alone.
            var r = await Utils.M(global::A.OTWB.B(2789559),
                original.Substring(5)
                    .Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            );
            return r;
        }

        /// <summary>
        /// Returns the stored row only after three checks pass: exactly one row comes back for
        /// EntryID, its SysRowVersion matches the request's, and the lock rules allow the change
        /// when someone other than the creator edits it.
        /// </summary>
        private static async Task<PayrollFiling> CheckBeforeChange(PayrollFiling payrollfiling)
        {
            var Current_PayrollFilings = await PayrollFiling(payrollfiling.EntryID);
            if (Current_PayrollFilings == null || Current_PayrollFilings.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var Current_PayrollFiling = Current_PayrollFilings[0];
            if (Current_PayrollFiling.SysRowVersion != payrollfiling.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // These rules run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (payrollfiling.UpdatedBy.HasValue && Current_PayrollFiling.CreatedBy.HasValue && Current_PayrollFiling.CreatedBy.Value != payrollfiling.UpdatedBy.Value)
            {
                var configs = await DTO.Config(global::A.OTWB.B(14533) + payrollfiling.UpdatedBy.Value + global::A.OTWB.B(14705));
                // Any Config entry under the key built around UpdatedBy returns early and skips
                // the user and rights lookups.
                if (configs != null && configs.Count > 0)
                    return Current_PayrollFiling;

                var creators = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + Current_PayrollFiling.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                // Rights are checked only when the user lookup yields an active, non-deleted row;
                // an empty result lets the change pass.
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    var rights = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + payrollfiling.UpdatedBy.Value + global::A.OTWB.B(2226) + Current_PayrollFiling.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                    // A missing row, or a first column equal to the fixed string B(1534), refuses
                    // the change.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return Current_PayrollFiling;
        }
    }
}
