/*
 * Loads StaffLoanRequestAttachmentType rows in several ways and, through Post, guards saves of an
 * existing row. Post reads the stored row by EntryID and requires exactly one match with an equal
 * SysRowVersion. When the updater differs from the creator, it also checks config rows, the
 * creator's user data and the two users' names before it returns the stored copy. Update and
 * Delete in the same partial class call Post first. Each query overload builds SQL text for
 * Utils.V and maps the result with DTO.StaffLoanRequestAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than the caller's item. Update uses it as the old values
        /// for its change comparison.
        /// </summary>
        public static async Task<StaffLoanRequestAttachmentType> Post(StaffLoanRequestAttachmentType item)
        {
            List<StaffLoanRequestAttachmentType> rows;
            StaffLoanRequestAttachmentType current;
            rows = await StaffLoanRequestAttachmentType(item.EntryID);
            // Zero rows and duplicate rows for the EntryID both stop the save.
            if (rows == null || rows.Count != 1) throw new Exception("Error retrieveing row versions in save transaction!");
            current = rows[0];
            // Optimistic concurrency: any write since the caller's read changes SysRowVersion, and
            // the caller must reload.
            if (current.SysRowVersion != item.SysRowVersion)
                throw new Exception(
                    "Row in database had been changed since the last read - you must re-fetch the informarion from database!");
            // The owner checks run only when both IDs are present and differ. A save by the
            // creator, or with either ID null, goes straight to the return.
            if (item.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config;
                // The union yields a row when the updater's user row or any company row has
                // AllowCreatorToUpdate = 1. Any such row ends the checks and returns the stored
                // copy.
                config = await DTO.Config("select AllowCreatorToUpdate AS xConfigVal from tblUsers where EntryID = " +
                                     item.UpdatedBy.Value + " and AllowCreatorToUpdate = 1" +
                                     " union select AllowCreatorToUpdate AS xConfigVal from tblCompany where AllowCreatorToUpdate = 1");
                if (config != null && config.Count > 0) return current;
                List<UserData> users;
                // The stored procedure gets the session user, the session ID, the creator and two
                // literal 1s, joined unquoted. "empty" is passed as the second argument of each
                // session lookup.
                users = await DTO.UserData("EXEC spRetrieveCmsUserData " + Utils.GetSessionValue(Sessions.UserEntryID, "empty") +
                                           ", " + Utils.GetSessionValue(Sessions.SessionID, "empty") + ", " +
                                           current.CreatedBy.Value + ", " + 1 + ", " + 1);
                // Only the first returned user is examined. If that user is missing, inactive or
                // deleted, no name check runs and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt;
                    // The rows are ordered by EntryID, so row 0 is the name of whichever of the
                    // two users has the lower ID.
                    dt = await Utils.GetDTAsync(@"select FirstName+' '+LastName AS _VAL from tblUsers where EntryID = " +
                                                item.UpdatedBy.Value +
                                                " OR EntryID = " + current.CreatedBy.Value + " ORDER BY EntryID", false, "", "");
                    // The save is refused only when no name row comes back or the first name is
                    // empty text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                    {
                        throw new Exception(
                            "Changes can only be saved by record's owner!  Please duplicate this record first and save changes with your own user!");
                    }

                    dt = null;
                }

                config = null;
                users = null;
            }

            return current;
        }
        /// <summary>
        /// Returns all Staff Loan Request Attachment Type
        /// </summary>
        /// <returns></returns>
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType()
        {
            // Always requests page 1 with 25 rows and empty search text.
            return
                DTO.StaffLoanRequestAttachmentType(await Utils.V(
                    ErpWeb.Services.Models.StaffLoanRequestAttachmentType.ALL("", 1,
                        25)));
        }
        /// <summary>
        /// Returns Staff Loan Request Attachment Type based on provided EntryID
        /// </summary>
        ///<param name="EntryID"> Staff Loan Request Attachment Type ID</param>
        /// <returns></returns>
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(int EntryID)
        {
            // Reads the table CmsStaffLoanRequestAttachmentTypes by EntryID. Post depends on this
            // result holding exactly one row.
            return
                DTO.StaffLoanRequestAttachmentType(
                    await Utils.V("select * from CmsStaffLoanRequestAttachmentTypes WHERE EntryID = " +
                                  EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Returns StaffLoanRequestAttachmentType based on the provided display name
        /// </summary>
        /// <param name="displayName"></param>
        /// <returns>Returns the records</returns>
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(string displayName)
        {
            // "empty" in any letter case skips the length cap. Any other text longer than 150
            // characters throws, and a null name throws at ToLower.
            if (displayName.ToLower() != "empty" && displayName.Length > 150)
            {
                throw new Exception(
                    "Display name is long, search query maximum alphnumeric characters length should be 150 for better searching of the records");
            }
            // The name is the stored procedure's only argument and is formatted by
            // SingleQuotesExceptNull.
            return
                DTO.StaffLoanRequestAttachmentType(
                    await Utils.V("EXEC dbo.spCmsListStaffLoanRequestAttachmentType " +
                                  Utils.SingleQuotesExceptNull(displayName)));
        }
        /// <summary>
        /// Returns StaffLoanRequestAttachmentType based on the provided page details and search keyword
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="pageIndex">Current Page</param>
        /// <param name="pageSize">Page size / no of Rows</param>
        /// <returns>Returns the records</returns>
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(string displayName, int pageIndex,
            int pageSize)
        {
            return
                DTO.StaffLoanRequestAttachmentType(
                    await Utils.V(ErpWeb.Services.Models.StaffLoanRequestAttachmentType.ALL(displayName, pageIndex, pageSize)));
        }
        /// <summary>
        /// Returns StaffLoanRequestAttachmentType based on the provided page details, search keyword and criteria
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="pageIndex">Current Page</param>
        /// <param name="pageSize">Page size / no of Rows</param>
        /// <returns>Returns the records</returns>
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(string displayName, int pageIndex,
            int pageSize, string criteria)
        {
            // criteria is appended after the ALL text with no separator, so it must start with its
            // own keyword.
            if (!IsFilterCondition(criteria)) throw new Exception("Invalid filter");
            return
                DTO.StaffLoanRequestAttachmentType(
                    await Utils.V(ErpWeb.Services.Models.StaffLoanRequestAttachmentType.ALL(displayName, pageIndex, pageSize) +
                                  criteria));
        }
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(string displayName, string fieldName,
            int fieldValue, int pageIndex, int pageSize)
        {
            // fieldName goes in as a bare identifier, so IsColumnName must accept it first. For
            // "IsRequired" and 1, " AND IsRequired = 1" is appended.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return
                DTO.StaffLoanRequestAttachmentType(
                    await Utils.V(ErpWeb.Services.Models.StaffLoanRequestAttachmentType.ALL(displayName, pageIndex, pageSize) +
                                  " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
