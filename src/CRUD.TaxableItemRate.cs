/*
 * Edits, deletes and reads TaxableItemRate rows by building SQL text and handing it to the Utils
 * executors, with DTO turning each returned reader into a list of models. Edit and Delete first
 * pass BusinessLogic.ValidateBeforePost. GetOriginal then reloads the stored row by EntryID and
 * requires exactly one match and an unchanged SysRowVersion. When someone other than the creator
 * is updating, it also runs an ownership check. Edit sends only the changed columns to Utils.K,
 * Delete sends only the key to Utils.M, and every read overload goes through Utils.V.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Each column is rendered for both the incoming and the stored object through the same
        /// valNull call, so the string comparison is like for like. A difference appends ", Column
        /// = value" to q. CreatedBy and CreatedOn are never compared, so this method cannot change
        /// them.
        /// </summary>
        public static async Task<List<TaxableItemRate>> Edit(TaxableItemRate t)
        {
            await BusinessLogic.ValidateBeforePost(t, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string q = "";
            string param = "";
            string v1 = "";   // editted
            string v2 = "";   // original

            // Must run before the comparisons: it throws if the row is missing, duplicated or
            // carries a different SysRowVersion, so a stale edit never reaches the update.
            TaxableItemRate x = await GetOriginal(t);

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Every key condition is appended with a leading " AND " and Substring(5) later
            // removes those five characters, e.g. " AND EntryID = 7" becomes "EntryID = 7".
            param += " AND EntryID = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.IncomeSourceFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.IncomeSourceFK.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) q += ", IncomeSourceFK = " + v1;
            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.TaxableItemFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.TaxableItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) q += ", TaxableItemFK = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.DateStarted.ToDateString());
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.DateStarted.ToDateString());
            if (v1 != v2) q += ", DateStarted = " + v1;
            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.DateStopped.ToDateString());
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.DateStopped.ToDateString());
            if (v1 != v2) q += ", DateStopped = " + v1;

            // TaxableRatePercent is nullable: a null rate becomes an empty string before valNull,
            // so clearing the rate is compared like any other change.
            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.TaxableRatePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.TaxableRatePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (v1 != v2) q += ", TaxableRatePercent = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.ApplyTaxTable.ToString(CultureInfo.InvariantCulture), true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.ApplyTaxTable.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) q += ", ApplyTaxTable = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.IsDeduction.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) q += ", IsDeduction = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.UpdatedBy.ToString(), true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.UpdatedBy.ToString(), true);
            if (v1 != v2) q += ", UpdatedBy = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.UpdatedOn.ToDateString());
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.UpdatedOn.ToDateString());
            if (v1 != v2) q += ", UpdatedOn = " + v1;

            v1 = ErpWeb.Services.MyCode.Utils.valNull(t.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v2 = ErpWeb.Services.MyCode.Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) q += ", IsDeleted = " + v1;

            // An unchanged object yields null rather than an empty list, and no database call is
            // made, so callers must handle null.
            if (q == "") return null;
            else
            {
                // q always starts with the ", " of its first append, which Substring(2) strips.
                var dr = await ErpWeb.Services.MyCode.Utils.K(
                    "TaxableItemRate", q.Substring(2), param.Substring(5).Replace(", ", " and ")
                );
                return DTO.TaxableItemRate(dr);
            }
        }

        /// <summary>
        /// Returns the count from Utils.M. The stored row is reloaded first so that the existence,
        /// version and ownership checks in GetOriginal throw before anything is deleted. Only
        /// EntryID forms the delete condition.
        /// </summary>
        public static async Task<int> Delete(TaxableItemRate t)
        {
            await BusinessLogic.ValidateBeforePost(t, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string param = "";
            string v1 = "";   // editted

            TaxableItemRate x = await GetOriginal(t);

            v1 = t.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v1)) v1 = "Null";
            param += " AND EntryID = " + v1;

            return await ErpWeb.Services.MyCode.Utils.M(
                "TaxableItemRate", param.Substring(5).Replace(", ", " and ")
            );
        }

        /// <summary>
        /// Serves as the concurrency and ownership guard shared by Edit and Delete. The ownership
        /// branch runs only when t.UpdatedBy and the stored CreatedBy both have values and differ.
        /// A non-empty Config result for the updater returns the row at once. Otherwise, when the
        /// creator's UserData record is active and not deleted, an empty GetDTAsync result or an
        /// empty first cell throws. If that record is missing or inactive, no further check
        /// applies.
        /// </summary>
        private static async Task<TaxableItemRate> GetOriginal(TaxableItemRate t)
        {
            List<TaxableItemRate> list = await CRUD.TaxableItemRate(t.EntryID);
            if (list == null || list.Count != 1) throw new Exception("");

            TaxableItemRate x = list[0];
            // The caller must send the SysRowVersion it read; a mismatch means the row changed
            // since then.
            if (x.SysRowVersion != t.SysRowVersion) throw new Exception("");

            if (t.UpdatedBy.HasValue && x.CreatedBy.HasValue && x.CreatedBy.Value != t.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + t.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return x;

                List<UserData> users = await DTO.UserData(
                    "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Null")
                    + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Null")
                    + "" + x.CreatedBy.Value.ToString()
                    + "" + 1.ToString()
                    + "" + 1.ToString()
                );
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        "" + t.UpdatedBy.Value.ToString() + "" + x.CreatedBy.Value.ToString() + "", false, "", ""
                    );
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }

            return x;
        }

        public static async Task<List<TaxableItemRate>> TaxableItemRate()
        {
            // Reads the first default page with no filter; TaxableItemRate.ALL builds the query
            // text from filter, page number and page size.
            return DTO.TaxableItemRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxableItemRate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<TaxableItemRate>> TaxableItemRate(string s, int p, int r)
        {
            return DTO.TaxableItemRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxableItemRate.ALL(s, p, r)));
        }

        public static async Task<List<TaxableItemRate>> TaxableItemRate(string s, string f, int v, int p, int r)
        {
            return DTO.TaxableItemRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxableItemRate.ALL(s, p, r) + "" + f + "" + v.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TaxableItemRate>> TaxableItemRate(string incomeSourceFK, string taxableItemFK, string date)
        {
            int n;
            DateTime d;
            // Each argument must be the word null in any casing or parse as its type, e.g. "NULL"
            // and "42" pass for incomeSourceFK while "4x" throws before any query runs. The date
            // is parsed with the current culture's rules.
            if (incomeSourceFK.ToLower() != "null" && !int.TryParse(incomeSourceFK, out n)) throw new Exception("");
            if (taxableItemFK.ToLower() != "null" && !int.TryParse(taxableItemFK, out n)) throw new Exception("");
            if (date.ToLower() != "null" && !DateTime.TryParse(date, out d)) throw new Exception("");

            return DTO.TaxableItemRate(await ErpWeb.Services.MyCode.Utils.V("" + incomeSourceFK + "" + taxableItemFK + "" + date));
        }

        public static async Task<List<TaxableItemRate>> TaxableItemRate(int k)
        {
            // Exact EntryID lookup that GetOriginal relies on for its single-row check.
            return DTO.TaxableItemRate(await ErpWeb.Services.MyCode.Utils.V($"select * from TaxableItemRate where EntryID={k.ToString(CultureInfo.InvariantCulture)}"));
        }
    }
}
