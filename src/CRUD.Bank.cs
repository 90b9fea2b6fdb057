/*
 * Edits, deletes and reads Bank rows. UpdateBank and DeleteBank each validate through
 * BusinessLogic.ValidateBeforePost and then call CheckBank. CheckBank requires exactly one stored
 * row with the caller's SysRowVersion. When the updater is not the creator, it also consults an
 * admin config lookup, the creator's user record and the database function dbo.CanModifyUserData.
 * UpdateBank sends only changed columns. The read methods pass SELECT or procedure text to Utils.V
 * and map the reader with DTO.Bank.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Security.Claims;
using System.Web.Security;
using ErpWeb.Services.Controllers;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Here WhereCriteria collects the ", Column = value" assignments for changed columns and
        /// sets holds the row condition. Returns null when no column differs.
        /// </summary>
        public static async Task<List<Bank>> UpdateBank(Bank bank)
        {
            await BusinessLogic.ValidateBeforePost(bank, Utils.CrudAction.Edit);

            string WhereCriteria = "";
            string sets = "";
            string ModifiedFieldContent = "";
            string ModifiedFieldOldVal = "";

            // CheckBank throws on a missing row, a stale SysRowVersion or a refused permission, so
            // the comparison always uses the current stored row.
            Bank OldData = await CheckBank(bank);

            ModifiedFieldContent = Utils.valNull(bank.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // For EntryID 42, sets becomes " AND NewData.EntryID = 42". The later Substring(5) and
            // the removal of "NewData." turn it into "EntryID = 42".
            sets = sets + " AND NewData.EntryID = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.BankName);
            ModifiedFieldOldVal = Utils.valNull(OldData.BankName);
            // Fields are compared as the strings valNull produces, so a field counts as changed
            // only when those strings differ.
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", BankName = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            ModifiedFieldOldVal = Utils.valNull(OldData.AddressCountryFK.ToString(CultureInfo.InvariantCulture), true);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", AddressCountryFK = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.CentralBankCode);
            ModifiedFieldOldVal = Utils.valNull(OldData.CentralBankCode);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", CentralBankCode = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.CustomerFK.ToString(), true);
            ModifiedFieldOldVal = Utils.valNull(OldData.CustomerFK.ToString(), true);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", CustomerFK = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.UpdatedBy.ToString(), true);
            ModifiedFieldOldVal = Utils.valNull(OldData.UpdatedBy.ToString(), true);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", UpdatedBy = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(Utils.ToDateString(bank.UpdatedOn));
            ModifiedFieldOldVal = Utils.valNull(Utils.ToDateString(OldData.UpdatedOn));
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", UpdatedOn = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ModifiedFieldOldVal = Utils.valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", IsDeleted = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.IsInactive.ToString(CultureInfo.InvariantCulture), true);
            ModifiedFieldOldVal = Utils.valNull(OldData.IsInactive.ToString(CultureInfo.InvariantCulture), true);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", IsInactive = " + ModifiedFieldContent;

            ModifiedFieldContent = Utils.valNull(bank.NIPCode);
            ModifiedFieldOldVal = Utils.valNull(OldData.NIPCode);
            if (ModifiedFieldContent != ModifiedFieldOldVal)
                WhereCriteria = WhereCriteria + ", NIPCode = " + ModifiedFieldContent;

            // Without any changed column no write call is made.
            if (WhereCriteria == "")
            {
                return null;
            }
            else
            {
                // Substring(2) drops the leading ", ", so ", BankName = A, NIPCode = B" becomes
                // "BankName = A, NIPCode = B". These assignments and the EntryID condition go to
                // Utils.K with the table name "Bank".
                SqlDataReader r = await Utils.K("Bank", WhereCriteria.Substring(2), sets.Substring(5).Replace("NewData.", ""));
                return DTO.Bank(r);
            }
        }

        /// <summary>
        /// Validates with the Delete action, runs CheckBank, then passes table "Bank" and "EntryID
        /// = &lt;id&gt;" to Utils.M and returns its integer.
        /// </summary>
        public static async Task<int> DeleteBank(Bank bank)
        {
            await BusinessLogic.ValidateBeforePost(bank, Utils.CrudAction.Delete);
            
            string WhereCriteria = "";
            string EntryID = "";

            // The returned row is not needed. The call is awaited so that its exceptions stop the
            // delete.
            await CheckBank(bank);

            EntryID = bank.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "0";
            }

            // " AND NewData.EntryID = 42" becomes "EntryID = 42" after Substring(5) and the
            // Replace.
            WhereCriteria = WhereCriteria + " AND NewData.EntryID = " + EntryID;
            return await Utils.M("Bank", WhereCriteria.Substring(5).Replace("NewData.", ""));
        }

        /// <summary>
        /// Shared gate for edit and delete. It throws instead of returning whenever the row is
        /// missing, was changed since the caller read it, or may not be modified by this user.
        /// </summary>
        private static async Task<Bank> CheckBank(Bank bank)
        {
            List<Bank> Old = await Bank(bank.EntryID);
            if (Old == null || Old.Count != 1)
            {
                throw new Exception("Bank Not Found!");
            }

            Bank OldData = Old[0];
            if (OldData.SysRowVersion != bank.SysRowVersion)
                throw new Exception("Bank was changed by another user, please reload it!");

            if (bank.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != bank.UpdatedBy.Value)
            {
                // Any config row matching the updater and IsAdmin = 1 allows the edit with no
                // further checks.
                List<Config> AdminConfig = await DTO.Config("UserFK = " + bank.UpdatedBy.Value.ToString() + " AND IsAdmin = 1");
                if (AdminConfig != null && AdminConfig.Count > 0)
                {
                    return OldData;
                }

                // The user lookup receives the session user id, the session id in quotes, the
                // creator's id and page and page size of 1. "0" is passed as the default for each
                // session value.
                List<UserData> Creator = await DTO.UserData("@RequestUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @EntryID = " + OldData.CreatedBy.Value.ToString() + ", @Page = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // Only an active, non-deleted creator record leads to the permission function.
                // Otherwise the stored row is returned.
                if (Creator != null && Creator.Count > 0 && Creator[0].IsActive && !Creator[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync("SELECT dbo.CanModifyUserData(" + bank.UpdatedBy.Value.ToString() + ", " + OldData.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows, or a result whose text is "False" throws. Any other
                    // value, such as "True", lets the edit proceed.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("You are not allowed to modify data created by another user!");
                    }
                }
            }

            return OldData;
        }

        public static async Task<List<Bank>> Bank()
        {
            SqlDataReader x = await Utils.V(ErpWeb.Services.Models.Bank.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Bank(x);
        }

        public static async Task<List<Bank>> Bank(int EntryID)
        {
            SqlDataReader x = await Utils.V("SELECT * FROM Bank WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Bank(x);
        }

        /// <summary>
        /// SearchText longer than 150 characters throws unless it is "0". MaxRows must be "0" or
        /// parse as an int. A null argument throws from ToLower. SearchText goes through
        /// Utils.SingleQuotesExceptNull and MaxRows is placed as given after dbo.BankSearch.
        /// </summary>
        public static async Task<List<Bank>> Bank(string SearchText, string MaxRows)
        {
            int Rows;
            if (SearchText.ToLower() != "0" && SearchText.Length > 150)
            {
                throw new Exception("Search text is too long!");
            }
            if (MaxRows.ToLower() != "0" && !int.TryParse(MaxRows, out Rows))
            {
                throw new Exception("Invalid number of rows!");
            }

            SqlDataReader x = await Utils.V("exec dbo.BankSearch " + Utils.SingleQuotesExceptNull(SearchText) + ", " + MaxRows);
            return DTO.Bank(x);
        }

        public static async Task<List<Bank>> Bank(string WhereCriteria, int page, int pagesize)
        {
            SqlDataReader x = await Utils.V(ErpWeb.Services.Models.Bank.ALL(WhereCriteria, page, pagesize));
            return DTO.Bank(x);
        }

        /// <summary>
        /// FieldName must pass IsColumnName. The int value is formatted invariantly and joined with
        /// " and ".
        /// </summary>
        public static async Task<List<Bank>> Bank(string WhereCriteria, string FieldName, int FieldValue, int page, int pagesize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader x = await Utils.V(ErpWeb.Services.Models.Bank.ALL(WhereCriteria, page, pagesize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Bank(x);
        }

        /// <summary>
        /// SortBy is appended directly after the ALL text once IsFilterCondition accepts it, so it
        /// must carry its own leading space.
        /// </summary>
        public static async Task<List<Bank>> Bank(string WhereCriteria, int page, int pagesize, string SortBy)
        {
            if (!IsFilterCondition(SortBy)) throw new Exception("Invalid filter");
            SqlDataReader x = await Utils.V(ErpWeb.Services.Models.Bank.ALL(WhereCriteria, page, pagesize) + SortBy);
            return DTO.Bank(x);
        }

    }
}
