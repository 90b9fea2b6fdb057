/*
 * Reads, creates, edits and deletes TaxTransPayee records, taking every SQL fragment, column
 * fragment and message from A.OTWB.B by number rather than writing them inline. Each result reader
 * goes through DTO.TaxTransPayee. Create, edit and delete first call
 * BusinessLogic.ValidateBeforePost. Edit and delete then call TaxTransPayee_VerifyCurrent, which
 * must succeed before any write is sent. Edit sends only the columns whose formatted value changed
 * and returns null when none did.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Gets records in the TaxTransPayee table.
        /// </summary>
        /// <returns>List of TaxTransPayee</returns>
        public static async Task<List<TaxTransPayee>> TaxTransPayee()
        {
            // V is reached through the static import of Utils. The query uses an empty search with
            // the default page number and page size.
            return DTO.TaxTransPayee(await V(ErpWeb.Services.Models.TaxTransPayee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Gets the records in the TaxTransPayee table that have entryID matching the supplied parameter.
        /// A list is returned because SELECT may return multiple rows.
        /// </summary>
        /// <param name="entryID"></param>
        /// <returns>List of TaxTransPayee</returns>
        public static async Task<List<TaxTransPayee>> TaxTransPayee(int entryID)
        {
            // The id is appended with the invariant culture directly after the fragment from
            // A.OTWB.B(1870625).
            return DTO.TaxTransPayee(await V(A.OTWB.B(1870625) + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Filters out invalid data and returns a custom list of records in the TaxTransPayee table.
        /// </summary>
        /// <param name="entryID"></param>
        /// <param name="departmentCode"></param>
        /// <param name="revenueCode"></param>
        /// <param name="taxTransRef"></param>
        /// <returns>List of TaxTransPayee</returns>
        public static async Task<List<TaxTransPayee>> TaxTransPayee(string entryID, string departmentCode, string revenueCode, string taxTransRef)
        {
            // An argument equal to A.OTWB.B(1525), compared in lower case, skips its check.
            // Otherwise entryID must parse as an integer and each code must be at most 50
            // characters.
            if (entryID.ToLower() != A.OTWB.B(1525) && !int.TryParse(entryID, out int entryIDOut))
            {
                throw new Exception(A.OTWB.B(1562533));
            }

            if (departmentCode.ToLower() != A.OTWB.B(1525) && departmentCode.Length > 50)
            {
                throw new Exception(A.OTWB.B(1870738));
            }

            if (revenueCode.ToLower() != A.OTWB.B(1525) && revenueCode.Length > 50)
            {
                throw new Exception(A.OTWB.B(1870868));
            }

            if (taxTransRef.ToLower() != A.OTWB.B(1525) && taxTransRef.Length > 50)
            {
                throw new Exception(A.OTWB.B(1870991));
            }

            // The fixed fragments are joined with entryID inserted exactly as given and the three
            // codes wrapped by SingleQuotesExceptNull.
            return DTO.TaxTransPayee
            (
                await V
                (
                    A.OTWB.B(1871114)
                    + entryID
                    + A.OTWB.B(1871233) + SingleQuotesExceptNull(departmentCode)
                    + A.OTWB.B(1871316) + SingleQuotesExceptNull(revenueCode)
                    + A.OTWB.B(1871403) + SingleQuotesExceptNull(taxTransRef)
                    + A.OTWB.B(1504343)
                )
            );
        }

        /// <summary>
        /// Creates a record in the TaxTransPayee table.
        /// Does not include EntryID or SysRowVersion.
        /// </summary>
        /// <param name="taxTransPayee"></param>
        /// <returns>List of TaxTransPayee</returns>
        public static async Task<List<TaxTransPayee>> TaxTransPayee(TaxTransPayee taxTransPayee)
        {
            await BusinessLogic.ValidateBeforePost(taxTransPayee, Utils.CrudAction.Create);

            // Each column adds one entry to qFields, qValues and valueFinal in the same order, so
            // positions in the field list and the value list line up. Only the first four columns
            // are also added to valuesLog.
            string qFields = "";
            string valuesLog = "";
            string value = "";
            string qValues = "";
            string valueFinal = "";

            // Numeric values pass true to valNull, while text values use the single-argument form.
            value = valNull(taxTransPayee.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            valuesLog += A.OTWB.B(1540242) + value;
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1498183);
            valueFinal += A.OTWB.B(1498208) + value;

            value = valNull(taxTransPayee.DepartmentCode);
            valuesLog += A.OTWB.B(1870331) + value;
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1870376);
            valueFinal += A.OTWB.B(1870409) + value;

            value = valNull(taxTransPayee.RevenueCode);
            valuesLog += A.OTWB.B(1870448) + value;
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1585053);
            valueFinal += A.OTWB.B(1585080) + value;

            value = valNull(taxTransPayee.TaxTransRef);
            valuesLog += A.OTWB.B(1870487) + value;
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1870526);
            valueFinal += A.OTWB.B(1870553) + value;

            // Notes and the columns after it are left out of valuesLog, so only CustomerFK,
            // DepartmentCode, RevenueCode and TaxTransRef make up that condition.
            value = valNull(taxTransPayee.Notes);
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1493949);
            valueFinal += A.OTWB.B(1493964) + value;

            value = valNull(taxTransPayee.CreatedBy.ToString(), true);
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1492285);
            valueFinal += A.OTWB.B(1492308) + value;

            value = valNull(ToDateString(taxTransPayee.CreatedOn));
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1492337);
            valueFinal += A.OTWB.B(1492360) + value;

            // The last three columns always get fixed values, A.OTWB.B(1525) twice and
            // A.OTWB.B(1534), and never the caller's properties.
            value = A.OTWB.B(1525);
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1492389);
            valueFinal += A.OTWB.B(1492412) + value;

            value = A.OTWB.B(1525);
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1492441);
            valueFinal += A.OTWB.B(1492464) + value;

            value = A.OTWB.B(1534);
            qValues += A.OTWB.B(2226) + value;
            qFields += A.OTWB.B(1492493);
            valueFinal += A.OTWB.B(1492516) + value;

            // Substring(2) removes the two-character leading separator from each list and
            // Substring(5) removes valuesLog's leading fragment, so those prefixes must keep
            // exactly those lengths.
            return DTO.TaxTransPayee(await I(A.OTWB.B(1870586), qFields.Substring(2), qValues.Substring(2), valueFinal.Substring(2), valuesLog.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Updates the changed fields of a record in the TaxTransPayee table and returns the updated record.
        /// </summary>
        /// <param name="taxTransPayee"></param>
        /// <returns>List of TaxTransPayee, or null when nothing changed</returns>
        public static async Task<List<TaxTransPayee>> TaxTransPayee_Edit(TaxTransPayee taxTransPayee)
        {
            await BusinessLogic.ValidateBeforePost(taxTransPayee, Utils.CrudAction.Edit);

            string qValues = "";
            string valuesLog = "";
            string value = "";
            string dbValue = "";

            // Throws on a missing, duplicated, stale or unauthorised record. Otherwise it returns
            // the stored record used below as the baseline.
            var payeeFromDb = await TaxTransPayee_VerifyCurrent(taxTransPayee);

            // For an edit, valuesLog holds only the EntryID condition, built with the same
            // fragment that delete uses.
            value = valNull(taxTransPayee.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valuesLog += A.OTWB.B(1492638) + value;

            // Each column uses the same fragment number as valueFinal in create. The fragment is
            // appended only when the new and stored formatted values differ.
            value = valNull(taxTransPayee.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            dbValue = valNull(payeeFromDb.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != dbValue) qValues += A.OTWB.B(1498208) + value;

            value = valNull(taxTransPayee.DepartmentCode);
            dbValue = valNull(payeeFromDb.DepartmentCode);
            if (value != dbValue) qValues += A.OTWB.B(1870409) + value;

            value = valNull(taxTransPayee.RevenueCode);
            dbValue = valNull(payeeFromDb.RevenueCode);
            if (value != dbValue) qValues += A.OTWB.B(1585080) + value;

            value = valNull(taxTransPayee.TaxTransRef);
            dbValue = valNull(payeeFromDb.TaxTransRef);
            if (value != dbValue) qValues += A.OTWB.B(1870553) + value;

            value = valNull(taxTransPayee.Notes);
            dbValue = valNull(payeeFromDb.Notes);
            if (value != dbValue) qValues += A.OTWB.B(1493964) + value;

            // When UpdatedBy is null, ToString() gives an empty string, so setting or clearing it
            // counts as a change.
            value = valNull(taxTransPayee.UpdatedBy.ToString(), true);
            dbValue = valNull(payeeFromDb.UpdatedBy.ToString(), true);
            if (value != dbValue) qValues += A.OTWB.B(1492412) + value;

            value = valNull(ToDateString(taxTransPayee.UpdatedOn));
            dbValue = valNull(ToDateString(payeeFromDb.UpdatedOn));
            if (value != dbValue) qValues += A.OTWB.B(1492464) + value;

            value = valNull(taxTransPayee.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            dbValue = valNull(payeeFromDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != dbValue) qValues += A.OTWB.B(1492516) + value;

            // Null, rather than an empty list, means no column changed and nothing was sent.
            if (qValues == "")
            {
                return null;
            }

            // The assignments lose their two-character prefix and the key condition is trimmed and
            // rewritten the same way as in create and delete.
            return DTO.TaxTransPayee(await K(A.OTWB.B(1870586), qValues.Substring(2), valuesLog.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Deletes a record in the TaxTransPayee table.
        /// </summary>
        /// <param name="taxTransPayee"></param>
        /// <returns>The number of deleted rows</returns>
        public static async Task<int> TaxTransPayee_Delete(TaxTransPayee taxTransPayee)
        {
            await BusinessLogic.ValidateBeforePost(taxTransPayee, Utils.CrudAction.Delete);

            string oldValue = "";

            // The stored record is not needed here, and the call is made for its checks, which
            // throw to stop the delete.
            await TaxTransPayee_VerifyCurrent(taxTransPayee);

            string EntryID = taxTransPayee.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(EntryID))
            {
                EntryID = A.OTWB.B(1525);
            }

            // The key condition gets the same prefix as in edit, which Substring(5) then removes
            // before the text is passed with the table fragment to M.
            oldValue += A.OTWB.B(1492638) + EntryID;

            return await M(A.OTWB.B(1870586), oldValue.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the stored record, checks that it is unique and unchanged, and that the updating user may change a record created by another user.
        /// </summary>
        /// <param name="taxTransPayee"></param>
        /// <returns>The stored TaxTransPayee</returns>
        private static async Task<TaxTransPayee> TaxTransPayee_VerifyCurrent(TaxTransPayee taxTransPayee)
        {
            var payees = await TaxTransPayee(taxTransPayee.EntryID);

            // Zero or several matching rows both stop the operation.
            if (payees == null || payees.Count != 1)
            {
                throw new Exception(A.OTWB.B(1492669));
            }

            var payeeFromDb = payees[0];

            // The caller must supply the SysRowVersion it read, and a mismatch stops the edit or
            // delete.
            if (!(payeeFromDb.SysRowVersion == taxTransPayee.SysRowVersion))
            {
                throw new Exception(A.OTWB.B(1492740));
            }

            // The checks below run only when both user ids are known and the updater is not the
            // creator.
            if (taxTransPayee.UpdatedBy.HasValue && payeeFromDb.CreatedBy.HasValue && payeeFromDb.CreatedBy.Value != taxTransPayee.UpdatedBy.Value)
            {
                // Any Config row found for the updating user returns the stored record
                // immediately, skipping the creator and permission checks.
                var config = await DTO.Config(A.OTWB.B(14533) + taxTransPayee.UpdatedBy.Value.ToString() + A.OTWB.B(14705));

                if (config != null && config.Count > 0)
                {
                    return payeeFromDb;
                }

                // The lookup combines the session user, the session id, the creator's id and two
                // fixed values of "1". A missing session value falls back to the text from
                // A.OTWB.B(1525).
                var creator = await DTO.UserData
                (
                    A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                    + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                    + A.OTWB.B(393186) + payeeFromDb.CreatedBy.Value.ToString()
                    + A.OTWB.B(16452) + "1"
                    + A.OTWB.B(16477) + "1"
                );

                // The permission query runs only for an active, non-deleted creator match.
                // Otherwise the stored record is returned unchecked.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    // The updater and creator ids are joined by the same A.OTWB.B(2226) separator
                    // used between the insert values.
                    DataTable permission = await GetDTAsync(A.OTWB.B(1492892) + taxTransPayee.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + payeeFromDb.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");

                    // No row, or a first cell equal to A.OTWB.B(1534), blocks the change.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }

            return payeeFromDb;
        }
    }
}
