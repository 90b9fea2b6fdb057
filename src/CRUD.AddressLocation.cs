/*
 * Deletes AddressLocation rows and inserts AddressLocationAttachment rows, with several read
 * overloads for AddressLocation. Deletion validates first, then calls UpdateAddressLocationAsync
 * as a guard. That call reloads the row, enforces the SysRowVersion match and the
 * creator-permission chain, and throws on failure before a DELETE by EntryID is executed. The
 * readers differ in how their SQL is formed: a direct SELECT by id, the AddressLocation.ALL text
 * with optional appended filters, or a stored-procedure call whose string arguments are checked
 * first. The attachment insert builds column, value, assignment and key strings side by side and
 * hands them to I.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /* AddressLocations */



        public static async Task<int> DeleteAddressLocationAsync(AddressLocation E)
        {
            // Validation with the Delete action runs before the row is read, so a rejected object
            // stops the delete at once.
            await BusinessLogic.ValidateBeforePost(E, MyCode.Utils.CrudAction.Delete);

            string strSQL = "", PostAudit = "";

            // Called for its checks: a missing row, a stale SysRowVersion or a refused permission
            // throws here, so the DELETE below is never built.
            AddressLocation AES = await UpdateAddressLocationAsync(E);
            PostAudit = E.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(PostAudit))
                PostAudit = "PostAudit";

            // For EntryID 42 this builds "DELETE FROM AddressLocation WHERE EntryID = 42", and the
            // Replace on the next line turns it into "DELETE FROM [dbo].AddressLocation WHERE
            // EntryID = 42".
            strSQL = strSQL + "DELETE FROM AddressLocation WHERE EntryID = " + PostAudit;

            return await MyCode.Utils.GetExecAsync(strSQL.Replace("DELETE FROM", "DELETE FROM [dbo]."));

        }


        /// <summary>
        /// Writes nothing: it loads the stored row by EntryID and returns it once the concurrency
        /// and ownership checks pass, and both the delete and any edit path can use it as a guard.
        /// </summary>
        public static async Task<AddressLocation> UpdateAddressLocationAsync(AddressLocation E)
        {
            List<AddressLocation> AES = await AddressLocation(E.EntryID);
            // Zero rows, several rows or a null list all throw; only a single match goes on.
            if (AES == null || !(AES.Count == 1))
                throw new Exception("Record does not exist, or SQL returns multiple matches. ");

            AddressLocation OldRecord = AES[0];
            //since the old record has been found, check that the old version id== the new version:  
            //why: optimistic concurrency issue. Good for performance, but beware.(if the mess it may end up throwing alot of (u;seless) exceptions  
            if (OldRecord.SysRowVersion != E.SysRowVersion)
                throw new Exception("This record is outdated, someone has modified it since you last acccessed thisrecord and before doing this update.");



            //Check if the user has the rights to modify THIS record, and if not block him / throw exception.
            if (E.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != E.UpdatedBy.Value)
            {
                // A Config row marking the editor with IncludeDataOwnership set to SeeOwn ends the
                // checks and returns the stored row.
                List<Config> Configs = await DTO.Config("EntryID = '" + E.UpdatedBy.Value.ToString() + "' and KeyWord = 'IncludeDataOwnership' and VarCharValue = 'SeeOwn'");
                if (Configs != null && Configs.Count > 0)
                    return OldRecord;

                // Both EntryID conditions must hold, so a row comes back only when the session's
                // user is also the record's creator and is online, active and not deleted.
                List<UserData> UserDatas = await DTO.UserData("SELECT[Role].[Name] URole, [Group].[Name] UGroup, UserData.* FROM            " +
                " [UserData] INNER JOIN[UserProfile] ON[UserData].[EntryID] = [UserProfile].[UserDataFK]              " +
                " INNER JOIN[Role] ON[UserProfile].[RoleFK] =[Role].[EntryID]              " +
                " INNER JOIN[Group] ON[Role].[GroupFK] = [Group].[EntryID]               " +
                " WHERE(UserData.EntryID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                "') AND (UserData.SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                "') AND(UserData.IsDeleted = 0) and UserData.EntryID = '" + OldRecord.CreatedBy.Value.ToString() +
                "' AND(UserData.IsOnline = " + 1.ToString() + ") AND(UserData.IsActive = " + 1.ToString() + ")");

                // Only in that case is dbo.GetRecordPermission consulted; otherwise the stored row
                // is returned without a permission check.
                if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                {
                    DataTable Permissions = await MyCode.Utils.GetDTAsync("SELECT Dbo.GetRecordPermission(" + E.UpdatedBy.Value.ToString() + ", "
                        + OldRecord.CreatedBy.Value.ToString() + ")", false, "", "");

                    // A null table, no rows or a first cell of "0" means permission is refused.
                    if (Permissions == null || Permissions.Rows.Count == 0 || Permissions.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to add related records to thisrecord type");
                }
            }

            return OldRecord;
        }

        public static async Task<List<AddressLocation>> AddressLocation(int AddressLocationID)
        {
            // Reads the table directly instead of through AddressLocation.ALL, so no paging
            // applies; UpdateAddressLocationAsync relies on this to fetch one row per id.
            SqlDataReader DR = await MyCode.Utils.V("SELECT *  FROM AddressLocation  Where AddressLocation.EntryID = " +
                AddressLocationID.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocation(DR);
        }

        public static async Task<List<AddressLocation>> AddressLocations()
        {
            // An empty filter with the default page number and size returns one page of rows.
            SqlDataReader DR = await MyCode.Utils.V(Models.AddressLocation.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.AddressLocation(DR);
        }


        /// <summary>
        /// Each argument is either the literal "null", in any case, or checked: EntryID, PageNumber
        /// and RecordsPerPage must parse as integers, and FreeText must be at most 150 characters.
        /// </summary>
        public static async Task<List<AddressLocation>> AddressLocations(string EntryID, string FreeText, string PageNumber, string RecordsPerPage)
        {
            int Number;
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out Number))
                throw new Exception("EntryID must be a whole number.");
            if (FreeText.ToLower() != "null" && FreeText.Length > 150)
                throw new Exception("The search text must not be longer than 150 characters.");
            if (PageNumber.ToLower() != "null" && !int.TryParse(PageNumber, out Number))
                throw new Exception("PageNumber must be a whole number.");
            if (RecordsPerPage.ToLower() != "null" && !int.TryParse(RecordsPerPage, out Number))
                throw new Exception("RecordsPerPage must be a whole number.");

            // The checked strings are spliced into an EXEC of dbo.AddressLocationSearch, so a
            // "null" argument reaches the procedure as SQL NULL. For example, ("5", "null", "1",
            // "20") gives @EntryID = 5, @PageNumber = 1, @RecordsPerPage = 20; FreeText passes
            // through SingleQuotesExceptNull.
            SqlDataReader DR = await MyCode.Utils.V("EXEC dbo.AddressLocationSearch @EntryID = " + EntryID +
                ", @FreeText = " + MyCode.Utils.SingleQuotesExceptNull(FreeText) +
                ", @PageNumber = " + PageNumber +
                ", @RecordsPerPage = " + RecordsPerPage + ";");
            return DTO.AddressLocation(DR);
        }


        public static async Task<List<AddressLocation>> AddressLocations(string FreeText, int PageNumber, int RecordsPerPage)
        {
            // Free text, page and size go straight to AddressLocation.ALL.
            SqlDataReader DR = await MyCode.Utils.V(Models.AddressLocation.ALL(FreeText, PageNumber, RecordsPerPage));
            return DTO.AddressLocation(DR);
        }


        public static async Task<List<AddressLocation>> AddressLocations(string FreeText, string FilterColumn, int FilterValue, int PageNumber, int RecordsPerPage)
        {
            // FilterColumn must pass IsColumnName. The appended " AND col = n" extends the
            // condition that the ALL text ends with; FilterValue 7 on column X adds " AND X = 7".
            if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
            SqlDataReader DR = await MyCode.Utils.V(Models.AddressLocation.ALL(FreeText, PageNumber, RecordsPerPage) +
                " AND " + FilterColumn + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocation(DR);
        }


        public static async Task<List<AddressLocation>> AddressLocations(string FreeText, int PageNumber, int RecordsPerPage, string ExtraSQL)
        {
            // ExtraSQL must pass IsFilterCondition, because it is appended word for word after the
            // ALL text.
            if (!IsFilterCondition(ExtraSQL)) throw new Exception("Invalid filter");
            SqlDataReader DR = await MyCode.Utils.V(Models.AddressLocation.ALL(FreeText, PageNumber, RecordsPerPage) + ExtraSQL);
            return DTO.AddressLocation(DR);
        }

        /// <summary>
        /// Validation with the Create action runs first. Each field then adds a piece with a
        /// leading ", " or " AND " to the column, value, assignment and key strings, and those
        /// prefixes are stripped before the call to I.
        /// </summary>
        public static async Task<List<AddressLocationAttachment>> InsertAddressLocationAttachmentAsync(AddressLocationAttachment NewRecord)
        {
            await BusinessLogic.ValidateBeforePost(NewRecord, MyCode.Utils.CrudAction.Create);

            string ColumnNames, KeyClause, strVal, ColumnValues, ColumnNamesAndValues;
            ColumnNames = ""; KeyClause = ""; strVal = ""; ColumnValues = ""; ColumnNamesAndValues = "";

            #region DT_PrimaryKey
            strVal = MyCode.Utils.valNull(NewRecord.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            KeyClause = KeyClause + " AND AddressLocationFK = " + strVal;
            ColumnNamesAndValues = ColumnNamesAndValues + ", AddressLocationFK = " + strVal;
            ColumnNames = ColumnNames + ", AddressLocationFK";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion DT_PrimaryKey

            #region Filename
            strVal = MyCode.Utils.valNull(NewRecord.Filename);
            KeyClause = KeyClause + " AND Filename = " + strVal;
            ColumnNamesAndValues = ColumnNamesAndValues + ", Filename = " + strVal;
            ColumnNames = ColumnNames + ", Filename";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion Filename

            #region FileSize
            strVal = MyCode.Utils.valNull(NewRecord.FileSize.ToString(), true);
            ColumnNamesAndValues = ColumnNamesAndValues + ", FileSize = " + strVal;
            ColumnNames = ColumnNames + ", FileSize";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion FileSize

            #region MimeType
            strVal = MyCode.Utils.valNull(NewRecord.MimeType);
            ColumnNamesAndValues = ColumnNamesAndValues + ", MimeType = " + strVal;
            ColumnNames = ColumnNames + ", MimeType";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion MimeType

            #region Notes
            strVal = MyCode.Utils.valNull(NewRecord.Notes);
            ColumnNamesAndValues = ColumnNamesAndValues + ", Notes = " + strVal;
            ColumnNames = ColumnNames + ", Notes";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion Notes

            #region AttachmentType
            strVal = MyCode.Utils.valNull(NewRecord.AttachmentType.ToString(), true);
            ColumnNamesAndValues = ColumnNamesAndValues + ", AttachmentType = " + strVal;
            ColumnNames = ColumnNames + ", AttachmentType";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion AttachmentType

            #region SPECIAL_AUDIT_FIELDS
            // CreatedBy and CreatedOn come from the record, while the next blocks force UpdatedBy
            // and UpdatedOn to null and IsDeleted to 0.
            strVal = MyCode.Utils.valNull(NewRecord.CreatedBy.ToString(), true);
            ColumnNamesAndValues = ColumnNamesAndValues + ", CreatedBy = " + strVal;
            ColumnNames = ColumnNames + ", CreatedBy";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion SPECIAL_AUDIT_FIELDS

            #region SPECIAL_AUDIT_FIELDS
            strVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(NewRecord.CreatedOn));
            ColumnNamesAndValues = ColumnNamesAndValues + ", CreatedOn = " + strVal;
            ColumnNames = ColumnNames + ", CreatedOn";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion SPECIAL_AUDIT_FIELDS

            #region SPECIAL_AUDIT_FIELDS
            strVal = "null";
            ColumnNamesAndValues = ColumnNamesAndValues + ", UpdatedBy = " + strVal;
            ColumnNames = ColumnNames + ", UpdatedBy";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion SPECIAL_AUDIT_FIELDS

            #region SPECIAL_AUDIT_FIELDS
            strVal = "null";
            ColumnNamesAndValues = ColumnNamesAndValues + ", UpdatedOn = " + strVal;
            ColumnNames = ColumnNames + ", UpdatedOn";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion SPECIAL_AUDIT_FIELDS

            #region SPECIAL_AUDIT_FIELDS
            strVal = "" + 0;
            ColumnNamesAndValues = ColumnNamesAndValues + ", IsDeleted = " + strVal;
            ColumnNames = ColumnNames + ", IsDeleted";
            ColumnValues = ColumnValues + ", " + strVal;
            #endregion SPECIAL_AUDIT_FIELDS

            // Substring(5) removes the leading " AND " from the key clause. The "DELETE FROM"
            // Replace finds no such text in that clause, so the key passes as built.
            SqlDataReader DR = await MyCode.Utils.I("AddressLocationAttachment", ColumnNames.Substring(2), ColumnValues.Substring(2),
                ColumnNamesAndValues.Substring(2), KeyClause.Substring(5).Replace("DELETE FROM", "DELETE FROM [dbo]."));
            return DTO.AddressLocationAttachment(DR);
        }
        /* AddressLocations */
    }
}
