/*
 * Reads attachment-type rows in several ways, checks whether an attachment-type edit is allowed,
 * sends an EntryID condition to Utils.M, and creates customer industry classification rows. The
 * reads pass query text to Utils.V and convert the SqlDataReader through
 * DTO.DirectLoanRequestAttachmentType. UpdateDirectLoanRequestAttachmentType is the shared gate:
 * it returns the stored row only after the existence, SysRowVersion and ownership checks pass, and
 * other write paths call it before building SQL. Write paths first await
 * BusinessLogic.ValidateBeforePost.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> CreateDirectLoanRequestAttachmentType(DirectLoanRequestAttachmentType DirectLoanRequestAttachmentTypeToCreate)
        {
            // Validates with CrudAction.Delete, then runs the existence, version and ownership
            // checks. It passes Utils.M the condition "EntryID = n" and returns the int that
            // Utils.M gives back.
            await BusinessLogic.ValidateBeforePost(DirectLoanRequestAttachmentTypeToCreate, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string
                sSQLColumns = "",
                sFilter = "";

            // Only the checks matter here. The returned row is not used to build the condition.
            DirectLoanRequestAttachmentType DirectLoanRequestAttachmentType = await CRUD.UpdateDirectLoanRequestAttachmentType(DirectLoanRequestAttachmentTypeToCreate);

            sFilter = DirectLoanRequestAttachmentTypeToCreate.EntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(sFilter))
                sFilter = "1853";

            sSQLColumns = sSQLColumns + "EntryID = " + sFilter;

            // Substring(0) keeps the whole string.
            return await Utils.M("DirectLoanRequestAttachmentType", sSQLColumns.Substring(0).Replace(", ()", ")"));
        }

        public static async Task<DirectLoanRequestAttachmentType> UpdateDirectLoanRequestAttachmentType(
            DirectLoanRequestAttachmentType DirectLoanRequestAttachmentTypeToUpdate)
        {
            // Reloads the row by EntryID. The caller's copy is checked against this stored copy,
            // and the stored copy is what is returned.
            List<DirectLoanRequestAttachmentType> maDirectLoanRequestAttachmentTypes = await CRUD.DirectLoanRequestAttachmentType(DirectLoanRequestAttachmentTypeToUpdate.EntryID);
            // Zero rows and more than one row both throw the same "not found" message, so exactly
            // one match is required.
            if (maDirectLoanRequestAttachmentTypes == null || maDirectLoanRequestAttachmentTypes.Count <= 0 || maDirectLoanRequestAttachmentTypes.Count > 1) throw new Exception("Attempt to update DirectLoanRequestAttachmentType has failed because it is not found.");

            DirectLoanRequestAttachmentType maDirectLoanRequestAttachmentType = maDirectLoanRequestAttachmentTypes[0];
            // A different SysRowVersion means the row was written after the caller read it, so the
            // caller must re-read before editing.
            if (maDirectLoanRequestAttachmentType.SysRowVersion != DirectLoanRequestAttachmentTypeToUpdate.SysRowVersion) throw new Exception("Row in DirectLoanRequestAttachmentType has changed (SysRowVersion is different) since your last retrieval was made, you must request your row again before making any changes.");
            // The ownership checks run only when UpdatedBy and CreatedBy both have values and
            // differ.
            if (DirectLoanRequestAttachmentTypeToUpdate.UpdatedBy.HasValue && maDirectLoanRequestAttachmentType.CreatedBy.HasValue && maDirectLoanRequestAttachmentType.CreatedBy.Value != DirectLoanRequestAttachmentTypeToUpdate.UpdatedBy.Value)
            {
                // A Config row with ConfigData 'canUseAllUsersRows' for the editor's id skips
                // every later check and allows the edit.
                List<Config> mConfig = await DTO.Config("SELECT * FROM [Evdevo].[Control].Config where EntryID = " + DirectLoanRequestAttachmentTypeToUpdate.UpdatedBy.Value.ToString() + " AND ConfigData = \'canUseAllUsersRows\'");
                if (mConfig == null || mConfig.Count == 0)
                {
                    List<UserData> mUserData = await DTO.UserData( //<-- If created by belongs to an inactive user, any security user can update.
                         "SELECT [Security].[User].*, [Security].[Session].EntryID AS SessionFKEntryID, [Security].[Session].UserFK FROM [Security].[User] INNER JOIN [Security].[Session] ON [Security].[User].EntryID = [Security].[Session].EntryID WHERE [Security].[Session].EntryID = " +
                         Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND [Security].[Session].GUID = \'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\' AND [Security].[User].EntryID = " + maDirectLoanRequestAttachmentType.CreatedBy.Value.ToString() + " AND [Security].[User].IsActive = " + 1.ToString() + " AND [Security].[User].IsDeleted = " + 0.ToString());
                    // Without the config row, the group check runs only when a creator row comes
                    // back from the user query and is active and not deleted.
                    if (
                    mUserData != null && 
                    mUserData.Count > 0 && 
                    mUserData[0].IsActive && 
                    !mUserData[0].IsDeleted)
                    {
                        // Looks for the creator as an active, not deleted GroupUser entry in any
                        // active, not deleted group that the editor belongs to through UserGroup.
                        // For example, with editor 12 and creator 7, the edit is refused when no
                        // such entry exists or when the first EntryID returned is 1.
                        DataTable lodttPostAuthUser = await Utils.GetDTAsync("SELECT [Security].[GroupUser].EntryID FROM [Security].[GroupUser] WHERE [Security].[GroupUser].IsActive = 1 AND [Security].[GroupUser].IsDeleted = 0 AND [Security].[GroupUser].GroupFK IN (SELECT [Security].[Group].EntryID FROM [Security].[Group] INNER JOIN [Security].[UserGroup] ON [Security].[Group].EntryID = [Security].[UserGroup].GroupFK WHERE [Security].[Group].IsActive = 1 AND [Security].[Group].IsDeleted = 0 AND [Security].[UserGroup].UserFK = " +
                            DirectLoanRequestAttachmentTypeToUpdate.UpdatedBy.Value.ToString() + ") AND [Security].[GroupUser].UserFK = " + maDirectLoanRequestAttachmentType.CreatedBy.Value.ToString(), false, "", "");
                        if (lodttPostAuthUser == null || lodttPostAuthUser.Rows.Count == 0 || lodttPostAuthUser.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Attempt to update DirectLoanRequestAttachmentType has failed because the row has been created by another user and you do not have " +
                                "permission to edit rows belonging to other users. PostAuthorizer contact your administrator.");
                        }
                        lodttPostAuthUser = null;
                    }

                    mUserData = null;
                }

                mConfig = null;
            }

            return maDirectLoanRequestAttachmentType;
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType()
        {

            // Reads with an empty field text and the default page number and page size from Utils.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.DirectLoanRequestAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType(int iDirectLoanRequestAttachmentTypeEntryID)
        {

            // The id is rendered with the invariant culture and compared to EntryID.
            SqlDataReader dataReader = await Utils.V("SELECT * FROM Loan.DirectLoanRequestAttachmentType WHERE EntryID = " + iDirectLoanRequestAttachmentTypeEntryID.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType(string sSQL)
        {
            // The text is refused when it is longer than 150 characters, unless it equals
            // "directloanrequestattachmenttype" in any letter case. A 150-character string passes
            // and a 151-character one throws. ToLower throws a NullReferenceException on null
            // input.
            if (sSQL.ToLower() != "directloanrequestattachmenttype" && sSQL.Length > 150) throw new Exception("Failed to get DirectLoanRequestAttachmentType records. sSQL has 150 or more characters.");

            // The text is passed through Utils.SingleQuotesExceptNull and placed directly after
            // WHERE.
            SqlDataReader dataReader = await Utils.V("SELECT * FROM Loan.DirectLoanRequestAttachmentType WHERE " + Utils.SingleQuotesExceptNull(sSQL));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType(string sFieldName, int iOffset, int iPageSize, string sSortExpression)
        {

            // The sort text is appended directly after the paged query, so it must pass
            // IsFilterCondition or "Invalid filter" is thrown.
            if (!IsFilterCondition(sSortExpression)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(
                ErpWeb.Services.Models.DirectLoanRequestAttachmentType.ALL(
                    sFieldName,
                    iOffset,
                    iPageSize) + sSortExpression);
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType(string sFieldName, int iOffset, int iPageSize)
        {

            // Adds nothing to the query built by ALL for the field, offset and page size.
            SqlDataReader dataReader = await Utils.V(
                ErpWeb.Services.Models.DirectLoanRequestAttachmentType.ALL(
                    sFieldName,
                    iOffset,
                    iPageSize));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> DirectLoanRequestAttachmentType(string sFieldName, string sFilter, int iSortColumn, int iOffset, int iPageSize)
        {
            // The filter must pass IsFilterCondition. It is appended after " AND ", followed by
            // ORDER BY and the integer column position. For example, iSortColumn 2 yields "... AND
            // <filter> ORDER BY 2", which sorts by the second selected column.
            if (!IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.DirectLoanRequestAttachmentType.ALL(sFieldName, iOffset, iPageSize) + " AND " + sFilter + " ORDER BY " + iSortColumn.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        /// <summary>
        /// Builds column, value, assignment and match strings for Utils.I. The match condition
        /// joins CustomerFK, IndustryClassificationFK and DateStarted with " AND ", so those three
        /// fields are what identify an existing row.
        /// </summary>
        public static async Task<List<CustomerIndustryClassification>> CreateCustomerIndustryClassification(CustomerIndustryClassification CustomerIndustryClassificationToCreate)
        {
            await BusinessLogic.ValidateBeforePost(CustomerIndustryClassificationToCreate, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string
                sSQLColumns = "",
                sSQLFilter = "",
                sSQLValues = "",
                sSQLUpdate = "",
                sTemp = "";

            // Both foreign keys are rendered with the invariant culture before valNull wraps them,
            // so the digits do not vary with the server culture.
            sTemp = CustomerIndustryClassificationToCreate.CustomerFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            sTemp = Utils.valNull(sTemp, true);
            sSQLColumns += ", CustomerFK";
            sSQLValues += ", " + sTemp;
            sSQLFilter += " AND CustomerFK = " + sTemp;
            sSQLUpdate += ", CustomerFK = " + sTemp;

            sTemp = CustomerIndustryClassificationToCreate.IndustryClassificationFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            sTemp = Utils.valNull(sTemp, true);
            sSQLColumns += ", IndustryClassificationFK";
            sSQLValues += ", " + sTemp;
            sSQLFilter += " AND IndustryClassificationFK = " + sTemp;
            sSQLUpdate += ", IndustryClassificationFK = " + sTemp;

            sTemp = Utils.valNull(Utils.ToDateString(CustomerIndustryClassificationToCreate.DateStarted));
            sSQLColumns += ", DateStarted";
            sSQLValues += ", " + sTemp;
            sSQLFilter += " AND DateStarted = " + sTemp;
            sSQLUpdate += ", DateStarted = " + sTemp;

            // DateStopped and the audit fields are written but left out of the match condition, so
            // a differing stop date alone does not make a row distinct.
            sTemp = Utils.valNull(Utils.ToDateString(CustomerIndustryClassificationToCreate.DateStopped));
            sSQLColumns += ", DateStopped";
            sSQLValues += ", " + sTemp;
            sSQLUpdate += ", DateStopped = " + sTemp;

            sTemp = Utils.valNull(CustomerIndustryClassificationToCreate.CreatedBy.ToString(), true);
            sSQLColumns += ", CreatedBy";
            sSQLValues += ", " + sTemp;
            sSQLUpdate += ", CreatedBy = " + sTemp;

            sTemp = Utils.valNull(Utils.ToDateString(CustomerIndustryClassificationToCreate.CreatedOn));
            sSQLColumns += ", CreatedOn";
            sSQLValues += ", " + sTemp;
            sSQLUpdate += ", CreatedOn = " + sTemp;

            // UpdatedBy, UpdatedOn and RowPointer are always written as NULL for a new
            // classification.
            sTemp = "NULL";
            sSQLColumns += ", UpdatedBy";
            sSQLValues += ", " + sTemp;
            sSQLUpdate += ", UpdatedBy = " + sTemp;

            sTemp = "NULL";
            sSQLColumns += ", UpdatedOn";
            sSQLValues += ", " + sTemp;
            sSQLUpdate += ", UpdatedOn = " + sTemp;

            sTemp = "NULL";
            sSQLColumns += ", RowPointer";
            sSQLValues += ", " + sTemp;
            sSQLUpdate += ", RowPointer = " + sTemp;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND CustomerFK = 3 AND IndustryClassificationFK = 9 ..." becomes
            // "CustomerFK = 3 AND IndustryClassificationFK = 9 ...".
            SqlDataReader dataReader = await Utils.I("CustomerIndustryClassification", sSQLColumns.Substring(2), sSQLValues.Substring(2), sSQLUpdate.Substring(2), sSQLFilter.Substring(5).Replace(", ()", ")"));
            return DTO.CustomerIndustryClassification(dataReader);
        }
    }
}
