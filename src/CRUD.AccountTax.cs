/*
 * Reads, edits and deletes AccountTax rows through the Utils query helpers, and DTO.AccountTax
 * turns each SqlDataReader into a list. Update and Delete first run
 * BusinessLogic.ValidateBeforePost and then ValidateAccountTax, which reloads the stored row by
 * EntryID and checks row count, row version and updater permission before any write text is built.
 * The read overloads either page through AccountTax.ALL or add to the query text only integers, a
 * column name or a filter fragment that has passed a check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    #region CRUD
    public partial class CRUD {


        #region CRUDOperations
        #region Update
        /// <summary>
        /// Compares each field of the incoming record a with the stored copy b and adds a fragment
        /// holding a's value for each field that differs. Note that cOld holds a's value and cNew
        /// holds b's, and cOld is what gets written. The method returns null when no field differs,
        /// so callers must treat null as "nothing to update".
        /// </summary>
        public static async Task<List<AccountTax>> Update(AccountTax a) {

            // Business validation runs first; if it throws, neither ValidateAccountTax nor the
            // write runs.
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);

            string DBLogSQL = "", DBLogValues = "";
            string cOld = "";
            string cNew = "";
            // b is the stored row. ValidateAccountTax has already thrown if the row is missing,
            // duplicated, on another SysRowVersion or not editable by this updater.
            AccountTax b = await ValidateAccountTax(a);
            // EntryID is not compared. It is written once to the values text so that the row is
            // named even when only one field changed.
            cOld = Utils.valNull(a.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            DBLogValues = DBLogValues + global::A.OTWB.B(1492638) + cOld;
            cOld = Utils.valNull(a.TaxTypeFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            cNew = Utils.valNull(b.TaxTypeFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(1634235) + cOld;
            cOld = Utils.valNull(a.TaxAuthorityFK.ToString(), true);
            cNew = Utils.valNull(b.TaxAuthorityFK.ToString(), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(1561504) + cOld;
            cOld = Utils.valNull(a.AccountChartFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            cNew = Utils.valNull(b.AccountChartFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(1690762) + cOld;
            cOld = Utils.valNull(a.IsDebitTax.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            cNew = Utils.valNull(b.IsDebitTax.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(2505113) + cOld;
            cOld = Utils.valNull(a.IsCreditTax.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            cNew = Utils.valNull(b.IsCreditTax.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(2505171) + cOld;
            cOld = Utils.valNull(a.UpdatedBy.ToString(), true);
            cNew = Utils.valNull(b.UpdatedBy.ToString(), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(1492412) + cOld;
            // UpdatedOn is compared as formatted date text, and valNull is called without the
            // second argument the other fields pass. Two timestamps therefore differ only when
            // their formatted strings differ.
            cOld = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
            cNew = Utils.valNull(Utils.ToDateString(b.UpdatedOn));
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(1492464) + cOld;
            cOld = Utils.valNull(a.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            cNew = Utils.valNull(b.IsDeleted.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            if (cOld != cNew)
                DBLogSQL += global::A.OTWB.B(1492516) + cOld;
            // Returning here on an empty change list also keeps Substring(2) below from throwing
            // on an empty string.
            if (DBLogSQL == "")
                return null;

            // Substring(2) and Substring(5) remove the leading characters that the first appended
            // fragments put on the change text and the values text. A replacement then runs on the
            // values before Utils.K executes the write and returns a reader.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2505204), DBLogSQL.Substring(2), DBLogValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));


            return DTO.AccountTax(dr);
        }
        #endregion

        #region  Delete

        /// <summary>
        /// Deletes by EntryID after the same business and row checks as Update. The row that
        /// ValidateAccountTax returns is discarded; the call is there for its exceptions. Returns
        /// the integer from Utils.M.
        /// </summary>
        public static async Task<int> Delete(AccountTax a) {

            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);

            string DBLogValues = "";
            string cOld = "";

            await ValidateAccountTax(a);

            cOld = a.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(cOld))
                cOld = global::A.OTWB.B(1525);
            DBLogValues = DBLogValues + global::A.OTWB.B(1492638) + cOld;
            return await Utils.M(global::A.OTWB.B(2505204), DBLogValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endregion

        #region Validate

        /// <summary>
        /// Returns the stored row for a.EntryID or throws. In order, it checks that exactly one row
        /// exists and that its SysRowVersion equals the caller's, so a stale copy fails. The
        /// permission chain runs only when both UpdatedBy and CreatedBy have values and those
        /// values differ.
        /// </summary>
        private static async Task<AccountTax> ValidateAccountTax(AccountTax a) {
            List<AccountTax> list = await AccountTax(a.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            AccountTax b = list[0];
            if (b.SysRowVersion != a.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            if (a.UpdatedBy.HasValue && b.CreatedBy.HasValue && b.CreatedBy.Value != a.UpdatedBy.Value) {
                // Any Config row for the updater grants access at once, and the user and manager
                // queries are skipped.
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + a.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return b;
                // Looks up the creator's user record using the session user id and session id. If
                // the record is missing, inactive or deleted, the block below is skipped and the
                // row is returned.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + b.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + a.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + b.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Access is refused when there is no table, no row, or a first cell equal to
                    // the B(1534) text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return b;
        }
        #endregion

        #endregion

        #region AccountTax

        public static async Task<List<AccountTax>> AccountTax() {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AccountTax.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AccountTax(dr);
        }

        public static async Task<List<AccountTax>> AccountTax(int iEntryID) {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2505237) + iEntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AccountTax(dr);
        }

        public static async Task<List<AccountTax>> AccountTax(string cTaxTypeFK, string cTaxAuthorityFK, string cAccountChartFK) {
            int iValue;
            // Each key must either equal the B(1525) text after lowercasing or parse as an int, so
            // only such values reach the concatenated query. For example, "12" passes and "12a"
            // throws. A null argument throws NullReferenceException at ToLower.
            if (cTaxTypeFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(cTaxTypeFK, out iValue))
                throw new Exception(global::A.OTWB.B(1634532));
            if (cTaxAuthorityFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(cTaxAuthorityFK, out iValue))
                throw new Exception(global::A.OTWB.B(2505344));
            if (cAccountChartFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(cAccountChartFK, out iValue))
                throw new Exception(global::A.OTWB.B(1690994));
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2505443) + cTaxTypeFK + global::A.OTWB.B(2505554) + cTaxAuthorityFK + global::A.OTWB.B(2505635) + cAccountChartFK);
            return DTO.AccountTax(dr);
        }

        /// <summary>
        /// The two ints go into the same ALL slots that the parameterless overload fills with the
        /// page defaults.
        /// </summary>
        public static async Task<List<AccountTax>> AccountTax(string cWhereClause, int iSortField, int iSortDir) {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AccountTax.ALL(cWhereClause, iSortField, iSortDir));
            return DTO.AccountTax(dr);
        }

        /// <summary>
        /// cFieldName is placed in the SQL text only after IsColumnName accepts it. iFieldValue is
        /// formatted with the invariant culture, so it appears as plain digits with an optional
        /// minus sign.
        /// </summary>
        public static async Task<List<AccountTax>> AccountTax(string cWhereClause, string cFieldName, int iFieldValue, int iSortField, int iSortDir) {
            if (!IsColumnName(cFieldName)) throw new ArgumentException("Invalid column name.", nameof(cFieldName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AccountTax.ALL(cWhereClause, iSortField, iSortDir) + global::A.OTWB.B(1493668) + cFieldName + global::A.OTWB.B(1493675) + iFieldValue.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AccountTax(dr);
        }

        /// <summary>
        /// cAdditionalSQL is appended straight after the ALL text, so a fragment that
        /// IsFilterCondition rejects throws before any query runs.
        /// </summary>
        public static async Task<List<AccountTax>> AccountTax(string cWhereClause, int iSortField, int iSortDir, string cAdditionalSQL) {
            if (!IsFilterCondition(cAdditionalSQL)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.AccountTax.ALL(cWhereClause, iSortField, iSortDir) + cAdditionalSQL);
            return DTO.AccountTax(dr);
        }
        #endregion
    }

    #endregion
}
