/*
 * Reads, creates, edits and deletes Category rows by building SQL text and handing it to the Utils
 * helpers. Every read path awaits a SqlDataReader and turns it into a List<Category> through
 * DTO.Category. Create, Edit and Delete first await BusinessLogic.ValidateBeforePost with the
 * matching Utils.CrudAction. Edit and Delete then reload the stored row through Category(Category
 * entry), which throws on a missing row, a row-version mismatch or a failed permission chain. Only
 * after that do they build their statements. Edit writes only the columns whose formatted value
 * differs from the stored one.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region overload All - Entry

        public static async Task<List<Category>> Category()
        {
            // Passes an empty name filter with the default page number and size, so this overload
            // returns the first default-sized page of Category.ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Category.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.Category(dr);
        }

        public static async Task<List<Category>> Category(Int32 EntryID)
        {
            // The int is formatted with the invariant culture, so the literal in the EXEC text is
            // always plain digits.
            SqlDataReader dr = await Utils.V("EXEC [dbo].[Category_ALL_EntryID] @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.Category(dr);
        }

        public static async Task<List<Category>> Category(string EntryID, string CategoryName)
        {
            // EntryID is pasted into the EXEC text without quotes, so it must be either the
            // Constants.NULL token (compared case-insensitively) or something Int32.TryParse
            // accepts. For example, "42" passes, while "4x" throws "Invalid record ID".
            if ((EntryID.ToLower() != Constants.NULL) && (!Int32.TryParse(EntryID, out _)))
                throw new Exception("Invalid record ID");

            // The 150-character limit applies only to a real name. A name equal to the null token
            // skips the check and is passed on by Utils.SingleQuotesExceptNull.
            if (CategoryName.ToLower() != Constants.NULL)
            {
                if (CategoryName.Length > 150)
                {
                    throw new Exception("Category Name restricted to 150 characters only");
                }
            }

            SqlDataReader dr = await Utils.V("EXEC [dbo].[Category_ALL_CategoryName] @EntryID = " + EntryID + ", @CategoryName = " + Utils.SingleQuotesExceptNull(CategoryName));

            return DTO.Category(dr);
        }

        public static async Task<List<Category>> Category(string CategoryName, int PageIndex, int PageSize)
        {
            // CategoryName, PageIndex and PageSize go unchanged to Category.ALL, whose text then
            // goes to Utils.V.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Category.ALL(CategoryName, PageIndex, PageSize));

            return DTO.Category(dr);
        }

        #endregion

        public static async Task<List<Category>> Create(Category entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            #region sql

            // Five strings are built in step. sqlCols holds the column names, sqlVals the matching
            // values, and crupdColValue the column=value pairs under the x-prefixed common column
            // names. sysQueryValues is an AND-joined predicate. Every fragment starts with its
            // separator, which is cut off before the call.
            string sqlCols = "", sqlVals = "", crupdColValue = "", sysQueryValues = "", value = "";

            // Only ParentFK and CategoryName are added to sysQueryValues, so these two columns
            // alone form the predicate passed to Utils.I.
            value = Utils.valNull(entry.ParentFK.ToString(), true);
            sysQueryValues = sysQueryValues + " AND " + Constants.SqlColumn.ParentFK + Constants.Equal + value;
            sqlCols += ", " + Constants.SqlColumn.ParentFK;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xParentFK + Constants.Equal + value;

            value = Utils.valNull(entry.CategoryName);
            sysQueryValues = sysQueryValues + " AND " + Constants.SqlColumn.CategoryName + Constants.Equal + value;
            sqlCols += ", " + Constants.SqlColumn.CategoryName;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xCategoryName + Constants.Equal + value;

            value = Utils.valNull(entry.IsHidden.ToString(CultureInfo.InvariantCulture), true);
            sqlCols += ", " + Constants.SqlColumn.IsHidden;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xIsHidden + Constants.Equal + value;

            value = Utils.valNull(entry.IsDashboard.ToString(CultureInfo.InvariantCulture), true);
            sqlCols += ", " + Constants.SqlColumn.IsDashboard;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xIsDashboard + Constants.Equal + value;

            value = Utils.valNull(entry.CreatedBy.ToString(), true);
            sqlCols += ", " + Constants.SqlColumn.CreatedBy;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xCreatedBy + Constants.Equal + value;

            value = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            sqlCols += ", " + Constants.SqlColumn.CreatedOn;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xCreatedOn + Constants.Equal + value;

            // A new row always gets NULL for UpdatedBy and UpdatedOn and Constants.Int._0 for
            // IsDeleted, whatever the entry holds.
            value = Constants.NULL;
            sqlCols += ", " + Constants.SqlColumn.UpdatedBy;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xUpdatedBy + Constants.Equal + value;

            value = Constants.NULL;
            sqlCols += ", " + Constants.SqlColumn.UpdatedOn;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xUpdatedOn + Constants.Equal + value;

            value = Constants.Int._0;
            sqlCols += ", " + Constants.SqlColumn.IsDeleted;
            sqlVals = sqlVals + ", " + value;
            crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xIsDeleted + Constants.Equal + value;

            // Substring(2) removes the leading ", " and Substring(5) removes the leading " AND ".
            // For example, ", ParentFK, CategoryName" becomes "ParentFK, CategoryName", and " AND
            // ParentFK=5" becomes "ParentFK=5".
            Task<SqlDataReader> getItemResult = Utils.I("Category"
                , sqlCols.Substring(2), sqlVals.Substring(2)
                , crupdColValue.Substring(2)
                , sysQueryValues.Substring(5).Replace(Constants.Comma, Constants.CommaSpace)
                );

            #endregion

            SqlDataReader dr = await getItemResult;

            return DTO.Category(dr);
        }

        public static async Task<List<Category>> Edit(Category entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

            #region sql

            // Edit has no column or value lists. It builds only the assignment pairs and an
            // EntryID predicate.
            string crupdColValue = "", sysQueryValues = "", value = "";

            value = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);

            sysQueryValues = sysQueryValues + " AND " + Constants.CommonColumn.xEntryID + Constants.Equal + value;

            Category entryRead = null;
            // Reloads the stored row. This throws before any SQL is built if the row is gone,
            // stale or blocked by the permission chain, so every comparison below is against
            // current data.
            entryRead = await Category(entry);

            // Both sides are formatted by the same Utils.valNull call, so the string comparison
            // detects a real change. An unchanged column is left out of the SET list.
            value = Utils.valNull(entry.ParentFK.ToString(), true);
            string valueRead = Utils.valNull(entryRead.ParentFK.ToString(), true);
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xParentFK + Constants.Equal + value;
            }

            value = Utils.valNull(entry.CategoryName);
            valueRead = Utils.valNull(entryRead.CategoryName);
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xCategoryName + Constants.Equal + value;
            }

            value = Utils.valNull(entry.IsHidden.ToString(CultureInfo.InvariantCulture), true);
            valueRead = Utils.valNull(entryRead.IsHidden.ToString(CultureInfo.InvariantCulture), true);
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xIsHidden + Constants.Equal + value;
            }

            value = Utils.valNull(entry.IsDashboard.ToString(CultureInfo.InvariantCulture), true);
            valueRead = Utils.valNull(entryRead.IsDashboard.ToString(CultureInfo.InvariantCulture), true);
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xIsDashboard + Constants.Equal + value;
            }

            // CreatedBy and CreatedOn are never compared here, so an edit can't change them.
            value = Utils.valNull(entry.UpdatedBy.ToString(), true);
            valueRead = Utils.valNull(entryRead.UpdatedBy.ToString(), true);
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xUpdatedBy + Constants.Equal + value;
            }

            value = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            valueRead = Utils.valNull(Utils.ToDateString(entryRead.UpdatedOn));
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xUpdatedOn + Constants.Equal + value;
            }

            value = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueRead = Utils.valNull(entryRead.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != valueRead)
            {
                crupdColValue = crupdColValue + ", " + Constants.CommonColumn.xIsDeleted + Constants.Equal + value;
            }

            // When no column differs, no statement is sent and null is returned, not an empty
            // list. Callers must check for null.
            if (crupdColValue == "")
            {
                return null;
            }

            // crupdColValue is never empty at this point, so Substring(2) is valid.
            Task<SqlDataReader> getItemResult = Utils.K("Category",
                crupdColValue.Substring(2)
                , sysQueryValues.Substring(5).Replace(Constants.Comma, Constants.CommaSpace)
                );

            #endregion

            SqlDataReader dr = await getItemResult;

            return DTO.Category(dr);
        }

        public static async Task<int> Delete(Category entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
            #region sql

            string crupdColValue = "", value = "";

            Category entryRead = null;
            // Runs the same existence, row-version and permission checks as Edit, and throws
            // before the delete if any of them fails.
            entryRead = await Category(entry);
            value = entry.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(value))
            {
                value = Constants.NULL;
            }

            // Builds " AND EntryID=<id>", and Substring(5) cuts it down to the bare predicate
            // passed to Utils.M. The int awaited from Utils.M is returned unchanged.
            crupdColValue = crupdColValue + " AND " + Constants.CommonColumn.xEntryID + Constants.Equal + value;

            Task<int> getItemResult = Utils.M("Category", crupdColValue.Substring(5).Replace(Constants.Comma, Constants.CommaSpace)
                );

            #endregion

            int rowCount = await getItemResult;

            return rowCount;
        }

        /// <summary>
        /// Loads the row by EntryID and returns it when the checks pass. The lookup must yield
        /// exactly one row; zero or several throw. The caller's SysRowVersion must equal the stored
        /// one, which rejects edits based on an older read.
        /// </summary>
        public static async Task<Category> Category(Category entry)
        {
            List<Category> categories = await Category(entry.EntryID);
            if (categories == null || categories.Count != 1) throw new Exception("You are trying to edit a Category that doesn't exists anymore!");
            Category categoryB4Editing = categories[0];
            if (!(categoryB4Editing.SysRowVersion == entry.SysRowVersion)) throw new Exception("You are trying to edit a stale version of the Category!");
            // The hierarchy check runs only when the entry carries an UpdatedBy and the stored row
            // has a CreatedBy. It is also skipped when the updater is the creator.
            if (
               entry.UpdatedBy.HasValue
               && categoryB4Editing.CreatedBy.HasValue
               )
            {
                if (categoryB4Editing.CreatedBy != entry.UpdatedBy.Value)
                {
                    // Any Config row whose UserFK_Int matches the updater ends the check at once,
                    // and the stored row is returned without the AccessControl lookups.
                    List<Config> configs = await DTO.Config("SELECT * FROM [Config] WHERE " + Models.Config.Props.UserFK_Int + " = '" + entry.UpdatedBy.Value.ToString() + "'");
                    if (configs != null && configs.Count > 0)
                    {
                        return categoryB4Editing;
                    }
                    else
                    {
                        // Looks for AccessControl rows joined to Role for the current session user
                        // or session ID that also belong to the creator. The rows must have an
                        // AccessLevel above Visible and IsReadable equal to the True integer. When
                        // the session values are missing, Constants.NULL is substituted.
                        List<UserData> userData = await DTO.UserData("SELECT dbo.AccessControl." + AccessControl.Props.EntryID + ", " + AccessControl.Props.SysSecurityClassFK_Int
                            + ", " + AccessControl.Props.AccessLevel
                            + ", IsReadable FROM dbo.AccessControl INNER JOIN dbo.[Role] ON dbo.AccessControl." + AccessControl.Props.RoleFK_Int + " = dbo.[Role]." + MyCode.Role.Props.EntryID
                            + " WHERE ([" + AccessControl.Props.UserFK_Int + "] = '" + Utils.GetSessionValue(Sessions.UserEntryID, Constants.NULL) + "' OR [" + AccessControl.Props.UserFK_Int + "] = " + Utils.GetSessionValue(Sessions.SessionID, Constants.NULL) + ")"
                            + " AND " + AccessControl.Props.UserFK_Int + " = " + categoryB4Editing.CreatedBy.Value.ToString()
                            + " AND AccessLevel > " + ((int)Utils.AccessLevel.Visible).ToString() + " AND IsReadable = " + ((int)Utils.BooleanIntegers.True).ToString()
                            );
                        // Only the first returned row is checked, and it must be active and not
                        // deleted. Otherwise the check ends without throwing.
                        if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                        {

                            DataTable dt = await Utils.GetDTAsync("SELECT ACL.AccessLevel "
                                + " FROM AccessControl ACL "
                                + " WHERE ACL.UserFK_Int IN (" + entry.UpdatedBy.Value.ToString()
                                + ", " + categoryB4Editing.CreatedBy.Value.ToString()
                                + ")"
                            , false, "", "");
                            // Reads AccessLevel for both the updater and the creator and looks
                            // only at the first row returned. No rows, or a first value equal to
                            // Constants.Int._0, throws the "higher in hierarchy" exception.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Constants.Int._0)
                            {
                                throw new Exception("Stale path: Objects have been modified by someone higher in hierarchy!");
                            }
                        }
                    }
                }
            }
            return categoryB4Editing;
        }

    }
}
