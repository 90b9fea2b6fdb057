/*
 * Reads, checks, updates and deletes LucPayments rows. Each read overload concatenates its
 * arguments with fixed pieces or with LucPayments.ALL, awaits a SqlDataReader from Utils.V and
 * maps it through DTO.LucPayments. CheckLucPayments gates both update and delete. It reloads the
 * record, requires exactly one row with a matching SysRowVersion and, when someone other than the
 * creator edits, runs creator-profile and ownership lookups. UpdateLucPayments compares each
 * incoming field with the stored one and sends only the changed ones to Utils.K, while
 * DeleteLucPayments sends a key condition to Utils.M. Every try/catch rethrows unchanged, so
 * exceptions reach callers exactly as raised.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<LucPayments>> LucPayments()
        {
            try
            {

                // Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.LucPayments(dr);
            }
            catch { throw; } finally { }
        }

        public async static Task<List<LucPayments>> LucPayments(int lucBillingFK)
        {
            try
            {

                // lucBillingFK's invariant digits are appended after a fixed leading piece.
                SqlDataReader dr = await Utils.V(global::A.OTWB.B(2743949) + lucBillingFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.LucPayments(dr);
            }
            catch { throw; } finally { }
        }

        public async static Task<List<LucPayments>> LucPayments(string value1, string value2)
        {
            try
            {

                // value1 and value2 are inserted unchanged between fixed pieces.
                SqlDataReader dr = await Utils.V(global::A.OTWB.B(2744058) + value1 + global::A.OTWB.B(1499595) + value2);
                return DTO.LucPayments(dr);
            }
            catch { throw; } finally { }
        }

        public async static Task<List<LucPayments>> LucPayments(string filter, int PageIndex, int PageSize)
        {
            try
            {

                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucPayments.ALL(filter, PageIndex, PageSize));
                return DTO.LucPayments(dr);
            }
            catch { throw; } finally { }
        }

        public async static Task<List<LucPayments>> LucPayments(string filter, string fieldName, int fieldValue, int PageIndex, int PageSize)
        {
            // fieldName must pass IsColumnName, otherwise an ArgumentException is thrown before
            // any query text is built. fieldValue is then appended in invariant form.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            try
            {

                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucPayments.ALL(filter, PageIndex, PageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                return DTO.LucPayments(dr);
            }
            catch { throw; } finally { }
        }

        public async static Task<List<LucPayments>> LucPayments(string filter, int PageIndex, int PageSize, string suffix)
        {
            // suffix must pass IsFilterCondition and is then appended directly after the paged
            // text, with no separator of its own.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            try
            {

                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucPayments.ALL(filter, PageIndex, PageSize) + suffix);
                return DTO.LucPayments(dr);
            }
            catch { throw; } finally { }
        }

        /// <summary>
        /// Deletes one payment. CheckLucPayments runs first, so a missing, stale or blocked record
        /// throws before Utils.M is reached. The method returns the integer from Utils.M.
        /// </summary>
        public async static Task<int> DeleteLucPayments(LucPayments D)
        {
            try
            {
                string cols = "";
                string vals = "";
                LucPayments checkEntryID = await CheckLucPayments(D);
                vals = (D.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (string.IsNullOrEmpty(vals)) vals = global::A.OTWB.B(1525);
                cols = cols + global::A.OTWB.B(1492638) + vals;

                // The first five characters of cols are dropped before the Replace, and the result
                // is passed to Utils.M.
                return (await Utils.M(global::A.OTWB.B(2743914), cols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));

            }
            catch { throw; } finally { }
        }

        /// <summary>
        /// Validates D against the stored row and returns that stored row. Update and delete both
        /// call it first and rely on its exceptions to stop.
        /// </summary>
        public async static Task<LucPayments> CheckLucPayments(LucPayments D)
        {
            try
            {
                // Calls the int overload with D.EntryID. Anything other than exactly one row
                // throws.
                var oldList = await LucPayments(D.EntryID);

                if (oldList == null || oldList.Count != 1)
                    throw new Exception(global::A.OTWB.B(1492669));

                LucPayments old = oldList[0];

                // A row-version mismatch means the stored row changed after D was read, so D is
                // rejected.
                if (old.SysRowVersion != D.SysRowVersion)
                    throw new Exception(global::A.OTWB.B(1492740));

                bool activityChanged = false;

                // If either UpdatedBy or CreatedBy is null, activityChanged stays false and no
                // ownership check runs.
                if (D.UpdatedBy != null && old.CreatedBy != null)
                {
                    activityChanged = (old.CreatedBy.Value != D.UpdatedBy.Value);
                }

                if (activityChanged)
                {
                    // Loads the creator's profile. Each session value is fetched with a fallback
                    // argument in case it is missing.
                    var userData = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + old.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                    // The ownership query runs only for an active, non-deleted creator. Otherwise
                    // the edit is allowed.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + D.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + old.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                        // A null or empty result, or a first cell equal to the compared value,
                        // blocks the edit.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dt = null;
                    }
                    userData = null;
                }

                return old;
            }
            catch { throw; } finally { }
        }

        /// <summary>
        /// Runs CheckLucPayments, then renders each field of D and of the stored row the same way.
        /// A column fragment is appended only when the two renderings differ, so unchanged columns
        /// are never sent.
        /// </summary>
        public async static Task<List<LucPayments>> UpdateLucPayments(LucPayments D)
        {
            try
            {
                string columnsWithValuesForUpdate = "";
                string vals = "";
                string newVal = "";
                string oldVal = "";

                LucPayments old = await CheckLucPayments(D);

                // EntryID goes into vals as the key condition and never into the list of changed
                // columns.
                newVal = Utils.valNull(D.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                vals = vals + global::A.OTWB.B(1492638) + newVal;

                newVal = Utils.valNull(D.LucBillingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(old.LucBillingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(2743879) + newVal;

                newVal = Utils.valNull(Utils.ToDateString(D.TransDate));
                oldVal = Utils.valNull(Utils.ToDateString(old.TransDate));
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1499653) + newVal;

                newVal = Utils.valNull(Utils.ToDateString(D.ValueDate));
                oldVal = Utils.valNull(Utils.ToDateString(old.ValueDate));
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1545806) + newVal;

                newVal = Utils.valNull(D.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(old.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1493800) + newVal;

                newVal = Utils.valNull(D.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(old.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1501474) + newVal;

                newVal = Utils.valNull(D.PaymentRef);
                oldVal = Utils.valNull(old.PaymentRef);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1560136) + newVal;

                newVal = Utils.valNull(D.ReceiptRef);
                oldVal = Utils.valNull(old.ReceiptRef);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(2497296) + newVal;

                newVal = Utils.valNull(D.CurrencyFK.ToString(), true);
                oldVal = Utils.valNull(old.CurrencyFK.ToString(), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1506558) + newVal;

                newVal = Utils.valNull(D.PaidBy.ToString(), true);
                oldVal = Utils.valNull(old.PaidBy.ToString(), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(2296050) + newVal;

                // UpdatedBy, UpdatedOn and IsDeleted are compared like the other fields, so they
                // are written only when they differ. CreatedBy and CreatedOn are never part of an
                // update.
                newVal = Utils.valNull(D.UpdatedBy.ToString(), true);
                oldVal = Utils.valNull(old.UpdatedBy.ToString(), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1492412) + newVal;

                newVal = Utils.valNull(Utils.ToDateString(D.UpdatedOn));
                oldVal = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1492464) + newVal;

                newVal = Utils.valNull(D.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (newVal != oldVal) columnsWithValuesForUpdate = columnsWithValuesForUpdate + global::A.OTWB.B(1492516) + newVal;

                // When no field differs, the method returns null without calling Utils.K.
                if (columnsWithValuesForUpdate == "") return null;

                // Substring(2) drops the first two characters of the changed list. The key
                // condition is trimmed and replaced the same way as in DeleteLucPayments.
                SqlDataReader dr = await Utils.K(global::A.OTWB.B(2743914), columnsWithValuesForUpdate.Substring(2), vals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.LucPayments(dr);

            }
            catch { throw; } finally { }
        }

    }
}
