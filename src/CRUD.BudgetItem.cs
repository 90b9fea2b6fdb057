/*
 * Reads, looks up, updates and deletes BudgetItem rows by building SQL text, running it through
 * Utils.V, Utils.K or Utils.M, and mapping readers with DTO.BudgetItem. Update and Delete both
 * validate first, then call BudgetItemByEntryID. That helper re-reads the row, rejects a changed
 * SysRowVersion and applies a role check when the user differs from the creator. Update sends only
 * the columns whose submitted value differs from the stored one.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Budget Item
        public static async Task<List<BudgetItem>> BudgetItems()
        {
            // Uses an empty filter and Utils' default paging.
            SqlDataReader dr = await Utils.V(Models.BudgetItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BudgetItem(dr);
        }
        public static async Task<List<BudgetItem>> BudgetItem(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.BudgetItem WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BudgetItem(dr);
        }
        public static async Task<List<BudgetItem>> BudgetItemLookup(string BudgetItemName, string ParentFK)
        {
            int intParentFK;
            // A name of "null" in any case stands for SQL NULL and skips the 150-character limit.
            // A null argument throws at ToLower.
            if (BudgetItemName.ToLower() != "null" && BudgetItemName.Length > 150)
            {
                throw new Exception("BudgetItemName cannot be longer than 150 characters.");
            }
            // ParentFK must be "null" or integer text, because it is inserted into the EXEC
            // without quotes.
            if (ParentFK.ToLower() != "null" && !int.TryParse(ParentFK, out intParentFK))
            {
                throw new Exception("ParentFK must be a whole number.");
            }
            // Utils.SingleQuotesExceptNull prepares the name for the SQL text, and ParentFK goes
            // in unchanged.
            SqlDataReader dr = await Utils.V("EXEC dbo.BudgetItemLookup @BudgetItemName = " + Utils.SingleQuotesExceptNull(BudgetItemName) + ", @ParentFK = " + ParentFK + ";");
            return DTO.BudgetItem(dr);
        }
        public static async Task<List<BudgetItem>> BudgetItems(string FilterWhereClause, int PageNumber, int PageSize)
        {
            SqlDataReader dr = await Utils.V(Models.BudgetItem.ALL(FilterWhereClause, PageNumber, PageSize));
            return DTO.BudgetItem(dr);
        }
        public static async Task<List<BudgetItem>> BudgetItems(string FilterWhereClause, int PageNumber, int PageSize, string strOrderBy)
        {
            // The order text is appended raw after ALL's text, so it is validated first.
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.BudgetItem.ALL(FilterWhereClause, PageNumber, PageSize) + strOrderBy);
            return DTO.BudgetItem(dr);
        }
        public static async Task<List<BudgetItem>> BudgetItems(string FilterWhereClause, string strOrderBy, int UserEntryID, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            // For strOrderBy "BudgetItemName" and UserEntryID 5, the text appended is " ORDER BY
            // BudgetItemName, 5".
            SqlDataReader dr = await Utils.V(Models.BudgetItem.ALL(FilterWhereClause, PageNumber, PageSize) + " ORDER BY " + strOrderBy + ", " + UserEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BudgetItem(dr);
        }
        public static async Task<List<BudgetItem>> Update(BudgetItem entryToUpdate)
        {
            await BusinessLogic.ValidateBeforePost(entryToUpdate, Utils.CrudAction.Edit);

            // Get ModificationChangeLog
            string strFieldNames = "";
            string strChangeLog = "";
            string strCurrentStringData = "";
            string strNewStringData = "";
            // Throws on a missing row, a stale version or a failed role check before any fields
            // are compared.
            BudgetItem DBEntry = await BudgetItemByEntryID(entryToUpdate);
            // EntryID
            strCurrentStringData = Utils.valNull(entryToUpdate.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only goes into the WHERE text held in strChangeLog, never into the SET list.
            strChangeLog += " AND EntryID = " + strCurrentStringData;
            // BudgetItemName
            strCurrentStringData = Utils.valNull(entryToUpdate.BudgetItemName);
            strNewStringData = Utils.valNull(DBEntry.BudgetItemName);
            // strCurrentStringData holds the submitted value and strNewStringData the stored one.
            // A column enters the SET list, with the submitted value, only when the two formatted
            // strings differ.
            if (strCurrentStringData != strNewStringData)
                strFieldNames += ", BudgetItemName = " + strCurrentStringData;
            // ParentFK
            strCurrentStringData = Utils.valNull(entryToUpdate.ParentFK.ToString(), true);
            strNewStringData = Utils.valNull(DBEntry.ParentFK.ToString(), true);
            if (strCurrentStringData != strNewStringData)
                strFieldNames += ", ParentFK = " + strCurrentStringData;
            // UpdatedBy
            strCurrentStringData = Utils.valNull(entryToUpdate.UpdatedBy.ToString(), true);
            strNewStringData = Utils.valNull(DBEntry.UpdatedBy.ToString(), true);
            if (strCurrentStringData != strNewStringData)
                strFieldNames += ", UpdatedBy = " + strCurrentStringData;
            // UpdatedOn
            strCurrentStringData = Utils.valNull(Utils.ToDateString(entryToUpdate.UpdatedOn));
            strNewStringData = Utils.valNull(Utils.ToDateString(DBEntry.UpdatedOn));
            if (strCurrentStringData != strNewStringData)
                strFieldNames += ", UpdatedOn = " + strCurrentStringData;
            // IsDeleted
            strCurrentStringData = Utils.valNull(entryToUpdate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strNewStringData = Utils.valNull(DBEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strCurrentStringData != strNewStringData)
                strFieldNames += ", IsDeleted = " + strCurrentStringData;
            // When nothing differs, the method returns null rather than an empty list and makes no
            // database call.
            if (strFieldNames == "")
            {
                // Nothing has changed - no DB call
                return null;
            }
            // Ok, we have our changelog
            SqlDataReader dr = await Utils.K("BudgetItem", strFieldNames.Substring(2), strChangeLog.Substring(5).Replace("|", "'"));
            return DTO.BudgetItem(dr);
        }
        public static async Task<int> Delete(BudgetItem entryToDelete)
        {
            await BusinessLogic.ValidateBeforePost(entryToDelete, Utils.CrudAction.Delete);
            // Get the Primary Key(s) for this instance into SQL
            string strWhere = "";
            string EntryID = "";
            // Called for its checks: a missing row, a stale version or a permission failure throws
            // before Utils.M runs.
            BudgetItem DBEntry = await BudgetItemByEntryID(entryToDelete);
            EntryID = entryToDelete.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "NULL";
            }
            strWhere += " AND EntryID = " + EntryID;
            // Remove the leading " AND "
            return await Utils.M("BudgetItem", strWhere.Substring(5).Replace("|", "'"));
        }

        private static async Task<BudgetItem> BudgetItemByEntryID(BudgetItem entryToDelete)
        {
            List<BudgetItem> entries = await CRUD.BudgetItem(entryToDelete.EntryID);
            // Update also calls this helper, so it shows these same delete-worded messages.
            if (entries == null || entries.Count != 1) throw new Exception("Entry cannot be deleted as it does not exist in the database.");
            BudgetItem entryExisting = entries[0];
            // Optimistic concurrency: the submitted SysRowVersion must equal the stored one.
            if (entryExisting.SysRowVersion != entryToDelete.SysRowVersion)
            {
                throw new Exception("This entry cannot be deleted as the data has been modified by another user." + "<br />" +
                    "Please click Back on your browser, Refresh the page and try again.");
            }
            // The role checks run only when UpdatedBy and CreatedBy both have values and differ.
            if (entryToDelete.UpdatedBy.HasValue && entryExisting.CreatedBy.HasValue && entryExisting.CreatedBy.Value != entryToDelete.UpdatedBy.Value)
            {
                // Check whether this user is part of the Managers role or is a SuperUser
                List<Config> roles = await DTO.Config("WHERE (ConfigName = 'SuperUser' OR ConfigName = 'Manager') AND EntryID IN (SELECT RoleFK FROM dbo.UserToRole WHERE UserToRole.UpdatedBy = " + entryToDelete.UpdatedBy.Value.ToString() + ")");
                // If the updater holds a SuperUser or Manager Config role through UserToRole, the
                // row is returned at once and the remaining checks are skipped.
                if (roles != null && roles.Count > 0)
                {
                    // This user holds the Manager or SuperUser role
                    return entryExisting;
                }
                // Session values default to the text "null" and are inserted unquoted. The query
                // looks for the creator as an active, non-deleted Manager or SuperUser matched to
                // the current session.
                List<UserData> user = await DTO.UserData("INNER JOIN dbo.UserToRole ON UserToRole.UpdatedBy = UserData.EntryID INNER JOIN dbo.Config ON Config.EntryID = UserToRole.RoleFK WHERE UserToRole.UpdatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserSession.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserToRole.UpdatedBy = " + entryExisting.CreatedBy.Value.ToString() + " AND (Config.ConfigName = 'Manager' OR Config.ConfigName = 'SuperUser')  AND UserData.IsActive = " + 1.ToString() + " AND UserData.IsDeleted <> " + 1.ToString());
                // Only when that creator row is found must dbo.UserHasRoles approve the updater.
                // If it is not found, the method returns the existing row.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    // Require Manager or Admin role to save someone else's Budget Item
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.UserHasRoles(" + entryToDelete.UpdatedBy.Value.ToString() + " , '" + entryExisting.CreatedBy.Value.ToString() + "', 'Manager,SuperUser')", false, "", "");
                    // A null table, no rows and a result of "0" all refuse the change.
                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("You do not have the necessary permissions to delete an Budget Item created by another user." + "<br />" +
                        "Please click Back on your browser and try again.");
                    }
                    dt = null;
                }
                roles = null;
                user = null;
            }
            return entryExisting;
        }
        #endregion


    }
}
