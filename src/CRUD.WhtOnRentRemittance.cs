/*
 * Reads, edits and deletes rows of WhtOnRentRemittance. Reads build SELECT text and pass the
 * reader from Utils.V to DTO.WhtOnRentRemittance. Edit and Delete both call
 * BusinessLogic.ValidateBeforePost and then BeforeEdit, which reloads the stored row by EntryID,
 * rejects a changed SysRowVersion and checks on-behalf permissions, so BeforeEdit must succeed
 * before any change is sent. Edit then compares every field with that stored row and sends only
 * the changed columns through Utils.K, while Delete sends just the EntryID condition through
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance()
        {
            // No filter, with the default page number and page size taken from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WhtOnRentRemittance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WhtOnRentRemittance(dr);
        }

        /// <summary>
        /// TOP 1 caps the result at one row, so the list holds zero or one item; BeforeEdit relies
        /// on that to detect a missing row.
        /// </summary>
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance(int EntryId)
        {
            SqlDataReader dr = await Utils.V("SELECT TOP 1 * FROM WhtOnRentRemittance WHERE EntryID = " + EntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnRentRemittance(dr);
        }

        /// <summary>
        /// Exact match on WhtOnRentFK, AmountPaid and TransDate. Each argument is either the word
        /// null in any case, giving IS NULL, or must parse; the original text is what enters the
        /// SQL.
        /// </summary>
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance(string pFilterExpression, string pAmountPaid, string pTransDate)
        {            
            if (pFilterExpression.ToLower() != "null" && !int.TryParse(pFilterExpression, out int intRes))
            {
                throw new Exception("Please make sure AmountPaid is a valid number.");
            }
            // Only a leading sign and a decimal point are allowed under the invariant culture, so
            // "-12.50" passes while "1,000" or "1e3" throw.
            if (pAmountPaid.ToLower() != "null" && !decimal.TryParse(pAmountPaid, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _))
            {
                throw new Exception("Please make sure AmountPaid is a valid number.");
            }
            // TransDate is parsed under the current culture; when used, it is quoted by
            // Utils.SingleQuotesExceptNull.
            if (pTransDate.ToLower() != "null" && !DateTime.TryParse(pTransDate, out DateTime dateRes))
            {
                throw new Exception("Please make sure TransDate is a valid DateTime value.");
            }
            SqlDataReader dr = await Utils.V("SELECT * FROM WhtOnRentRemittance WHERE WhtOnRentFK" + (pFilterExpression.ToLower() == "null" ? " IS NULL" : " = " + pFilterExpression) + " AND AmountPaid" + (pAmountPaid.ToLower() == "null" ? " IS NULL" : " = " + pAmountPaid) + " AND TransDate" + (pTransDate.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(pTransDate)));
            return DTO.WhtOnRentRemittance(dr);
        }

        /// <summary>
        /// pFilterExpression and the paging values go to WhtOnRentRemittance.ALL unchanged.
        /// </summary>
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance(string pFilterExpression, int pPageNumber, int pPageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WhtOnRentRemittance.ALL(pFilterExpression, pPageNumber, pPageSize));
            return DTO.WhtOnRentRemittance(dr);
        }

        public static async Task<List<WhtOnRentRemittance>> PaginateForCurrentUser(string pFilterExpression, string pFieldName, int pFieldValue, int pPageNumber, int pPageSize)
        {
            // A non-empty field name may hold only letters, digits, underscore, dot and square
            // brackets, e.g. "[A].[CurrencyFK]" passes and "CurrencyFK;" throws; a null or empty
            // name skips the check.
            if (!string.IsNullOrEmpty(pFieldName) && !Regex.IsMatch(pFieldName, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new ArgumentException("Invalid field name.", nameof(pFieldName));
            // The equality is appended after ALL's text, with pFieldValue formatted invariantly.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WhtOnRentRemittance.ALL(pFilterExpression, pPageNumber, pPageSize) + " AND " + pFieldName + " = " + pFieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WhtOnRentRemittance(dr);
        }

        /// <summary>
        /// Returns whatever Utils.M returns. BeforeEdit is awaited for its checks: it throws on a
        /// missing row, a changed SysRowVersion or a refused on-behalf update, and that stops the
        /// delete.
        /// </summary>
        public static async Task<int> Delete(WhtOnRentRemittance pWhtOnRentRemittance)
        {
            await BusinessLogic.ValidateBeforePost(pWhtOnRentRemittance, Utils.CrudAction.Delete);
            var oldWhtOnRentRemittance = "";
            var entryId = "";
            var snapshot = await BeforeEdit(pWhtOnRentRemittance);
            entryId = pWhtOnRentRemittance.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = "NULL";
            // Builds " AND EntryID = 5"; Substring(5) cuts the leading " AND " and the Replace
            // leaves "EntryID = 5".
            oldWhtOnRentRemittance += " AND EntryID = " + entryId;
            return await Utils.M("WhtOnRentRemittance", oldWhtOnRentRemittance.Substring(5).Replace(" AND ", " "));

        }        

        /// <summary>
        /// Each field of the incoming entity is formatted the same way as the stored row from
        /// BeforeEdit and appended as ", Col=val" only when the two texts differ.
        /// </summary>
        public static async Task<List<WhtOnRentRemittance>> Edit(WhtOnRentRemittance pWhtOnRentRemittance)
        {
            await BusinessLogic.ValidateBeforePost(pWhtOnRentRemittance, Utils.CrudAction.Edit);
            var oldWhtOnRentRemittance = "";
            var set_statement = "";
            var whereVal = "";
            var whereNewVal = "";

            var oldEntityData = await BeforeEdit(pWhtOnRentRemittance);
            // The EntryID goes into set_statement, which ends up as the condition argument to
            // Utils.K: " AND EntryID = 7" becomes "EntryID = 7".
            whereVal = Utils.valNull(pWhtOnRentRemittance.EntryID.ToString(CultureInfo.InvariantCulture), true);
            set_statement += " AND EntryID = " + whereVal;

            whereVal = Utils.valNull(pWhtOnRentRemittance.WhtOnRentFK.ToString(CultureInfo.InvariantCulture), true);
            whereNewVal = Utils.valNull(oldEntityData.WhtOnRentFK.ToString(CultureInfo.InvariantCulture), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", WhtOnRentFK=" + whereVal;
            // Example: an incoming AmountPaid of 100 against a stored 90 adds ", AmountPaid=100";
            // equal values add nothing.
            whereVal = Utils.valNull(pWhtOnRentRemittance.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            whereNewVal = Utils.valNull(oldEntityData.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", AmountPaid=" + whereVal;
            whereVal = Utils.valNull(pWhtOnRentRemittance.CurrencyFK.ToString(), true);
            whereNewVal = Utils.valNull(oldEntityData.CurrencyFK.ToString(), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", CurrencyFK=" + whereVal;
            whereVal = Utils.valNull(Utils.ToDateString(pWhtOnRentRemittance.TransDate));
            whereNewVal = Utils.valNull(Utils.ToDateString(oldEntityData.TransDate));
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", TransDate=" + whereVal;
            whereVal = Utils.valNull(Utils.ToDateString(pWhtOnRentRemittance.ValueDate));
            whereNewVal = Utils.valNull(Utils.ToDateString(oldEntityData.ValueDate));
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", ValueDate=" + whereVal;
            whereVal = Utils.valNull(pWhtOnRentRemittance.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            whereNewVal = Utils.valNull(oldEntityData.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", CustomerBankAccountFK=" + whereVal;
            whereVal = Utils.valNull(pWhtOnRentRemittance.PaymentRef);
            whereNewVal = Utils.valNull(oldEntityData.PaymentRef);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", PaymentRef=" + whereVal;
            whereVal = Utils.valNull(pWhtOnRentRemittance.ReceiptRef);
            whereNewVal = Utils.valNull(oldEntityData.ReceiptRef);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", ReceiptRef=" + whereVal;
            whereVal = Utils.valNull(pWhtOnRentRemittance.PaidBy.ToString(), true);
            whereNewVal = Utils.valNull(oldEntityData.PaidBy.ToString(), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", PaidBy=" + whereVal;
            // UpdatedBy, UpdatedOn and IsDeleted are compared too, so a change to audit fields
            // alone still produces an update.
            whereVal = Utils.valNull(pWhtOnRentRemittance.UpdatedBy.ToString(), true);
            whereNewVal = Utils.valNull(oldEntityData.UpdatedBy.ToString(), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", UpdatedBy=" + whereVal;
            whereVal = Utils.valNull(Utils.ToDateString(pWhtOnRentRemittance.UpdatedOn));
            whereNewVal = Utils.valNull(Utils.ToDateString(oldEntityData.UpdatedOn));
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", UpdatedOn=" + whereVal;
            whereVal = Utils.valNull(pWhtOnRentRemittance.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            whereNewVal = Utils.valNull(oldEntityData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (whereVal != whereNewVal) 
                oldWhtOnRentRemittance += ", IsDeleted=" + whereVal;

            // When no field differs, no update is sent and the method returns null rather than an
            // empty list, so callers must handle null.
            if (oldWhtOnRentRemittance == "")
                return null;
            // Substring(2) removes the leading ", " of the change list.
            SqlDataReader dr = await Utils.K("WhtOnRentRemittance", oldWhtOnRentRemittance.Substring(2), 
                set_statement.Substring(5).Replace(" AND ", " "));
            return DTO.WhtOnRentRemittance(dr);

        }

        /// <summary>
        /// Enforces the rules shared by Edit and Delete. The returned stored row is the baseline
        /// that Edit compares against.
        /// </summary>
        public static async Task<WhtOnRentRemittance> BeforeEdit(WhtOnRentRemittance pWhtOnRentRemittance)
        {
            var snapshot = await WhtOnRentRemittance(pWhtOnRentRemittance.EntryID);
            // Anything other than exactly one row means the EntryID no longer matches a row, and
            // the operation stops here.
            if (snapshot == null || snapshot.Count != 1)
                throw new Exception("Edit operation preparation failed!");
            WhtOnRentRemittance currentData = snapshot[0];
            // A differing SysRowVersion means the row was saved after the caller loaded it.
            if (currentData.SysRowVersion != pWhtOnRentRemittance.SysRowVersion)
                throw new Exception("Edit operation is invalid because of some one edited after you loaded your data. Please press CTRL+F5 to fix that.");

            // Permission checks apply only when updater and creator are both set and differ.
            if (pWhtOnRentRemittance.UpdatedBy.HasValue && currentData.CreatedBy.HasValue && currentData.CreatedBy.Value != pWhtOnRentRemittance.UpdatedBy.Value)
            {
                // First, a Config row granting the updater's group the task linked to AccGroupPerm
                // row 147, with IsAllowd or IsAllowdAll set; finding one skips the remaining
                // checks.
                var GroupTaskPermission = await DTO.Config("Where Lower(EntityName) = 'AccGroupTaskPermission' and FK_AccGroup = " + pWhtOnRentRemittance.UpdatedBy.Value.ToString() + @" and FK_AccTask = 
                    (Select FK_AccTask from AccGroupPerm where EntryID = 147) and (IsAllowd = 1 OR IsAllowdAll = 1)");
                if (GroupTaskPermission == null || GroupTaskPermission.Count == 0)
                {
                    // Otherwise, a UserData row for the session user or session id, in the
                    // creator's group, with IsAllowdBack and IsActive set, is needed for the final
                    // query; without one the method returns the stored row.
                    var userData = await DTO.UserData("Where (EntryId = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @" OR SessionId = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                        "') and GroupFK = " + currentData.CreatedBy.Value.ToString() + @" and IsAllowdBack = " + 1.ToString() + @" and IsActive = " + 1.ToString());
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // The final query needs a group whose parent is the updater and which is
                        // either the creator or a group that CoreSetting lists for
                        // WhtOnRentRemittance with PrivilageListString 'InActive'; no row, or a
                        // first cell of "0", throws.
                        var userTable = await Utils.GetDTAsync(@"Select distinct 1 from AccGroup G Left Join CoreSetting S on G.EntryId = S.GroupFK
                            where (G.ParentFK = " + pWhtOnRentRemittance.UpdatedBy.Value.ToString() + @") and (G.EntryId = " + currentData.CreatedBy.Value.ToString() + @" OR G.EntryId in (Select CAST(S.GroupFK AS INT) from CoreSetting S 
                            where S.EntityName = 'WhtOnRentRemittance' and S.PrivilageListString = 'InActive' and S.IsActive = 1 and S.IsDeleted = 0))");
                        if (userTable == null || userTable.Rows.Count == 0 || userTable.Rows[0][0].ToString() == "0")
                            throw new Exception("it suppose not allowed");
                        userTable = null;
                    }
                }

                GroupTaskPermission = null;
            }

            return currentData;
        }

    }
}
