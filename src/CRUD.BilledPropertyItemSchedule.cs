/*
 * Provides edit, delete and read operations for BilledPropertyItemSchedule rows as part of the
 * partial CRUD class. Edit and Delete both run BusinessLogic.ValidateBeforePost first and then
 * call Detail. Detail reloads the stored row by EntryID, rejects the call if that row is missing,
 * duplicated or carries a different SysRowVersion, and applies an ownership check when the
 * updating user is not the creator. Edit then compares each field of the incoming object with the
 * stored copy and sends only the changed columns to Utils.K, while Delete passes a key filter to
 * Utils.M. The read overloads build SELECT text and hand the reader to
 * DTO.BilledPropertyItemSchedule for mapping.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the rows mapped from Utils.K, or null when no compared field differs from the
        /// stored row, in which case no update is sent.
        /// </summary>
        public static async Task<List<BilledPropertyItemSchedule>> Edit(BilledPropertyItemSchedule value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Edit);

            // entryfields collects ", Column=value" fragments for changed columns and entryvalues
            // collects the " AND EntryID=..." filter. Each fragment starts with a separator that
            // is cut off later by Substring(2) and Substring(5).
            string entryfields = "";
            string entryvalues = "";

            string fld3, fld4;


            // Detail has to run before any comparison. It throws on a missing row or a
            // SysRowVersion mismatch, so a stale copy from the client never leads to an update.
            BilledPropertyItemSchedule old_vals = await Detail(value);

            // The key goes only into the filter and never into the SET list, so this method cannot
            // change EntryID.
            fld3 = Utils.valNull(value.EntryID.ToString(CultureInfo.InvariantCulture), true);
            entryvalues = entryvalues + " AND EntryID=" + fld3;

            // Each block formats the new and stored values the same way through Utils.valNull and
            // adds the column only when the two strings differ. For example, stored BillMonth 3
            // and sent BillMonth 4 add ", BillMonth=" plus the formatted 4, while equal values add
            // nothing.
            fld3 = Utils.valNull(value.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            fld4 = Utils.valNull(old_vals.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            if (fld3 != fld4) entryfields = entryfields + ", BilledPropertyFK=" + fld3;

            fld3 = Utils.valNull(value.BilledPropertyItemFK.ToString(CultureInfo.InvariantCulture), true);
            fld4 = Utils.valNull(old_vals.BilledPropertyItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (fld3 != fld4) entryfields = entryfields + ", BilledPropertyItemFK=" + fld3;

            // A null Amount becomes an empty string before valNull, so null on both sides compares
            // equal and the column is skipped.
            fld3 = Utils.valNull(value.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            fld4 = Utils.valNull(old_vals.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (fld3 != fld4) entryfields = entryfields + ", Amount=" + fld3;

            fld3 = Utils.valNull(value.BillYear.ToString(CultureInfo.InvariantCulture), true);
            fld4 = Utils.valNull(old_vals.BillYear.ToString(CultureInfo.InvariantCulture), true);
            if (fld3 != fld4) entryfields = entryfields + ", BillYear=" + fld3;

            fld3 = Utils.valNull(value.BillMonth.ToString(CultureInfo.InvariantCulture), true);
            fld4 = Utils.valNull(old_vals.BillMonth.ToString(CultureInfo.InvariantCulture), true);
            if (fld3 != fld4) entryfields = entryfields + ", BillMonth=" + fld3;

            fld3 = Utils.valNull(value.PostingChartFK.ToString(), true);
            fld4 = Utils.valNull(old_vals.PostingChartFK.ToString(), true);
            if (fld3 != fld4) entryfields = entryfields + ", PostingChartFK=" + fld3;

            fld3 = Utils.valNull(value.Notes);
            fld4 = Utils.valNull(old_vals.Notes);
            if (fld3 != fld4) entryfields = entryfields + ", Notes=" + fld3;

            // UpdatedBy and UpdatedOn are compared like any other field. CreatedBy and CreatedOn
            // are not in the list, so an edit never rewrites them.
            fld3 = Utils.valNull(value.UpdatedBy.ToString(), true);
            fld4 = Utils.valNull(old_vals.UpdatedBy.ToString(), true);
            if (fld3 != fld4) entryfields = entryfields + ", UpdatedBy=" + fld3;

            fld3 = Utils.valNull(Utils.ToDateString(value.UpdatedOn));
            fld4 = Utils.valNull(Utils.ToDateString(old_vals.UpdatedOn));
            if (fld3 != fld4) entryfields = entryfields + ", UpdatedOn=" + fld3;

            fld3 = Utils.valNull(value.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fld4 = Utils.valNull(old_vals.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fld3 != fld4) entryfields = entryfields + ", IsDeleted=" + fld3;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". Line
            // breaks in the filter are turned into spaces. For example, " AND EntryID=7" becomes
            // "EntryID=7".
            if (entryfields != "")
                return DTO.BilledPropertyItemSchedule(
                    await Utils.K("\"BilledPropertyItemSchedule\"", entryfields.Substring(2), entryvalues.Substring(5).Replace(Common.CRLF, " ")));
            return null;
        }
        /// <summary>
        /// Returns the count from Utils.M. Validation and Detail run first, so a stale row, or a
        /// row the user may not touch, throws before anything is removed.
        /// </summary>
        public static async Task<int> Delete(BilledPropertyItemSchedule value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Delete);

            string entryfields = "", entryvalues = "";

            BilledPropertyItemSchedule old_vals = await Detail(value);

            entryvalues = value.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryvalues))
                entryvalues = "-1";

            // The filter is built with a leading " AND ", so the same Substring(5) trimming used
            // in Edit applies here.
            entryfields = entryfields + " AND EntryID=" + entryvalues;

            return await Utils.M("\"BilledPropertyItemSchedule\"", entryfields.Substring(5).Replace(Common.CRLF, " "));
        }
        /// <summary>
        /// Loads the stored row and enforces the concurrency and ownership rules shared by Edit and
        /// Delete. Exactly one row must come back and its SysRowVersion must equal the caller's;
        /// otherwise the method throws.
        /// </summary>
        static async Task<BilledPropertyItemSchedule> Detail(BilledPropertyItemSchedule value)
        {
            List<BilledPropertyItemSchedule> l = await BilledPropertyItemSchedule(value.EntryID);
            if (l == null || l.Count != 1)
                throw new Exception("No single row updated at: Detail-select");

            BilledPropertyItemSchedule old_vals = l[0];

            if (!(old_vals.SysRowVersion == value.SysRowVersion))
                throw new Exception("Serno of source and target not equal, does not updated at detail query");

            // This branch runs only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A creator changing their own row, or a request with no UpdatedBy, returns
            // the stored row at once.
            if (value.UpdatedBy.HasValue && old_vals.CreatedBy.HasValue && old_vals.CreatedBy.Value != value.UpdatedBy.Value)
            {
                // Any matching Config row ends the check and returns the stored row without the
                // user lookups.
                List<Config> scripts = await DTO.Config("AND [ConfigValue]='" + value.UpdatedBy.Value.ToString() + "'");
                if (scripts != null && scripts.Count > 0)
                {
                    return old_vals;
                }
                else
                {
                    // The filter uses session values, with "-1" when the session holds no user or
                    // session id. It is limited to active, non-deleted users tied to the row's
                    // creator.
                    var urs = await DTO.UserData(" AND "
                        + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                        + " IN ( SELECT CreatedBy     FROM UserData       WHERE EntryID=@UserID       AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-1")
                        + ") AND CreatedBy=" + old_vals.CreatedBy.Value.ToString()
                        + " AND IsActive = " + 1.ToString() + " AND IsDeleted <> " + 1.ToString());
                    // The linkedDB query runs only when the first user returned is active and not
                    // deleted. If no user matches, the method falls through and returns the stored
                    // row without throwing.
                    if (urs != null && urs.Count > 0 && urs[0].IsActive && !urs[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync("SELECT CASE WHEN linkedDB <> '' THEN linkedDB ELSE '' END linkedDB"
                                    + " FROM UserData      WHERE EntryID=" + value.UpdatedBy.Value.ToString()
                                    + " AND IsActive = 1  AND IsDeleted = 0  AND SessionID IN (SELECT CreatedBy FROM UserData WHERE EntryID=" + old_vals.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Throws when the query returns no table, returns no rows, or returns
                        // "MIS" in its first column.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "MIS")
                            throw new Exception("Your account is not able to access this person");
                        else
                            dt = null;
                    }
                    urs = null;
                }
                scripts = null;
            }
            return old_vals;
        }


        /// <summary>
        /// Reads one page using the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<BilledPropertyItemSchedule>> BilledPropertyItemSchedule()
        {
            return DTO.BilledPropertyItemSchedule(await Utils.V(ErpWeb.Services.Models.BilledPropertyItemSchedule.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BilledPropertyItemSchedule>> BilledPropertyItemSchedule(int EntryID)
        {
            return DTO.BilledPropertyItemSchedule(await Utils.V("SELECT * FROM BilledPropertyItemSchedule WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument must be "-1" or parse as an int, or the method throws before any query
        /// runs. The default empty strings are neither, so a call with defaults throws. Valid text
        /// goes into the query unchanged. For example, "10", "20", "5", "-1" yields TRow between 10
        /// and 20 and (EntryID = 5 OR _TRow_ = -1).
        /// </summary>
        public static async Task<List<BilledPropertyItemSchedule>> PagingRule(string SerNoFrom = "", string SerNoTo = "", string ID = "", string _TRow_ = "")
        {
            if (SerNoFrom.ToLower() != "-1" && !int.TryParse(SerNoFrom, out int deger)) throw new Exception("You must enter a number for Serno from ");
            if (SerNoTo.ToLower() != "-1" && !int.TryParse(SerNoTo, out deger)) throw new Exception("You must enter a number for Serno TO ");
            if (ID.ToLower() != "-1" && !int.TryParse(ID, out deger)) throw new Exception("You must enter a number for EntryID");
            if (_TRow_.ToLower() != "-1" && !int.TryParse(_TRow_, out deger)) throw new Exception("You must enter a number for _TRow_");

            return DTO.BilledPropertyItemSchedule(await Utils.V("SELECT * FROM BilledPropertyItemSchedule WHERE (TRow >= " + SerNoFrom + " AND TRow <= " + SerNoTo + ") AND (EntryID = " + ID + " OR  _TRow_ = " + _TRow_ + ")"));

        }

        public static async Task<List<BilledPropertyItemSchedule>> BilledPropertyItemSchedule(string whc, int startRow, int endRow)
        {
            return DTO.BilledPropertyItemSchedule(await Utils.V(ErpWeb.Services.Models.BilledPropertyItemSchedule.ALL(whc, startRow, endRow)));
        }

        /// <summary>
        /// fieldName must pass IsColumnName before it is appended to the filter. fieldValue is
        /// formatted with the invariant culture.
        /// </summary>
        public static async Task<List<BilledPropertyItemSchedule>> BilledPropertyItemSchedule(string whc, string fieldName, int fieldValue, int startRow, int endRow)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.BilledPropertyItemSchedule(await Utils.V(ErpWeb.Services.Models.BilledPropertyItemSchedule.ALL(whc, startRow, endRow) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
