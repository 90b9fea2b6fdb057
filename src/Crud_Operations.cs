/*
 * Loads and writes two kinds of record through hand-built SQL text: paged lists of
 * NoncorporateDuplicateFirstLastName, plus list, create, edit, delete and single-row fetch for
 * NoncorporateDuplicateFullName. Create, Edit and Delete first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete then call
 * GetExisting, which reloads the row by EntryID and checks its row version and the updater's right
 * to change it. Column lists and conditions are grown with a leading ", " or " AND " per item, and
 * that prefix is cut off with Substring(2) or Substring(5) just before the query is sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region NoncorporateDuplicateFirstLastName
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastName(string sqlWhere, int currentPageIndex, int pageSize)
        {
            SqlDataReader readerNoncorporateDuplicateFirstLastName = await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateFirstLastName.ALL(sqlWhere, currentPageIndex, pageSize));
            return DTO.NoncorporateDuplicateFirstLastName(readerNoncorporateDuplicateFirstLastName);
        }
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastName(string sqlWhere, string orderBy, int orderDirection, int currentPageIndex, int pageSize)
        {
            // orderBy must pass IsFilterCondition or an Exception is thrown before any query text
            // is built.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // The direction is appended as an integer formatted with the invariant culture, so the
            // digits never depend on the server's culture settings.
            SqlDataReader readerNoncorporateDuplicateFirstLastName = await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateFirstLastName.ALL(sqlWhere, currentPageIndex, pageSize) + " ORDER BY " + orderBy + " " + orderDirection.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NoncorporateDuplicateFirstLastName(readerNoncorporateDuplicateFirstLastName);
        }
        public static async Task<List<NoncorporateDuplicateFirstLastName>> NoncorporateDuplicateFirstLastName(string sqlWhere, int currentPageIndex, int pageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy is appended with no separator, so the caller's string has to carry its own
            // leading space and ORDER BY keyword.
            SqlDataReader readerNoncorporateDuplicateFirstLastName = await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateFirstLastName.ALL(sqlWhere, currentPageIndex, pageSize) + orderBy);
            return DTO.NoncorporateDuplicateFirstLastName(readerNoncorporateDuplicateFirstLastName);
        }
        #endregion

        #region Single Primary Key CRUD
        #region NoncorporateDuplicateFullName
        #region NoncorporateDuplicateFullName.ALL
        public static async Task<List<NoncorporateDuplicateFullName>> NoncorporateDuplicateFullName()
        {
            // An empty filter string with the default page number and page size yields the first
            // default-sized page with no extra condition.
            SqlDataReader readerNoncorporateDuplicateFullName = await Utils.V(ErpWeb.Services.Models.NoncorporateDuplicateFullName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateDuplicateFullName(readerNoncorporateDuplicateFullName);
        }
        #endregion

        #region NoncorporateDuplicateFullName.CREATE
        public static async Task<List<NoncorporateDuplicateFullName>> Create(NoncorporateDuplicateFullName newNoncorporateDuplicateFullName)
        {
            await BusinessLogic.ValidateBeforePost(newNoncorporateDuplicateFullName, Utils.CrudAction.Create);

            // Each column adds to these five accumulators, every piece starting with its separator
            // so the first one can be stripped later.
            string inputNames = "";
            string inputKeys = "";
            string inputStr = "";
            string inputValues = "";
            string inputUpdates = "";

            // Only NoncorporateFullName is added to inputKeys, so it alone forms the key condition
            // handed to Utils.I.
            inputStr = Utils.valNull(newNoncorporateDuplicateFullName.NoncorporateFullName);
            inputKeys = inputKeys + " AND NoncorporateFullName=" + inputStr;
            inputValues = inputValues + ", " + inputStr;
            inputNames = inputNames + ", NoncorporateFullName";
            inputUpdates = inputUpdates + ", NoncorporateFullName = " + inputStr;

            inputStr = Utils.valNull(newNoncorporateDuplicateFullName.CreatedBy.ToString(), true);
            inputValues = inputValues + ", " + inputStr;
            inputNames = inputNames + ", CreatedBy";
            inputUpdates = inputUpdates + ", CreatedBy = " + inputStr;

            inputStr = Utils.valNull(Utils.ToDateString(newNoncorporateDuplicateFullName.CreatedOn));
            inputValues = inputValues + ", " + inputStr;
            inputNames = inputNames + ", CreatedOn";
            inputUpdates = inputUpdates + ", CreatedOn = " + inputStr;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 here, whatever the
            // passed object holds.
            inputStr = "NULL";
            inputValues = inputValues + ", " + inputStr;
            inputNames = inputNames + ", UpdatedBy";
            inputUpdates = inputUpdates + ", UpdatedBy = " + inputStr;

            inputStr = "NULL";
            inputValues = inputValues + ", " + inputStr;
            inputNames = inputNames + ", UpdatedOn";
            inputUpdates = inputUpdates + ", UpdatedOn = " + inputStr;

            inputStr = "0";
            inputValues = inputValues + ", " + inputStr;
            inputNames = inputNames + ", IsDeleted";
            inputUpdates = inputUpdates + ", IsDeleted = " + inputStr;

            // With only the name as key, inputKeys is " AND NoncorporateFullName=X", and
            // Substring(5) leaves "NoncorporateFullName=X". The Replace turns "=NULL" into " IS
            // NULL", because an = NULL comparison never matches in SQL.
            SqlDataReader readerNoncorporateDuplicateFullName = await Utils.I(
                  "NoncorporateDuplicateFullName", inputNames.Substring(2), inputValues.Substring(2), inputUpdates.Substring(2), inputKeys.Substring(5).Replace("=NULL", " IS NULL")
            );

            return DTO.NoncorporateDuplicateFullName(readerNoncorporateDuplicateFullName);
        }
        #endregion

        #region NoncorporateDuplicateFullName.EDIT
        public static async Task<List<NoncorporateDuplicateFullName>> Edit(NoncorporateDuplicateFullName newNoncorporateDuplicateFullName)
        {
            await BusinessLogic.ValidateBeforePost(newNoncorporateDuplicateFullName, Utils.CrudAction.Edit);

            string inputUpdates = "";
            string inputKeys = "";
            string inputStr = "";
            string oldInputStr = "";
            // GetExisting throws when the row is missing, its version differs, or access is
            // denied, so none of those cases reaches the update.
            NoncorporateDuplicateFullName oldNoncorporateDuplicateFullName = await GetExisting(newNoncorporateDuplicateFullName);

            // EntryID is used only as the key and is never added to the SET list.
            inputStr = Utils.valNull(newNoncorporateDuplicateFullName.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            inputKeys = inputKeys + " AND EntryID=" + inputStr;

            inputStr = Utils.valNull(newNoncorporateDuplicateFullName.NoncorporateFullName);
            oldInputStr = Utils.valNull(oldNoncorporateDuplicateFullName.NoncorporateFullName);
            // Columns are compared as formatted SQL strings, and only those that differ from the
            // stored row are written. CreatedBy and CreatedOn are never written by Edit.
            if (inputStr != oldInputStr) inputUpdates = inputUpdates + ", NoncorporateFullName = " + inputStr;

            inputStr = Utils.valNull(newNoncorporateDuplicateFullName.UpdatedBy.ToString(), true);
            oldInputStr = Utils.valNull(oldNoncorporateDuplicateFullName.UpdatedBy.ToString(), true);
            if (inputStr != oldInputStr) inputUpdates = inputUpdates + ", UpdatedBy = " + inputStr;

            inputStr = Utils.valNull(Utils.ToDateString(newNoncorporateDuplicateFullName.UpdatedOn));
            oldInputStr = Utils.valNull(Utils.ToDateString(oldNoncorporateDuplicateFullName.UpdatedOn));
            if (inputStr != oldInputStr) inputUpdates = inputUpdates + ", UpdatedOn = " + inputStr;

            inputStr = Utils.valNull(newNoncorporateDuplicateFullName.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldInputStr = Utils.valNull(oldNoncorporateDuplicateFullName.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (inputStr != oldInputStr) inputUpdates = inputUpdates + ", IsDeleted = " + inputStr;

            // If no column changed, null is returned rather than an empty list and no update is
            // sent, so callers must handle null.
            if (inputUpdates == "") return null;

            SqlDataReader readerNoncorporateDuplicateFullName = await Utils.K(
                  "NoncorporateDuplicateFullName", inputUpdates.Substring(2), inputKeys.Substring(5).Replace("=NULL", " IS NULL")
                  );

            return DTO.NoncorporateDuplicateFullName(readerNoncorporateDuplicateFullName);
        }
        #endregion

        #region NoncorporateDuplicateFullName.DELETE
        public static async Task<int> Delete(NoncorporateDuplicateFullName newNoncorporateDuplicateFullName)
        {
            await BusinessLogic.ValidateBeforePost(newNoncorporateDuplicateFullName, Utils.CrudAction.Delete);

            string inputValues = "";
            string inputStr = "";
            // This call is made for its checks: a missing row, a stale SysRowVersion or a denied
            // access throws before the delete.
            NoncorporateDuplicateFullName oldNoncorporateDuplicateFullName = await GetExisting(newNoncorporateDuplicateFullName);
            inputStr = newNoncorporateDuplicateFullName.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(inputStr)) inputStr = "NULL";
            inputValues = inputValues + " AND EntryID=" + inputStr;

            // The condition is "EntryID=n" once Substring(5) drops " AND ". The method returns the
            // integer that Utils.M yields.
            int rowsAffected = await Utils.M(
                  "NoncorporateDuplicateFullName", inputValues.Substring(5).Replace("=NULL", " IS NULL")
                  );
            return rowsAffected;
        }
        #endregion

        #region NoncorporateDuplicateFullName.PrimaryKey
        private static async Task<NoncorporateDuplicateFullName> GetExisting(NoncorporateDuplicateFullName newNoncorporateDuplicateFullName)
        {
            // Loads the current row through the parameterized EntryID query below.
            List<NoncorporateDuplicateFullName> res = await NoncorporateDuplicateFullName(newNoncorporateDuplicateFullName.EntryID);
            // Zero rows and more than one row both count as not found.
            if (res == null || (res.Count != 1)) { throw new Exception("NoncorporateDuplicateFullName Not Found"); }
            NoncorporateDuplicateFullName existingNoncorporateDuplicateFullName = res[0];

            // Optimistic concurrency: the caller must send back the SysRowVersion it read. Any
            // change saved since then makes the versions differ, and the call fails.
            if (existingNoncorporateDuplicateFullName.SysRowVersion != newNoncorporateDuplicateFullName.SysRowVersion) throw new Exception("The record has been changed by another user");

            // Access is checked only when both UpdatedBy and CreatedBy have values and they
            // differ. Editing your own record, or a record with either value missing, skips
            // straight to the return.
            if (newNoncorporateDuplicateFullName.UpdatedBy.HasValue && existingNoncorporateDuplicateFullName.CreatedBy.HasValue
                && existingNoncorporateDuplicateFullName.CreatedBy.Value != newNoncorporateDuplicateFullName.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(" and UserEntryID = " + newNoncorporateDuplicateFullName.UpdatedBy.Value.ToString() + " and IsDeleted = 0");
                // Any non-deleted Config row for the updating user is enough to allow the edit,
                // and no further checks run.
                if (configs != null && configs.Count > 0) return existingNoncorporateDuplicateFullName;

                // Looks up the record's creator through UserData_Get, passing the current
                // session's user and session IDs and asking for a single row (page 1, size 1).
                List<UserData> users = await DTO.UserData("EXEC UserData_Get @opUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @opSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + ", @EntryID = " + existingNoncorporateDuplicateFullName.CreatedBy.Value.ToString()
                    + ", @PageIndex = " + "1"
                    + ", @PageSize = " + "1");
                // dbo.CanEditRecordsOf is consulted only when the creator exists, is active and is
                // not deleted. If the creator is inactive, deleted or not found, the record is
                // returned without that check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable access = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + newNoncorporateDuplicateFullName.UpdatedBy.Value.ToString() + ", " + existingNoncorporateDuplicateFullName.CreatedBy.Value.ToString() + ")", false, "", "");
                    // Access is denied when the function gives no row or a first column whose text
                    // is "0". Any other value lets the edit through.
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Access denied");
                    }
                }
            }

            return existingNoncorporateDuplicateFullName;
        }
        #endregion
        #endregion
        #endregion

        public static async Task<List<NoncorporateDuplicateFullName>> NoncorporateDuplicateFullName(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than joined into the text. The result is
            // a list, and GetExisting requires it to hold exactly one row.
            return DTO.NoncorporateDuplicateFullName(await Utils.V("SELECT * FROM [dbo].[tbNoncorporateDuplicateFullName] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
