/*
 * Partial CRUD members for LicensedCustomerRating (delete, a guarded fetch and several reads) and
 * for creating a LoanProvider. Most SQL fragments come from global::A.OTWB.B by numeric key.
 * Delete validates, runs Get for its version and permission checks, then passes an EntryID
 * condition to Utils.M and returns the affected-row count. Reads pass Utils.V's reader to
 * DTO.LicensedCustomerRating. Create formats each field and assembles column, value, assignment
 * and match lists for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete(LicensedCustomerRating instance)
        {
            // Validation runs before Get, so a rejected instance stops before any read.
            await BusinessLogic.ValidateBeforePost(instance, MyCode.Utils.CrudAction.Delete);

            string post = "";

            string pf = "";

            // The returned row is discarded; Get is called for its throws, so a missing row, a
            // version mismatch or a failed permission check aborts the delete.
            await Get(instance);

            pf = instance.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(pf))
            {
                pf = global::A.OTWB.B(1525);
            }

            post = post + global::A.OTWB.B(1492638) + pf;

            // Substring(5) drops the first five characters of the built condition before the
            // Replace; Utils.M's count is returned unchanged.
            int affectedRows = await MyCode.Utils.M(global::A.OTWB.B(2473841), post.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return affectedRows;
        }

        /// <summary>
        /// Returns the stored row after three checks: exactly one row for EntryID, a matching
        /// SysRowVersion, and a permission branch that runs only when UpdatedBy and the stored
        /// CreatedBy both have values and differ.
        /// </summary>
        public static async Task<LicensedCustomerRating> Get(LicensedCustomerRating instance)
        {
            List<LicensedCustomerRating> list = await LicensedCustomerRating(instance.EntryID);

            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            LicensedCustomerRating existing = list[0];

            if (existing.SysRowVersion != instance.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            if (instance.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != instance.UpdatedBy.Value)
            {
                // A Config lookup keyed on the editor id runs first; any returned row ends the
                // check early without the user or function tests.
                List<Config> configList = await DTO.Config(global::A.OTWB.B(14533) + instance.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                if (configList != null && configList.Count > 0)
                {
                    return existing;
                }

                // UserData query built from the session user id, the session id, the creator id
                // and the integer 1 twice; missing session values fall back to the B(1525) text.
                List<UserData> userList = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() +
                    global::A.OTWB.B(16477) + 1.ToString());

                // Only the first user row's IsActive and IsDeleted flags are tested; no qualifying
                // row skips the deny step entirely.
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + instance.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // A null table, an empty result, or a first cell equal to the B(1534) text
                    // throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return existing;
        }

        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating()
        {
            // Empty search with the Utils page defaults yields one default page.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.LicensedCustomerRating.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.LicensedCustomerRating(reader);
        }

        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating(int entryID)
        {
            SqlDataReader reader = await MyCode.Utils.V(global::A.OTWB.B(2473898) + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.LicensedCustomerRating(reader);
        }

        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating(string firstKey, string secondKey, string thirdKey)
        {
            int parsed;

            // Each key must either equal the B(1525) text after lower-casing or parse as an int.
            // For example, "12" passes and "x" throws. A null key throws from ToLower.
            if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(2473210));
            }

            if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(1608266));
            }

            if (thirdKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdKey, out parsed))
                throw new Exception(global::A.OTWB.B(2249868));

            // Concatenated unquoted only after all three keys pass.
            SqlDataReader reader = await MyCode.Utils.V(global::A.OTWB.B(2474030) + firstKey + global::A.OTWB.B(1607742) + secondKey + global::A.OTWB.B(2249592) + thirdKey);

            return DTO.LicensedCustomerRating(reader);
        }

        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating(string search, int page, int pageSize)
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.LicensedCustomerRating.ALL(search, page, pageSize));

            return DTO.LicensedCustomerRating(reader);
        }

        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating(string search, string filterField, int filterValue, int page, int pageSize)
        {
            // filterField must pass IsColumnName; filterValue is an int formatted with the
            // invariant culture.
            if (!IsColumnName(filterField)) throw new ArgumentException("Invalid column name.", nameof(filterField));
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.LicensedCustomerRating.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + filterField + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture));

            return DTO.LicensedCustomerRating(reader);
        }

        public static async Task<List<LicensedCustomerRating>> LicensedCustomerRating(string search, int page, int pageSize, string condition)
        {
            // condition is appended directly after ALL's text, so it must supply its own
            // separator.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.LicensedCustomerRating.ALL(search, page, pageSize) + condition);

            return DTO.LicensedCustomerRating(reader);
        }

        public static async Task<List<LoanProvider>> Create(LoanProvider instance)
        {
            // Validation runs before any string is built.
            await BusinessLogic.ValidateBeforePost(instance, MyCode.Utils.CrudAction.Create);

            string columns = "";
            string post = "";
            string pf = "";
            string values = "";
            string updates = "";

            pf = MyCode.Utils.valNull(instance.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // Only CustomerBankAccountFK and LoanPurposeFK feed post, the match condition; the
            // other fields go only to columns, values and updates.
            post = post + global::A.OTWB.B(1494385) + pf;
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(1494444);
            updates = updates + global::A.OTWB.B(1494491) + pf;

            pf = MyCode.Utils.valNull(instance.LoanPurposeFK.ToString(CultureInfo.InvariantCulture), true);
            post = post + global::A.OTWB.B(2426219) + pf;
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(2426262);
            updates = updates + global::A.OTWB.B(2426293) + pf;

            pf = MyCode.Utils.valNull(instance.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + pf;

            pf = MyCode.Utils.valNull(MyCode.Utils.ToDateString(instance.CreatedOn));
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + pf;

            // UpdatedBy-style audit slots take fixed B(1525) and B(1534) texts here, not values
            // from instance.
            pf = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + pf;

            pf = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + pf;

            pf = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + pf;

            // A null rate becomes an empty string before valNull with the non-string flag; set
            // rates use the invariant culture.
            pf = MyCode.Utils.valNull(instance.InterestRatePerMonth?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(2474184);
            updates = updates + global::A.OTWB.B(2474229) + pf;

            pf = MyCode.Utils.valNull(instance.InterestRatePerAnnum?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + global::A.OTWB.B(2226) + pf;
            columns += global::A.OTWB.B(2474280);
            updates = updates + global::A.OTWB.B(2474325) + pf;

            // Substring(2) and Substring(5) strip the leading separators of the list strings and
            // of post before Utils.I builds the statement.
            SqlDataReader reader = await MyCode.Utils.I(global::A.OTWB.B(2474376), columns.Substring(2), values.Substring(2), updates.Substring(2), post.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.LoanProvider(reader);
        }
    }
}
