/*
 * Reads, updates and deletes customer bank account balance rows for the shared CRUD class. Reads
 * build SQL text, pass it to V and map the SqlDataReader with DTO.CustomerBankAccountBalance.
 * Update and Delete validate through BusinessLogic and then call CheckBeforeChange, which reloads
 * the row by EntryID, compares SysRowVersion and checks the updater's rights. Only after that do
 * they build text for K or M. Update sends only the columns whose formatted value differs from the
 * stored one.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page of bank account balances
        /// </summary>
        /// <returns>A list of bank account balances</returns>
        public static async Task<List<CustomerBankAccountBalance>> NewModelAsync()
        {
            // Same default page as the no-argument account read: an empty filter with the shared
            // default page values.
            SqlDataReader dr = await V(ErpWeb.Services.Models.CustomerBankAccountBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            // Build the model list collection from the source
            List<CustomerBankAccountBalance> m = DTO.CustomerBankAccountBalance(dr);

            return m;
        }

        public static async Task<List<CustomerBankAccountBalance>> CustomerBankAccountBalance(int EntryID)
        {
            // The inner join drops a balance whose CustomerBankAccountFK has no matching account.
            // CheckBeforeChange uses this lookup, so it reports such a row as missing.
            System.Data.SqlClient.SqlDataReader dr = await V("SELECT CustomerBankAccountBalance.*, CustomerBankAccount.SuppliedName FROM CustomerBankAccountBalance INNER JOIN CustomerBankAccount ON CustomerBankAccountBalance.CustomerBankAccountFK = CustomerBankAccount.EntryID WHERE CustomerBankAccountBalance.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            // Build the model list collection from the source
            List<CustomerBankAccountBalance> m = DTO.CustomerBankAccountBalance(dr);

            return m;
        }

        /// <summary>
        /// Returns a page of bank account balances matching the search criteria
        /// </summary>
        /// <param name="SearchCriteria">The filter to apply</param>
        /// <returns>A list of bank account balances</returns>
        public static async Task<List<CustomerBankAccountBalance>> CustomerBankAccountBalance(string SearchCriteria = "", int PageNo = 1, int PageSize = 99999999)
        {
            System.Data.SqlClient.SqlDataReader dr = await V(ErpWeb.Services.Models.CustomerBankAccountBalance.ALL(SearchCriteria, PageNo, PageSize));

            // Build the model list collection from the source
            List<CustomerBankAccountBalance> m = DTO.CustomerBankAccountBalance(dr);

            return m;
        }

        /// <summary>
        /// Arguments come as account, month, year, the reverse of Create's year-then-month order,
        /// so pass them by name.
        /// </summary>
        public static async Task<List<CustomerBankAccountBalance>> CustomerBankAccountBalance(string CustomerBankAccountFK, string pMonth, string pYear)
        {
            int check = 0;
            // An empty string passes; anything else must parse as an int, so "12" passes and "1.5"
            // throws. The parsed number is discarded, and the original text goes into the query.
            if (CustomerBankAccountFK.ToLower() != "" && !(int.TryParse(CustomerBankAccountFK, out check)))
            {
                throw new Exception("A search input can only be integer value");
            }

            if (pMonth.ToLower() != "" && !(int.TryParse(pMonth, out check)))
            {
                throw new Exception("A search input can only be integer value");
            }

            if (pYear.ToLower() != "" && !(int.TryParse(pYear, out check)))
            {
                throw new Exception("A search input can only be integer value");
            }

            // The left outer join keeps balances that have no account, with SuppliedName coming
            // back null.
            System.Data.SqlClient.SqlDataReader dr = await V("SELECT CustomerBankAccountBalance.*, CustomerBankAccount.SuppliedName FROM CustomerBankAccountBalance Left OUTER JOIN CustomerBankAccount ON CustomerBankAccountBalance.CustomerBankAccountFK = CustomerBankAccount.EntryID WHERE customerBankAccountBalance.customerBankAccountFk = " + CustomerBankAccountFK + " and customerBankAccountBalance.pmonth = " + pMonth + " and customerBankAccountBalance.pyear = " + pYear);

            // Build the model list collection from the source
            List<CustomerBankAccountBalance> m = DTO.CustomerBankAccountBalance(dr);

            return m;
        }

        /// <summary>
        /// Returns a page of bank account balances matching the criteria and a field value
        /// </summary>
        /// <param name="EntryIDCritera">The filter to apply</param>
        /// <returns>A list of bank account balances</returns>
        public static async Task<List<CustomerBankAccountBalance>> CustomerBankAccountBalance(string EntryIDCritera, string FieldName, int FieldValue, int PageNo = 1, int PageSize = 99999999)
        {
            // FieldName goes into the text, so IsColumnName must accept it first. FieldName
            // "pYear" with FieldValue 5 appends " AND pYear = 5" after the ALL text.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            System.Data.SqlClient.SqlDataReader dr = await V(ErpWeb.Services.Models.CustomerBankAccountBalance.ALL(EntryIDCritera, PageNo, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));

            // Build the model list collection from the source
            List<CustomerBankAccountBalance> m = DTO.CustomerBankAccountBalance(dr);

            return m;
        }

        /// <summary>
        /// Updates the changed fields of an existing record on the CustomerBankAccountBalance table
        /// </summary>
        /// <param name="m">The input model</param>
        /// <returns>The updated records, or null if nothing changed</returns>
        public static async Task<List<CustomerBankAccountBalance>> Update(CustomerBankAccountBalance m)
        {
            // Validation runs before CheckBeforeChange, so a model that BusinessLogic rejects
            // never reaches the stored-row lookup.
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

            string cVals = "";
            string cWhere = "";
            string newVal = "";
            string oldVal = "";

            // Throws when the row is missing or changed, or when the updater lacks rights. The row
            // it returns is the baseline for every comparison below.
            CustomerBankAccountBalance existingModel = await CRUD.CheckBeforeChange(m);

            // EntryID only forms the condition and is never written. The leading " AND " lets
            // conditions be appended the same way.
            newVal = valNull(m.EntryID.ToString(CultureInfo.InvariantCulture), true);
            cWhere = cWhere + " AND EntryID = " + newVal;

            // Each column is compared as valNull text, new against stored, and added with a
            // leading ", " only when the two strings differ. CreatedBy, CreatedOn and
            // SysRowVersion are never compared, so this method never changes them.
            newVal = valNull(m.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(existingModel.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", CustomerBankAccountFK = " + newVal;
            }

            newVal = valNull(m.pYear.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(existingModel.pYear.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", pYear = " + newVal;
            }

            newVal = valNull(m.pMonth.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(existingModel.pMonth.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", pMonth = " + newVal;
            }

            newVal = valNull(m.OpeningBalance.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(existingModel.OpeningBalance.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", OpeningBalance = " + newVal;
            }

            newVal = valNull(m.ClosingBalance.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(existingModel.ClosingBalance.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", ClosingBalance = " + newVal;
            }

            // Dates are compared as ToDateString text, without the second valNull argument used
            // for numbers.
            newVal = valNull(ToDateString(m.LastIceDate));
            oldVal = valNull(ToDateString(existingModel.LastIceDate));
            if (newVal != oldVal)
            {
                cVals = cVals + ", LastIceDate = " + newVal;
            }

            newVal = valNull(m.UpdatedBy.ToString(), true);
            oldVal = valNull(existingModel.UpdatedBy.ToString(), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", UpdatedBy = " + newVal;
            }

            newVal = valNull(ToDateString(m.UpdatedOn));
            oldVal = valNull(ToDateString(existingModel.UpdatedOn));
            if (newVal != oldVal)
            {
                cVals = cVals + ", UpdatedOn = " + newVal;
            }

            newVal = valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(existingModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal)
            {
                cVals = cVals + ", IsDeleted = " + newVal;
            }

            // When no column differs, nothing is sent and null comes back, not an empty list.
            if (cVals == "")
            {
                return null;
            }

            // If only OpeningBalance and UpdatedOn changed, Substring(2) turns ", OpeningBalance =
            // a, UpdatedOn = b" into "OpeningBalance = a, UpdatedOn = b". Substring(5) leaves
            // "EntryID = n", with any single quotes doubled.
            System.Data.SqlClient.SqlDataReader dr = await K("CustomerBankAccountBalance", cVals.Substring(2), cWhere.Substring(5).Replace("'", "''"));

            // Build the model list collection from the source
            List<CustomerBankAccountBalance> l = DTO.CustomerBankAccountBalance(dr);

            return l;
        }

        /// <summary>
        /// Deletes an existing record on the CustomerBankAccountBalance table
        /// </summary>
        /// <param name="m">The input model</param>
        /// <returns>The result of the delete</returns>
        public static async Task<int> Delete(CustomerBankAccountBalance m)
        {
            // The validation and CheckBeforeChange calls gate the delete only by throwing; the
            // stored row is not used afterwards.
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            string cVals = "";
            string EntryID = "";

            CustomerBankAccountBalance existingModel = await CRUD.CheckBeforeChange(m);

            EntryID = m.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "";
            }
            // Substring(5) drops the leading " AND ", leaving "EntryID = n".
            cVals = cVals + " AND EntryID = " + EntryID;

            return await Utils.M("CustomerBankAccountBalance", cVals.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Loads the stored record and checks that it is unchanged and that the user may modify it
        /// </summary>
        /// <param name="m">The input model</param>
        /// <returns>The stored record</returns>
        private static async Task<CustomerBankAccountBalance> CheckBeforeChange(CustomerBankAccountBalance m)
        {
            List<CustomerBankAccountBalance> p = await CRUD.CustomerBankAccountBalance(m.EntryID);

            // Zero rows and several rows both throw the same message.
            if (p == null || p.Count != 1)
            {
                throw new Exception("Bank Account Balance is missing or it has changed.");
            }

            CustomerBankAccountBalance existingModel = p[0];

            // A model whose SysRowVersion no longer matches the stored row throws, so the caller
            // must fetch the row again before retrying.
            if (existingModel.SysRowVersion != m.SysRowVersion)
            {
                throw new Exception("Cannot modify the source bank account information since it has changed by another user.  Fetch the file again and attempt to modify.");
            }

            // Rights are checked only when the updater and the creator are both known and differ;
            // otherwise the stored row is returned at once.
            if (m.UpdatedBy.HasValue && existingModel.CreatedBy.HasValue && existingModel.CreatedBy.Value != m.UpdatedBy.Value)
            {
                // A non-deleted ApprovalKeys config entry whose Value is the updater's id returns
                // early and skips the user and role checks.
                List<Config> approvedListConfig = await DTO.Config("Key = 'ApprovalKeys' And Value = '" + m.UpdatedBy.Value.ToString() + "' And isDeleted = 0");

                if (approvedListConfig != null && approvedListConfig.Count > 0)
                {
                    return existingModel;
                }

                // The filter asks for one active, undeleted user whose entryid equals both the
                // session's UserEntryID and the record's creator, with a matching session id.
                // Session values fall back to "".
                List<UserData> currentUserData = await DTO.UserData("user.entryid = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND user.sessionid = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' And user.entryid = " + existingModel.CreatedBy.Value.ToString() + " And IsActive = " + 1 + " And IsDeleted = " + 0);
                bool isApproved = currentUserData != null && currentUserData.Count > 0 && currentUserData[0].IsActive && !currentUserData[0].IsDeleted;

                // If no user matches, isApproved stays false, the role query is skipped and the
                // stored row is returned without error.
                if (isApproved)
                {
                    // Yields one row holding 1 when some RoleTransaction role is held by both the
                    // updater and the creator, and no rows otherwise. No rows, or a first value of
                    // "0", throws.
                    DataTable dt = await GetDTAsync("SELECT 1 WHERE EXISTS (SELECT * FROM BankLite.dbo.RoleTransaction t INNER JOIN BankLite.dbo.UserRole r ON t.RoleFK = r.RoleFK AND r.UserFK = " + m.UpdatedBy.Value.ToString() + " INNER JOIN BankLite.dbo.UserRole r1 ON t.RoleFK = r1.RoleFK AND r1.UserFK = " + existingModel.CreatedBy.Value.ToString() + "); ", false);
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You dont have enough privileges to edit, Please login with another authorised user");
                    }
                    else
                    {
                        dt = null;
                    }
                }
                approvedListConfig = null;
                currentUserData = null;
            }

            return existingModel;
        }
    }
}
