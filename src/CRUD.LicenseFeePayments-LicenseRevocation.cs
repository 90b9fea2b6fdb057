/*
 * Reads license fee payments and creates, edits and deletes license revocations. Every fee payment
 * read builds text from LicenseFeePayments.ALL or a fixed prefix, passes it to Utils.V and maps
 * the reader with DTO.LicenseFeePayments. Each revocation write starts with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call CheckLicenseRevocationUpdate, so a
 * stale SysRowVersion or a refused cross-user update throws before anything is written. Create and
 * Edit build their strings field by field and trim a fixed prefix length before handing them to
 * Utils.I or Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using A;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LicenseFeePayments

        /// <summary>
        /// Unfiltered read, limited to the default page from Utils.
        /// </summary>
        public async static Task<List<LicenseFeePayments>> LicenseFeePaymentsAll()
        {
            SqlDataReader sdr = await
                Utils.V(LicenseFeePayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.LicenseFeePayments(sdr);
        }

        /// <summary>
        /// Invariant formatting keeps the key text the same whatever the thread culture is.
        /// </summary>
        public async static Task<List<LicenseFeePayments>> LicenseFeePaymentsByKey(int key)
        {
            SqlDataReader sdr = await
                Utils.V(OTWB.B(2734000) + key.ToString(CultureInfo.InvariantCulture));

            return DTO.LicenseFeePayments(sdr);
        }

        public async static Task<List<LicenseFeePayments>> LicenseFeePaymentsFind(string first, string second)
        {
            // Both strings go into the text unchanged, one on each side of B(1499595).
            string sql = OTWB.B(2734123) + first + OTWB.B(1499595) + second;
            SqlDataReader sdr = await
                Utils.V(sql);

            return DTO.LicenseFeePayments(sdr);
        }

        public async static Task<List<LicenseFeePayments>> LicenseFeePaymentsPage(string filter, int page, int pageSize)
        {
            SqlDataReader sdr = await
                Utils.V(LicenseFeePayments.ALL(filter, page, pageSize));

            return DTO.LicenseFeePayments(sdr);
        }

        /// <summary>
        /// value and number follow the page text after the same two separators that the sorted
        /// LicenseApplicationProcessing overload uses for column and direction. number is formatted
        /// invariantly.
        /// </summary>
        public async static Task<List<LicenseFeePayments>> LicenseFeePaymentsPageByValue(string filter, string value, int number, int page, int pageSize)
        {
            SqlDataReader sdr = await
                Utils.V(
                    LicenseFeePayments.ALL(filter, page, pageSize) + OTWB.B(1493668) +
                    value + OTWB.B(1493675) + number.ToString(
                        CultureInfo.InvariantCulture));
            return DTO.LicenseFeePayments(sdr);
        }

        public async static Task<List<LicenseFeePayments>> LicenseFeePaymentsPageWithClause(string filter, int page, int pageSize, string clause)
        {
            // A clause that IsFilterCondition rejects throws before the read.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await
                Utils.V(LicenseFeePayments.ALL(filter, page, pageSize) + clause);
            return DTO.LicenseFeePayments(sdr);
        }

        #endregion

        #region LicenseRevocations

        /// <summary>
        /// Create a new one in the database.
        /// </summary>
        public async static Task<List<LicenseRevocation>> Create(LicenseRevocation obj)
        {
            // Validation comes first, so a rejected revocation builds nothing.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // vals gets every value after B(2226), and keys and updates get a fixed piece per
            // field. key gets predicate parts from LicenseApplicationFK and DateRevoked only.
            string keys = "";
            string vals = "";
            string val = "", key = "", updates = "";

            val = Utils.valNull(obj.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            key += OTWB.B(1598502) + val;
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1598559);
            updates += OTWB.B(1598604) + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateRevoked));
            key += OTWB.B(1810323) + val;
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1806020);
            updates += OTWB.B(1806047) + val;

            // DateReinstated, RevocationReason and the audit fields add to vals, keys and updates
            // but not to key.
            val = Utils.valNull(Utils.ToDateString(obj.DateReinstated));
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(2734257);
            updates += OTWB.B(2734290) + val;

            val = Utils.valNull(obj.RevocationReason);
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(2734329);
            updates += OTWB.B(2734366) + val;

            val = Utils.valNull(obj.CreatedBy.ToString(), true);
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1492285);
            updates += OTWB.B(1492308) + val;

            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1492337);
            updates += OTWB.B(1492360) + val;

            // The last three fields take fixed values, B(1525) twice and then B(1534), not object
            // data.
            val = OTWB.B(1525);
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1492389);
            updates += OTWB.B(1492412) + val;

            val = OTWB.B(1525);
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1492441);
            updates += OTWB.B(1492464) + val;

            val = OTWB.B(1534);
            vals += OTWB.B(2226) + val;

            keys += OTWB.B(1492493);
            updates += OTWB.B(1492516) + val;

            // Substring(2) cuts the first two characters of keys, vals and updates, and
            // Substring(5) cuts the first five of key. B(1492606) is then replaced by B(1492621)
            // in key.
            SqlDataReader sdr = await Utils.I(OTWB.B(2734409), keys.Substring(2), vals.Substring(2), updates.Substring(2), key.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.LicenseRevocation(sdr);
        }

        /// <summary>
        /// Saves changes for an already existing record in the Database.
        /// </summary>
        /// <param name="obj">An already existing instance of LicenseRevocation that has been modified. </param>
        public async static Task<List<LicenseRevocation>> Edit(LicenseRevocation obj)
        {
            // Validation precedes the stored-row check, so invalid input fails before any read.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string updates = "", keys = "";

            string val, val1;

            // get values of the record
            LicenseRevocation oldObj = await CheckLicenseRevocationUpdate(obj);

            // CONST
            val = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // CheckLicenseRevocationUpdate has already thrown on a stale SysRowVersion or a
            // refused cross-user update. keys holds only the EntryID predicate.
            keys += OTWB.B(1492638) + val;


            val = Utils.valNull(obj.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            val1 = Utils.valNull(oldObj.LicenseApplicationFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared by its rendered text with the stored row, and only a
            // differing field adds an assignment. For example, changing only RevocationReason
            // yields a single piece in updates.
            if (val != val1) updates += OTWB.B(1598604) + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateRevoked));
            val1 = Utils.valNull(Utils.ToDateString(oldObj.DateRevoked));
            if (val != val1) updates += OTWB.B(1806047) + val;

            val = Utils.valNull(Utils.ToDateString(obj.DateReinstated));
            val1 = Utils.valNull(Utils.ToDateString(oldObj.DateReinstated));
            if (val != val1) updates += OTWB.B(2734290) + val;

            val = Utils.valNull(obj.RevocationReason);
            val1 = Utils.valNull(oldObj.RevocationReason);
            if (val != val1) updates += OTWB.B(2734366) + val;

            // Only the update audit fields and IsDeleted are compared here. CreatedBy and
            // CreatedOn never enter updates.
            val = Utils.valNull(obj.UpdatedBy.ToString(), true);
            val1 = Utils.valNull(oldObj.UpdatedBy.ToString(), true);
            if (val != val1) updates += OTWB.B(1492412) + val;

            val = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            val1 = Utils.valNull(Utils.ToDateString(oldObj.UpdatedOn));
            if (val != val1) updates += OTWB.B(1492464) + val;

            val = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = Utils.valNull(oldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val1) updates += OTWB.B(1492516) + val;

            // With no differences nothing is written and null is returned, so callers must handle
            // a null list.
            if (updates == "")
            {
                return null;
            }
            else
            {
                // Substring(2) trims updates and Substring(5) trims keys, as in Create.
                SqlDataReader sdr = await Utils.K(OTWB.B(2734409), updates.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

                return DTO.LicenseRevocation(sdr);
            }
        }

        /// <summary>
        /// Deletes record from the database.
        /// </summary>
        /// <param name="obj">Instance of LicenseRevocation that is to be deleted. </param>
        public async static Task<int> Delete(LicenseRevocation obj)
        {
            // Validation and then the stored-row check must both pass before the delete call.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string keys = "", val = "";

            // get values of the record
            LicenseRevocation oldObj = await CheckLicenseRevocationUpdate(obj);

            // The key is formatted invariantly and becomes the only predicate.
            val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = OTWB.B(1525);
            keys += OTWB.B(1492638) + val;
            // The integer from Utils.M is returned unchanged.
            int returnObject =
                await Utils.M(OTWB.B(2734409), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return returnObject;
        }

        #endregion
    }
}
