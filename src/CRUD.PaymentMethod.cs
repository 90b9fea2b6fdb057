/*
 * Reads, creates, updates and deletes PaymentMethod records for the CRUD partial class. Reads hand
 * a stored-procedure call or the model's paged ALL text to Utils.V and map the result through
 * DTO.PaymentMethod. Writes run BusinessLogic.ValidateBeforePost for their action. Update and
 * delete then call VerifyRecord, which reloads the row by EntryID, rejects a stale SysRowVersion
 * and checks whether the updater may change another user's record. Create and update prefix every
 * entry with a separator and strip the first one with Substring before calling Utils.I, Utils.K or
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PaymentMethod>> PaymentMethod(int iEntryID)
        {
            // The id is written with the invariant culture and passed to PaymentMethod_Select as
            // @EntryID.
            SqlDataReader dr = await Utils.V("EXEC PaymentMethod_Select @EntryID=" + iEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PaymentMethod(dr);
        }

        public static async Task<List<PaymentMethod>> PaymentMethod(string sSearchText)
        {
            // sSearchText must be non-null since ToLower is called on it. The literal null in any
            // case bypasses the 150-character limit. Example: a 151-character string throws, while
            // "NULL" passes.
            if (sSearchText.ToLower().Equals("null") == false && sSearchText.Length > 150)
            {
                throw new Exception("Too many texts entered for search filter. Enter less than 150 characters.");
            }
            // SingleQuotesExceptNull formats the text for the @SearchText argument.
            SqlDataReader dr = await Utils.V("EXEC PaymentMethod_Search @SearchText=" + Utils.SingleQuotesExceptNull(sSearchText));
            return DTO.PaymentMethod(dr);
        }

        public static async Task<List<PaymentMethod>> PaymentMethod(string sFilter, int iCurrentPageIndex, int iPageSize)
        {
            // The filter, page index and page size go unchanged to the model's ALL text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PaymentMethod.ALL(sFilter, iCurrentPageIndex, iPageSize));
            return DTO.PaymentMethod(dr);
        }


        public static async Task<List<PaymentMethod>> PostData(PaymentMethod oPreData)
        {
            // Create validation runs before any string is built.
            await BusinessLogic.ValidateBeforePost(oPreData, Utils.CrudAction.Create);

            // fieldNames, tableValues and oldValue get one ", "-prefixed entry per column.
            // whereCondition gets " AND PaymentMethodName=value" only, so the name alone forms the
            // match condition.
            string tableValues = "";
            string fieldNames = "";
            string newValue = "";
            string oldValue = "";
            string whereCondition = "";

            newValue = Utils.valNull(oPreData.PaymentMethodName); whereCondition += " AND PaymentMethodName=" + newValue; fieldNames += ", PaymentMethodName"; oldValue += ", PaymentMethodName=" + newValue; tableValues += ", " + newValue;
            // CreatedBy uses valNull with true. UpdatedBy and UpdatedOn are fixed to null and
            // IsDeleted to 0 on every insert.
            newValue = Utils.valNull(oPreData.CreatedBy.ToString(), true); oldValue += ", CreatedBy=" + newValue; fieldNames += ", CreatedBy"; tableValues += ", " + newValue;
            newValue = Utils.valNull(Utils.ToDateString(oPreData.CreatedOn)); oldValue += ", CreatedOn=" + newValue; fieldNames += ", CreatedOn"; tableValues += ", " + newValue;
            newValue = "null"; oldValue += ", UpdatedBy=" + newValue; fieldNames += ", UpdatedBy"; tableValues += ", " + newValue;
            newValue = "null"; oldValue += ", UpdatedOn=" + newValue; fieldNames += ", UpdatedOn"; tableValues += ", " + newValue;
            newValue = "0"; oldValue += ", IsDeleted=" + newValue; fieldNames += ", IsDeleted"; tableValues += ", " + newValue;
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". Example: "
            // AND PaymentMethodName=x" becomes "PaymentMethodName=x".
            SqlDataReader dr = await Utils.I(DatabaseTables.PaymentMethod, fieldNames.Substring(2), tableValues.Substring(2), oldValue.Substring(2), whereCondition.Substring(5).Replace("', ", ""));
            return DTO.PaymentMethod(dr);
        }

        public static async Task<List<PaymentMethod>> UpdateData(PaymentMethod oPreData)
        {
            // Edit validation runs before VerifyRecord, so invalid input fails without reading the
            // stored row.
            await BusinessLogic.ValidateBeforePost(oPreData, Utils.CrudAction.Edit);
            string tableValues = "";
            string newValue = "";
            string oldValue = "";
            string whereCondition = "";

            // oPostData is the stored row. VerifyRecord throws on a missing, duplicate, stale or
            // disallowed record, so no update text is built in those cases.
            PaymentMethod oPostData = await VerifyRecord(oPreData);

            // EntryID forms the condition only; it is never compared or written.
            newValue = Utils.valNull(oPreData.EntryID.ToString(CultureInfo.InvariantCulture), true); whereCondition += " AND EntryID=" + newValue;
            // Each column is formatted the same way for the new and stored values and added as ",
            // Col=value" only when the texts differ. CreatedBy and CreatedOn are not compared, so
            // an update never rewrites them.
            newValue = Utils.valNull(oPreData.PaymentMethodName); oldValue = Utils.valNull(oPostData.PaymentMethodName); if (newValue != oldValue) tableValues += ", PaymentMethodName=" + newValue;

            newValue = Utils.valNull(oPreData.UpdatedBy.ToString(), true); oldValue = Utils.valNull(oPostData.UpdatedBy.ToString(), true); if (newValue != oldValue) tableValues += ", UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(oPreData.UpdatedOn)); oldValue = Utils.valNull(Utils.ToDateString(oPostData.UpdatedOn)); if (newValue != oldValue) tableValues += ", UpdatedOn=" + newValue;
            newValue = Utils.valNull(oPreData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(oPostData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (newValue != oldValue) tableValues += ", IsDeleted=" + newValue;

            // With no differing column Utils.K is skipped, so callers get null rather than an
            // empty list and must handle it.
            if (tableValues == "")
            {
                return null; //No Changes
            }
            SqlDataReader dr = await Utils.K(DatabaseTables.PaymentMethod, tableValues.Substring(2), whereCondition.Substring(5).Replace("', ", ""));
            return DTO.PaymentMethod(dr);
        }

        public static async Task<int> DeleteData(PaymentMethod oPreData)
        {
            // After Delete validation, VerifyRecord is called for its checks: a missing, stale or
            // disallowed record throws before Utils.M runs.
            await BusinessLogic.ValidateBeforePost(oPreData, Utils.CrudAction.Delete);
            string whereCondition = "";
            string newValue = "";
            PaymentMethod oPostData = await VerifyRecord(oPreData);

            newValue = oPreData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newValue)) newValue = "null";
            whereCondition += " AND EntryID=" + newValue;

            // The condition becomes "EntryID=n" once the leading " AND " is removed, and Utils.M's
            // int result is returned.
            int iRowsAffected = await Utils.M(DatabaseTables.PaymentMethod, whereCondition.Substring(5).Replace("', ", ""));
            return iRowsAffected;
        }

        private static async Task<PaymentMethod> VerifyRecord(PaymentMethod oPreData)
        {
            // Reads through PaymentMethod_Select; exactly one row must come back, and none or
            // several throws.
            List<PaymentMethod> data = await PaymentMethod(oPreData.EntryID);
            if (data == null || data.Count != 1)
            {
                throw new Exception("The record could not be found.");
            }
            PaymentMethod oPostData = data[0];
            // A differing SysRowVersion means the stored row changed after the caller read it.
            if (oPostData.SysRowVersion != oPreData.SysRowVersion)
            {
                throw new Exception("The record has been changed by another user. Reload it and try again.");
            }

            // The rights test applies only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (oPreData.UpdatedBy.HasValue && oPostData.CreatedBy.HasValue && oPostData.CreatedBy.Value != oPreData.UpdatedBy.Value)
            {
                // A Config row naming EditOthersRecords for the updater grants the change at once,
                // skipping the superior check.
                List<Config> config = await DTO.Config(" AND UserEntryID=" + oPreData.UpdatedBy.Value.ToString() + " AND ConfigName='EditOthersRecords'");
                if (config != null && config.Count > 0)
                {
                    return oPostData;
                }

                // Otherwise the creator is looked up through UserData_Select with the session user
                // and session id, page 1 with size 1. Missing session values become null.
                List<UserData> users = await DTO.UserData("EXEC UserData_Select @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + oPostData.CreatedBy.Value.ToString() + ", @CurrentPageIndex=1, @PageSize=1");
                // Only an active, non-deleted creator triggers the superior test; if none is
                // found, the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.IsSuperiorOf(" + oPreData.UpdatedBy.Value.ToString() + ", " + oPostData.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.IsSuperiorOf for the updater and the creator must give a first value
                    // other than "0". No table, no rows or "0" throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return oPostData;
        }

        public static async Task<List<PaymentMethod>> PaymentMethod()
        {
            // Passes an empty filter and the Utils default page number and size to the model's ALL
            // text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PaymentMethod.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PaymentMethod(dr);
        }

    }
}
