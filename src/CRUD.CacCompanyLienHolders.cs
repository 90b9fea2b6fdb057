/*
 * Edits, deletes and reads rows of the CacCompanyLienHolders table by building SQL text and
 * handing it to the Utils helpers, with DTO turning each returned reader into a list of models.
 * Save and Delete both run BusinessLogic.ValidateBeforePost and then LoadForChange. LoadForChange
 * reloads the stored row by EntryID, rejects a stale SysRowVersion and may reject the updating
 * user, so no write is attempted unless those checks pass. Save sends only the columns whose
 * formatted value differs from the stored row. The read methods differ only in their SELECT text:
 * default paging, a single EntryID, a three-column key lookup, or a caller's where clause and
 * page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlTypes;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Save the changed fields of an existing CacCompanyLienHolders (CrudAction==Edit).
        /// </summary>
        /// <param name="CacCompanyLienHolders"></param>
        /// <returns></returns>
        public static async Task<List<CacCompanyLienHolders>> Save(CacCompanyLienHolders CacCompanyLienHolders)
        {
            // Validation runs first, so a rejected model throws before the stored row is loaded or
            // any SQL is built.
            await BusinessLogic.ValidateBeforePost(CacCompanyLienHolders, Utils.CrudAction.Edit);
            // wher collects the SET list as comma-prefixed assignments, and newVal holds the key
            // condition prefixed with " and ". val and oldVal are reused for each column pair
            // below.
            string wher = "", newVal = "", oldVal = "", val = "";
            // Old is the stored row that every column below is compared against. This call throws
            // if the row is missing, if its SysRowVersion differs from the one passed, or if the
            // user check fails.
            CacCompanyLienHolders Old = await CRUD.LoadForChange(CacCompanyLienHolders);

            // EntryID only goes into the key condition and never into the SET list, so the key
            // itself cannot be changed here.
            val = Utils.valNull(CacCompanyLienHolders.EntryID.ToString(CultureInfo.InvariantCulture), true);
            newVal += " and EntryID = " + val;
            // Each column is formatted the same way for the new and the stored value, so the two
            // strings can be compared directly. Only differing columns are appended; for example,
            // a changed LienHolderFK appends ",LienHolderFK = " plus its formatted value.
            val = Utils.valNull(CacCompanyLienHolders.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(Old.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) wher += ",CacCompanyLienFK = " + val;
            val = Utils.valNull(CacCompanyLienHolders.LienHolderFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(Old.LienHolderFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) wher += ",LienHolderFK = " + val;
            // Dates are compared by their ToDateString text, not as DateTime values, so the column
            // is written only when that text differs.
            val = Utils.valNull(Utils.ToDateString(CacCompanyLienHolders.DateStarted));
            oldVal = Utils.valNull(Utils.ToDateString(Old.DateStarted));
            if (val != oldVal) wher += ",DateStarted = " + val;
            val = Utils.valNull(Utils.ToDateString(CacCompanyLienHolders.DateStopped));
            oldVal = Utils.valNull(Utils.ToDateString(Old.DateStopped));
            if (val != oldVal) wher += ",DateStopped = " + val;
            val = Utils.valNull(Utils.ToDateString(CacCompanyLienHolders.FilingDate));
            oldVal = Utils.valNull(Utils.ToDateString(Old.FilingDate));
            if (val != oldVal) wher += ",FilingDate = " + val;
            val = Utils.valNull(CacCompanyLienHolders.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(Old.FiledBy.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) wher += ",FiledBy = " + val;
            val = Utils.valNull(Utils.ToDateString(CacCompanyLienHolders.DateConfirmed));
            oldVal = Utils.valNull(Utils.ToDateString(Old.DateConfirmed));
            if (val != oldVal) wher += ",DateConfirmed = " + val;
            // ConfirmedBy, BillDetailsFK and UpdatedBy use the parameterless ToString, unlike the
            // invariant-culture calls on the other numeric columns.
            val = Utils.valNull(CacCompanyLienHolders.ConfirmedBy.ToString(), true);
            oldVal = Utils.valNull(Old.ConfirmedBy.ToString(), true);
            if (val != oldVal) wher += ",ConfirmedBy = " + val;
            val = Utils.valNull(CacCompanyLienHolders.BillDetailsFK.ToString(), true);
            oldVal = Utils.valNull(Old.BillDetailsFK.ToString(), true);
            if (val != oldVal) wher += ",BillDetailsFK = " + val;
            val = Utils.valNull(CacCompanyLienHolders.AmountSecured.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(Old.AmountSecured.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) wher += ",AmountSecured = " + val;
            // Notes is passed to valNull without the second argument that the numeric columns use.
            val = Utils.valNull(CacCompanyLienHolders.Notes);
            oldVal = Utils.valNull(Old.Notes);
            if (val != oldVal) wher += ",Notes = " + val;
            // UpdatedBy and UpdatedOn follow the same rule as every other column, so they are
            // written only when they differ from the stored values.
            val = Utils.valNull(CacCompanyLienHolders.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (val != oldVal) wher += ",UpdatedBy = " + val;
            val = Utils.valNull(Utils.ToDateString(CacCompanyLienHolders.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (val != oldVal) wher += ",UpdatedOn = " + val;
            val = Utils.valNull(CacCompanyLienHolders.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) wher += ",IsDeleted = " + val;

            // When no column differs, the method returns null rather than an empty list and sends
            // nothing to the database, so callers must check for null.
            if (wher == "") return null;

            // wher.Substring(1) drops the leading comma, so ",LienHolderFK = v1,Notes = v2"
            // becomes "LienHolderFK = v1,Notes = v2". newVal.Substring(5) drops the leading " and
            // ", so " and EntryID = 15" becomes "EntryID = 15", and the comma replacement leaves
            // that text unchanged because it holds no comma.
            SqlDataReader result = await Utils.K("CacCompanyLienHolders", wher.Substring(1), newVal.Substring(5).Replace(",", " where "));
            return DTO.CacCompanyLienHolders(result);
        }

        /// <summary>
        /// Deletes the CacCompanyLienHolders record with the EntryID of the one passed.
        /// </summary>
        /// <param name="CacCompanyLienHolders"></param>
        /// <returns></returns>
        public static async Task<int> Delete(CacCompanyLienHolders CacCompanyLienHolders)
        {
            // Delete is validated with CrudAction.Delete before anything is loaded.
            await BusinessLogic.ValidateBeforePost(CacCompanyLienHolders, Utils.CrudAction.Delete);

            string wher = "", val;

            // This call throws on a missing row, a stale SysRowVersion or a rejected user, so the
            // delete is only sent after all three checks pass.
            CacCompanyLienHolders Old = await CRUD.LoadForChange(CacCompanyLienHolders);
            val = CacCompanyLienHolders.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val))
            {
                val = "null";
            }
            // The condition is built with a leading " and " so that the same Substring(5) trim as
            // in Save yields "EntryID = " plus the id.
            wher += " and EntryID = " + val;

            return await Utils.M("CacCompanyLienHolders", wher.Substring(5).Replace(",", " where "));
        }

        // Loads the stored CacCompanyLienHolders, checks its SysRowVersion and the rights of the updating user, and returns the stored record.
        public static async Task<CacCompanyLienHolders> LoadForChange(CacCompanyLienHolders CacCompanyLienHolders)
        {
            // The stored row is fetched through the EntryID overload below, so the EntryID on the
            // passed model must already identify an existing row.
            List<Models.CacCompanyLienHolders> LCacCompanyLienHolders = await CRUD.CacCompanyLienHolders(CacCompanyLienHolders.EntryID);
            // Exactly one row must come back; null, zero rows and duplicates all throw.
            if (!(LCacCompanyLienHolders != null && LCacCompanyLienHolders.Count == 1)) throw new Exception("Unable to load CacCompanyLienHolders");
            // SysRowVersion equality is the concurrency check: a caller holding an older copy than
            // the database gets an exception instead of overwriting newer data.
            Models.CacCompanyLienHolders Old = LCacCompanyLienHolders[0]; if (!(Old.SysRowVersion == CacCompanyLienHolders.SysRowVersion)) { throw new Exception("The SysRowVersion of CacCompanyLienHolders passed does not match sysrowversion of CacCompanyLienHolders in the database; the safeguards for data integrity have been activated. CacCompanyLienHolders will not be saved as the change(s) would result in data loss."); }

            // Security measures
            if (CacCompanyLienHolders.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != CacCompanyLienHolders.UpdatedBy.Value)
            {
                // The user check only runs when both UpdatedBy and the stored CreatedBy are set
                // and name different users. A non-empty Config result for the updating id skips
                // the rest of the check.
                List<Config> config2 = await DTO.Config("enforcesecurity where id = " + CacCompanyLienHolders.UpdatedBy.Value.ToString() + " and company = ");
                if (config2 is null || config2.Count == 0)
                {
                    // Without such a Config row, the session's user is looked up by UserEntryID
                    // and SessionID. If that user is not found, is inactive or is deleted, no
                    // exception is raised and the stored row is returned.
                    List<UserData> d = await DTO.UserData(
                        "select * from users where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                        + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                        + " and SecurityLevel > " + Old.CreatedBy.Value.ToString()
                        + " and IsActive = " + 1.ToString()
                        + " and IsDeleted <> " + 1.ToString());
                    if (d != null && d.Count > 0 && d[0].IsActive && !d[0].IsDeleted)
                    {
                        // For an active session user, Users is counted for the updating id with a
                        // SecurityLevel greater than the stored CreatedBy value. A missing table,
                        // no rows or a count of "0" throws "User invalid!".
                        DataTable D2 = await Utils.GetDTAsync("select count(EntryID) from Users where EntryID = " + CacCompanyLienHolders.UpdatedBy.Value.ToString() + " and SecurityLevel > " + Old.CreatedBy.Value.ToString(), false, "", "");
                        if (D2 is null || D2.Rows.Count == 0 || D2.Rows[0][0].ToString() == "0") throw new Exception("User invalid!");
                        D2 = null;
                    }
                    d = null;
                }
                config2 = null;
            }
            return Old;
        }

        //First page of records
        public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHolders()
        {
            // Returns the default page, using Utils.PageNumberDefault and Utils.PageSizeDefault
            // with an empty filter.
            SqlDataReader result = await Utils.V(Models.CacCompanyLienHolders.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacCompanyLienHolders(result);
        }

        //Get record with identity
        public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHolders(int ID)
        {
            // The id is formatted with the invariant culture. The list is either empty or holds
            // the one matching row, which LoadForChange relies on.
            SqlDataReader result = await Utils.V("select * from CacCompanyLienHolders where EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCompanyLienHolders(result);
        }

        //Single record lookup
        public static async Task<List<CacCompanyLienHolders>> LOOKUP(string CacCompanyLienFK, string LienHolderFK, string DateStarted)
        {
            int number;
            DateTime date;
            // Each argument is either the text "null" in any case, which becomes an IS NULL test,
            // or must parse as an int or a DateTime. Otherwise the method throws before any query
            // is sent.
            if (CacCompanyLienFK.ToLower() != "null" && !int.TryParse(CacCompanyLienFK, out number)) throw new Exception("CacCompanyLienFK must be a number");
            if (LienHolderFK.ToLower() != "null" && !int.TryParse(LienHolderFK, out number)) throw new Exception("LienHolderFK must be a number");
            if (DateStarted.ToLower() != "null" && !DateTime.TryParse(DateStarted, out date)) throw new Exception("DateStarted must be a date");
            // For example, CacCompanyLienFK "12" and LienHolderFK "NULL" give "CacCompanyLienFK =
            // 12 and LienHolderFK IS NULL". DateStarted goes through SingleQuotesExceptNull in the
            // text it was given, not in its parsed form.
            SqlDataReader result = await Utils.V("select * from CacCompanyLienHolders where CacCompanyLienFK" + (CacCompanyLienFK.ToLower() == "null" ? " IS NULL" : " = " + CacCompanyLienFK) + " and LienHolderFK" + (LienHolderFK.ToLower() == "null" ? " IS NULL" : " = " + LienHolderFK) + " and DateStarted" + (DateStarted.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(DateStarted)));
            return DTO.CacCompanyLienHolders(result);
        }

        // Page of records matching a where clause
        public static async Task<List<CacCompanyLienHolders>> displaycaclienholders(string where, int pgNum, int pgSz)
        {
            // where, pgNum and pgSz go straight into CacCompanyLienHolders.ALL, which the
            // parameterless overload also uses with its defaults.
            SqlDataReader result = await Utils.V(Models.CacCompanyLienHolders.ALL(where, pgNum, pgSz));
            return DTO.CacCompanyLienHolders(result);
        }
    }
}
