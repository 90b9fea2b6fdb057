/*
 * Reads, edits and deletes EmployeeBankAccount records; each read overload builds query text for
 * Utils.V and hands the reader to DTO.EmployeeBankAccount. Several fixed text pieces come from
 * global::A.OTWB.B calls. One of them, B(1525), serves three roles: the accepted value in the
 * filter checks, the fallback for absent session values, and the replacement for an empty EntryID
 * text. Edit and Delete share an order: BusinessLogic.ValidateBeforePost, then CheckBeforeChange
 * to reload the stored record, compare SysRowVersion and test rights, then the write. Edit sends
 * only the fields whose text differs from the stored record and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.ModelBinding;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD class include only methods for Creat, Read, Update and Delete operations
    /// </summary>
    public partial class CRUD
    {

        #region GetData
        /// <summary>
        /// Return the first page of records
        /// </summary>
        /// <returns></returns>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount()
        {
            // Uses an empty filter with the default page number and page size, in the
            // number-then-size order ALL expects.
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmployeeBankAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.EmployeeBankAccount(sqlDataReader);
        }
        #endregion

        #region GetDataByPKID
        /// <summary>
        /// Return records for a given PK [Collection]
        /// </summary>
        /// <param name="pkID"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount(int pkID)
        {
            // The query text is the B(2648953) prefix plus the key in invariant digits.
            // CheckBeforeChange relies on this overload to reload one record by EntryID.
            SqlDataReader sqlDataReader = await Utils.V(global::A.OTWB.B(2648953) + pkID.ToString(CultureInfo.InvariantCulture));

            return DTO.EmployeeBankAccount(sqlDataReader);
        }
        #endregion

        #region GetData For Controls [DropdownList, GridView]

        /// <summary>
        /// Get EmployeeBankAccount Records by one Filter
        /// </summary>
        /// <param name="colType"></param>
        /// <param name="filterText"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount(string colType, string filterText)
        {
            // number is only the out-parameter TryParse needs; its value is never read.
            int number;
            // colType passes when, lower-cased, it equals the B(1525) text or parses as an int;
            // otherwise the call throws before any query. A null colType fails at ToLower.
            if (colType.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(colType, out number))
            {
                throw new Exception(global::A.OTWB.B(2539006));
            }
            // filterText is limited to 150 characters unless it equals the B(1525) text: exactly
            // 150 still passes, and 151 throws.
            if (filterText.ToLower() != global::A.OTWB.B(1525) && filterText.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2295686));
            }

            // colType goes in as given, while filterText passes through
            // Utils.SingleQuotesExceptNull before it is joined after the B(1858465) text.
            SqlDataReader sqlDataReader = await Utils.V(global::A.OTWB.B(2649078) + colType + global::A.OTWB.B(1858465) + Utils.SingleQuotesExceptNull(filterText));

            return DTO.EmployeeBankAccount(sqlDataReader);
        }

        /// <summary>
        /// GetEmployeeBankAccount
        /// </summary>
        /// <returns></returns>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount(string search, int currentPage, int pageSize)
        {
            // Parameters arrive as page then size, matching ALL's order, so they pass straight
            // through.
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmployeeBankAccount.ALL(search, currentPage, pageSize));

            return DTO.EmployeeBankAccount(sqlDataReader);
        }

        /// <summary>
        /// Get EmployeeBankAccount Records by Filter & Search
        /// </summary>
        /// <returns></returns>
        public static async Task<List<EmployeeBankAccount>> EmployeeBankAccount(string search, string colType, int filterInt, int currentPage, int pageSize)
        {
            // A null colType skips the check. Otherwise it may hold only letters, digits,
            // underscores, dots and square brackets, so "[dbo].[BankNameFK]" passes while
            // "BankNameFK;" or a name with a space throws "InvalidColumnName".
            if (colType != null && !Regex.IsMatch(colType, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new Exception("InvalidColumnName");

            // A null colType concatenates as empty text. filterInt is written with the invariant
            // culture, so it never carries group separators.
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.EmployeeBankAccount.ALL(search, currentPage, pageSize) + global::A.OTWB.B(1493668) + colType + global::A.OTWB.B(1493675) + filterInt.ToString(CultureInfo.InvariantCulture));

            return DTO.EmployeeBankAccount(sqlDataReader);
        }
        #endregion

        #region Validate, Add, Update, Delete

        /// <summary>
        /// Check that the stored record is unchanged and may be modified by the current user
        /// </summary>
        /// <param name="EmployeeBankAccount"></param>
        /// <returns></returns>
        private static async Task<EmployeeBankAccount> CheckBeforeChange(EmployeeBankAccount EmployeeBankAccount)
        {
            // Requires exactly one stored record; none or several both throw.
            List<EmployeeBankAccount> records = await CRUD.EmployeeBankAccount(EmployeeBankAccount.EntryID);
            if (records == null || records.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            EmployeeBankAccount current = records[0];
            // A different SysRowVersion means the record changed since the caller loaded it, so
            // the change is refused.
            if (current.SysRowVersion != EmployeeBankAccount.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Rights are tested only when both UpdatedBy and the stored CreatedBy are set and
            // differ. An edit by the creator, or one with either value absent, goes straight to
            // the return.
            if (EmployeeBankAccount.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != EmployeeBankAccount.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + EmployeeBankAccount.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config rows found for UpdatedBy end the check successfully, before the user
                // and session lookup.
                if (configs != null && configs.Count > 0) return current;

                // Looks up the session user with the creator's ID and two literal 1 values; absent
                // session values fall back to the B(1525) text.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, not-deleted first user leads to the final test. An empty or
                // inactive result returns the record without throwing.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + EmployeeBankAccount.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No rows, or a first cell equal to the B(1534) text, throws; any other first
                    // cell allows the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return current;
        }

        /// <summary>
        /// Update current record
        /// </summary>
        /// <param name="EmployeeBankAccount"></param>
        /// <returns></returns>
        public static async Task<List<EmployeeBankAccount>> Edit(EmployeeBankAccount EmployeeBankAccount)
        {
            // Validation runs before the stored record is read, so rejected input never reaches
            // the database checks.
            await BusinessLogic.ValidateBeforePost(EmployeeBankAccount, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string strChangedFields = "", strOldData = "";
            string oldVal = "", newVal = "";

            // EmployeeBankAccountOld is the stored record. From here on, oldVal holds the
            // submitted value and newVal the stored one, despite the names, and each change entry
            // records the submitted value.
            EmployeeBankAccount EmployeeBankAccountOld = await CheckBeforeChange(EmployeeBankAccount);

            // EntryID only forms the key text in strOldData and is never compared.
            oldVal = Utils.valNull(EmployeeBankAccount.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strOldData += global::A.OTWB.B(1492638) + oldVal;

            // Each block passes both sides through the same valNull call and formatting, so only a
            // difference in the resulting text counts as a change, and the field's B prefix plus
            // the submitted value is appended.
            oldVal = Utils.valNull(EmployeeBankAccount.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(EmployeeBankAccountOld.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1521642) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.BankNameFK.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(EmployeeBankAccountOld.BankNameFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(2345672) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.AccountName);
            newVal = Utils.valNull(EmployeeBankAccountOld.AccountName);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1858369) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.AccountNumber);
            newVal = Utils.valNull(EmployeeBankAccountOld.AccountNumber);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1858539) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.IBAN);
            newVal = Utils.valNull(EmployeeBankAccountOld.IBAN);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(2538543) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.CurrencyFK.ToString(), true);
            newVal = Utils.valNull(EmployeeBankAccountOld.CurrencyFK.ToString(), true);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1506558) + oldVal;

            // Dates are compared as the text Utils.ToDateString makes, not as DateTime values.
            oldVal = Utils.valNull(Utils.ToDateString(EmployeeBankAccount.DateOpened));
            newVal = Utils.valNull(Utils.ToDateString(EmployeeBankAccountOld.DateOpened));
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1858724) + oldVal;

            oldVal = Utils.valNull(Utils.ToDateString(EmployeeBankAccount.DateClosed));
            newVal = Utils.valNull(Utils.ToDateString(EmployeeBankAccountOld.DateClosed));
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1858780) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.BVN);
            newVal = Utils.valNull(EmployeeBankAccountOld.BVN);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(2538845) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.AccountID);
            newVal = Utils.valNull(EmployeeBankAccountOld.AccountID);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(2340901) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.Notes);
            newVal = Utils.valNull(EmployeeBankAccountOld.Notes);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1493964) + oldVal;

            oldVal = Utils.valNull(EmployeeBankAccount.UpdatedBy.ToString(), true);
            newVal = Utils.valNull(EmployeeBankAccountOld.UpdatedBy.ToString(), true);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1492412) + oldVal;

            oldVal = Utils.valNull(Utils.ToDateString(EmployeeBankAccount.UpdatedOn));
            newVal = Utils.valNull(Utils.ToDateString(EmployeeBankAccountOld.UpdatedOn));
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1492464) + oldVal;

            // IsDeleted is part of the diff, so flipping that flag goes through this same update.
            oldVal = Utils.valNull(EmployeeBankAccount.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(EmployeeBankAccountOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) strChangedFields += global::A.OTWB.B(1492516) + oldVal;

            // No changed field means no database call and a null result, which callers must tell
            // apart from an empty list.
            if (strChangedFields == "") return null;

            // Substring(2) and Substring(5) drop fixed-length leading pieces from the built texts,
            // so they are tied to the lengths of the prefix texts from A.OTWB.B. Before it is
            // sent, the key text also has one B text replaced by another.
            SqlDataReader sqlDataReader = await Utils.K(global::A.OTWB.B(2648902), strChangedFields.Substring(2), strOldData.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.EmployeeBankAccount(sqlDataReader);
        }

        /// <summary>
        /// Delete current record
        /// </summary>
        public static async Task<int> Delete(EmployeeBankAccount EmployeeBankAccount)
        {
            await BusinessLogic.ValidateBeforePost(EmployeeBankAccount, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string strConditions = "";
            string oldVal = "";

            // The stored copy is not used afterwards. The call stops the delete when the record is
            // absent, stale or not the caller's to change.
            EmployeeBankAccount EmployeeBankAccountOld = await CheckBeforeChange(EmployeeBankAccount);

            oldVal = EmployeeBankAccount.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldVal)) oldVal = global::A.OTWB.B(1525);
            // The key text uses the same prefix and the same Substring(5) cut as Edit, so both
            // calls send the key in one form.
            strConditions += global::A.OTWB.B(1492638) + oldVal;

            // Returns the integer from Utils.M unchanged.
            int result = await Utils.M(global::A.OTWB.B(2648902), strConditions.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return result;
        }
        #endregion

    }
}
