/*
 * Reads and writes ContentType rows by building SQL text for V, I, K and M, with DTO.ContentType
 * turning each reader into a list. Reads cover all rows, one EntryID, a name match limited to
 * undeleted rows, and pages from ContentType.ALL with optional ApiKey and CategoryDetailID
 * conditions. Insert, Update and Delete each run ValidateBeforePost first. Update and Delete then
 * call GetCurrentRow, which rejects a missing row, a stale SysRowVersion or a refused cross-user
 * edit before any write is sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ContentType>> ContentType()
        {
            // Empty search with the default page number and size.
            var x = DTO.ContentType(await MyCode.Utils.V(ErpWeb.Services.Models.ContentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            return x;
        }
        public static async Task<List<ContentType>> ContentType(int EntryID)
        {
            try
            {
                // The catch only rethrows with throw;, which keeps the original stack trace.
                // EntryID is formatted with the invariant culture.
                var x = DTO.ContentType(await MyCode.Utils.V(@"SELECT * FROM [ContentType] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)));
                return x;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async Task<List<ContentType>> ContentType(string ContentTypeName)
        {
            try
            {
                // The text "null" in any letter case asks for rows whose ContentTypeName IS NULL
                // and skips the 150-character limit. A null argument throws NullReferenceException
                // at ToLower.
                if (ContentTypeName.ToLower() != "null" && ContentTypeName.Length > 150)
                {
                    throw new Exception("ContentTypeName is too large to search what hackers try to do here ?");
                }
                // Example: "NULL" yields "... AND ContentTypeName IS NULL", while "Box" yields
                // "... AND ContentTypeName =" followed by the quoted value. IsDeleted = 0 limits
                // both to undeleted rows.
                var x = DTO.ContentType(await MyCode.Utils.V(@" SELECT * FROM [ContentType] WHERE IsDeleted = 0 AND ContentTypeName" + (ContentTypeName.ToLower() == "null" ? " IS NULL" : " =" + MyCode.Utils.SingleQuotesExceptNull(ContentTypeName))));
                return x;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static async Task<List<ContentType>> ContentType(string By, int PageNo, int PageSize)
        {
            var x = DTO.ContentType(await MyCode.Utils.V(ErpWeb.Services.Models.ContentType.ALL(By, PageNo, PageSize)));
            return x;
        }
        public static async Task<List<ContentType>> ContentType(string searchTerm, string apiKey, int categoryDetailID, int pageNo, int pageSize)
        {
            // Both conditions are appended with " AND " after ALL's text. categoryDetailID is an
            // int formatted with the invariant culture.
            var x = DTO.ContentType(await MyCode.Utils.V(ErpWeb.Services.Models.ContentType.ALL(searchTerm, pageNo, pageSize) + " AND [ApiKey] = " + MyCode.Utils.SingleQuotesExceptNull(apiKey) + " AND [CategoryDetailID] = " + categoryDetailID.ToString(CultureInfo.InvariantCulture)));
            return x;
        }
        public static async Task<List<ContentType>> Insert(ContentType row)
        {
            ////Validate before POST
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Create);

            // Four strings grow in step: Columns and Values hold the column and value lists,
            // Parameters holds "[col] = value" pairs, and ColumnsAndParameters holds only the name
            // condition. Substring(2) and Substring(5) strip the first ", " and " AND ".
            string ColumnsAndParameters = "";
            string Columns = "";
            string Values = "";
            string Parameters = "";
            string lparam = "";
            lparam = MyCode.Utils.valNull(row.ContentTypeName);
            // ContentTypeName is the only column added to ColumnsAndParameters, so it is the match
            // condition given to I.
            ColumnsAndParameters = ColumnsAndParameters + " AND ContentTypeName = " + lparam;
            Columns = Columns + ", [ContentTypeName]";
            Parameters = Parameters + ", [ContentTypeName] = " + lparam;
            Values = Values + ", " + lparam;
            lparam = MyCode.Utils.valNull(row.CreatedBy.ToString(), true);
            Columns = Columns + ", [CreatedBy]";
            Parameters = Parameters + ", [CreatedBy] = " + lparam;
            Values = Values + ", " + lparam;
            lparam = MyCode.Utils.valNull(MyCode.Utils.ToDateString(row.CreatedOn));
            Columns = Columns + ", [CreatedOn]";
            Parameters = Parameters + ", [CreatedOn] = " + lparam;
            Values = Values + ", " + lparam;
            // New rows always get NULL UpdatedBy and UpdatedOn and IsDeleted 0, whatever the row
            // object holds.
            lparam = "NULL";
            Columns = Columns + ", [UpdatedBy]";
            Parameters = Parameters + ", [UpdatedBy] = " + lparam;
            Values = Values + ", " + lparam;
            lparam = "NULL";
            Columns = Columns + ", [UpdatedOn]";
            Parameters = Parameters + ", [UpdatedOn] = " + lparam;
            Values = Values + ", " + lparam;
            lparam = "0";
            Columns = Columns + ", [IsDeleted]";
            Parameters = Parameters + ", [IsDeleted] = " + lparam;
            Values = Values + ", " + lparam;
            // Replace(", @", ", ") drops any @ that follows a comma and space in the condition
            // text.
            var dt = DTO.ContentType(await MyCode.Utils.I("[ContentType]", Columns.Substring(2), Values.Substring(2), Parameters.Substring(2), ColumnsAndParameters.Substring(5).Replace(", @", ", ")));
            return dt;
        }
        public static async Task<List<ContentType>> Update(ContentType row)
        {
            ////Validate before POST
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Edit);

            string ColumnsAndParameters = "";
            string Columns = "";
            string lparam = "";
            string lparam1 = "";
            // GetCurrentRow throws on a missing row, a version mismatch or a refused edit, so no
            // SQL is built in those cases.
            ContentType oldRow = await CRUD.GetCurrentRow(row);
            lparam = MyCode.Utils.valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // The EntryID condition is the key passed to K.
            ColumnsAndParameters += @" AND [EntryID] = " + lparam;

            lparam = MyCode.Utils.valNull(row.ContentTypeName);
            lparam1 = MyCode.Utils.valNull(oldRow.ContentTypeName);
            // Old and new values go through the same valNull formatting, so a column is written
            // only when its formatted text differs. Changing only IsDeleted, for example, puts
            // just the "[IsDeleted] = ..." assignment in Columns.
            if (lparam != lparam1)
                Columns = Columns + ", [ContentTypeName] = " + lparam;
            lparam = MyCode.Utils.valNull(row.UpdatedBy.ToString(), true);
            lparam1 = MyCode.Utils.valNull(oldRow.UpdatedBy.ToString(), true);
            if (lparam != lparam1)
                Columns = Columns + ", [UpdatedBy] = " + lparam;
            lparam = MyCode.Utils.valNull(MyCode.Utils.ToDateString(row.UpdatedOn));
            lparam1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldRow.UpdatedOn));
            if (lparam != lparam1)
                Columns = Columns + ", [UpdatedOn] = " + lparam;
            lparam = MyCode.Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            lparam1 = MyCode.Utils.valNull(oldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (lparam != lparam1)
                Columns = Columns + ", [IsDeleted] = " + lparam;
            // With nothing changed, K is not called and the caller receives null.
            if (Columns == "")
                return null;
            var dt = DTO.ContentType(await MyCode.Utils.K("[ContentType]", Columns.Substring(2), ColumnsAndParameters.Substring(5).Replace(", @", ", ")));
            return dt;
        }
        public static async Task<int> Delete(ContentType row)
        {
            ////Validate before POST
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Delete);

            string ColumnsAndParameters = "";
            string PrimaryKeyValue = "";
            // Called for its checks: the delete runs only when the row exists at the caller's
            // version and the edit is allowed.
            ContentType oldRow = await CRUD.GetCurrentRow(row);
            PrimaryKeyValue = row.EntryID.ToString(CultureInfo.InvariantCulture);
            // Example: EntryID 42 gives " WHERE [EntryID] = 42", and Substring(7) removes " WHERE
            // " to leave "[EntryID] = 42" for M.
            ColumnsAndParameters = " WHERE [EntryID] = " + (string.IsNullOrEmpty(PrimaryKeyValue) ? "NULL" : PrimaryKeyValue);

            int dt = await MyCode.Utils.M("[ContentType]", ColumnsAndParameters.Substring(7).Replace(", @", ", "));
            return dt;
        }
        /// <summary>
        /// Returns the stored row for row.EntryID after three checks: exactly one row exists, its
        /// SysRowVersion equals the caller's, and a different user is allowed to edit it.
        /// </summary>
        public static async Task<ContentType> GetCurrentRow(ContentType row)
        {
            List<ContentType> rows = await CRUD.ContentType(row.EntryID);
            if (rows == null || rows.Count != 1)
                throw new Exception("The ContentType record was not found.");
            ContentType oldRow = rows[0];
            if (oldRow.SysRowVersion != row.SysRowVersion)
                throw new Exception("The ContentType record was changed by another user, please reload it.");

            // These checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (row.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue && oldRow.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // An updater with IsAdmin = 1 in Config gets the row back without further checks.
                List<Config> configs = await DTO.Config(" WHERE [UserID] = " + row.UpdatedBy.Value.ToString() + " AND [IsAdmin] = 1");
                if (configs != null && configs.Count > 0)
                    return oldRow;

                // The creator is looked up through UserData_Get with the session's user and
                // session ids, falling back to the text null when the session lacks them, and asks
                // for page 1 with one row.
                List<UserData> users = await DTO.UserData("EXEC [UserData_Get] @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + oldRow.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // CanUserEditRecordOf is queried only for an active, non-deleted creator. A
                    // null result, no rows or a first cell of "0" refuses the edit.
                    DataTable permission = await MyCode.Utils.GetDTAsync("SELECT dbo.CanUserEditRecordOf(" + row.UpdatedBy.Value.ToString() + ", " + oldRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record of another user.");
                }
            }
            return oldRow;
        }
    }
}
