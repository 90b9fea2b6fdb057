/*
 * Creates, reads, edits and deletes BankAccountBalanceAttachmentType rows by building SQL text
 * column by column and handing it to MyCode.Utils helpers. DTO.BankAccountBalanceAttachmentType
 * turns each result into a list. Edit and Delete first call the private lookup overload, which
 * reloads the row by EntryID and enforces the row version and the cross-user update rules. Create
 * runs only BusinessLogic.ValidateBeforePost. Each builder puts a separator before every fragment
 * and strips the leading one with Substring before the helper call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Create, Read, Update, Delete
        /// </summary>
        /// <summary>
        /// Create records
        /// </summary>
        /// <param name="record">BankAccountBalanceAttachmentType</param>
        /// <returns>List<BankAccountBalanceAttachmentType></returns>
        /// 
        public static async Task<List<BankAccountBalanceAttachmentType>> Create(BankAccountBalanceAttachmentType record)
        {
            // Create runs only business validation; it makes no row-version or ownership check,
            // since no stored row exists yet.
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Create);

            // Four strings grow in parallel: fields holds column names, values the matching
            // values, fieldName the same pairs as assignments, and condition the name match only.
            string fields = "", values = "", fieldName = "", newValue = "", condition = "";

            newValue = MyCode.Utils.valNull(record.BankAccountBalanceAttachmentTypeName);
            // The type name is the only column placed in the condition text passed to I.
            condition += " AND [BankAccountBalanceAttachmentTypeName]=" + newValue;
            fields += ", [BankAccountBalanceAttachmentTypeName]";
            values += ", " + newValue;
            fieldName += ", [BankAccountBalanceAttachmentTypeName]=" + newValue;

            // valNull gets true for numeric and bit columns and no flag for text and dates, the
            // same split Edit uses.
            newValue = MyCode.Utils.valNull(record.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fields += ", [IsRequired]";
            values += ", " + newValue;
            fieldName += ", [IsRequired]=" + newValue;

            newValue = MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
            fields += ", [CreatedBy]";
            values += ", " + newValue;
            fieldName += ", [CreatedBy]=" + newValue;

            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.CreatedOn));
            fields += ", [CreatedOn]";
            values += ", " + newValue;
            fieldName += ", [CreatedOn]=" + newValue;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the record, so a new row always gets NULL,
            // NULL and 0.
            newValue = "NULL";
            fields += ", [UpdatedBy]";
            values += ", " + newValue;
            fieldName += ", [UpdatedBy]=" + newValue;

            newValue = "NULL";
            fields += ", [UpdatedOn]";
            values += ", " + newValue;
            fieldName += ", [UpdatedOn]=" + newValue;

            newValue = "0";
            fields += ", [IsDeleted]";
            values += ", " + newValue;
            fieldName += ", [IsDeleted]=" + newValue;

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " AND " from the condition. For example, ", [A], [B]" becomes "[A], [B]" and
            // " AND [X]=1" becomes "[X]=1". The Replace then turns any " []" into "
            // [SysRowVersion]".
            var reader = await MyCode.Utils.I("BankAccountBalanceAttachmentType", fields.Substring(2), values.Substring(2), fieldName.Substring(2), condition.Substring(5).Replace(" []", " [SysRowVersion]"));
            return DTO.BankAccountBalanceAttachmentType(reader);
        }
        /// <summary>
        /// Edit records
        /// </summary>
        /// <param name="record">BankAccountBalanceAttachmentType</param>
        /// <returns>List<BankAccountBalanceAttachmentType></returns>
        /// 
        public static async Task<List<BankAccountBalanceAttachmentType>> Edit(BankAccountBalanceAttachmentType record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Edit);

            string fields = "", condition = "", fieldValue = "", oldFieldValue = "";
            // oldRecord comes from the private lookup, which throws when the row is missing, was
            // changed by another user, or may not be edited by this updater.
            BankAccountBalanceAttachmentType oldRecord = await CRUD.BankAccountBalanceAttachmentType(record);

            //==== EntryID, System
            fieldValue = MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // EntryID builds only the key condition; its leading ", " is stripped before the call
            // to K.
            condition += ", [EntryID]=" + fieldValue;


            fieldValue = MyCode.Utils.valNull(record.BankAccountBalanceAttachmentTypeName);


            oldFieldValue = MyCode.Utils.valNull(oldRecord.BankAccountBalanceAttachmentTypeName);

            // A column is added only when its formatted incoming value differs from the stored
            // one, so saving an unchanged name adds nothing.
            if (fieldValue != oldFieldValue) fields += ", [BankAccountBalanceAttachmentTypeName]=" + fieldValue;

            //==== IsRequired, System
            fieldValue = MyCode.Utils.valNull(record.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldFieldValue = MyCode.Utils.valNull(oldRecord.IsRequired.ToString(CultureInfo.InvariantCulture), true);

            if (fieldValue != oldFieldValue) fields += ", [IsRequired]=" + fieldValue;

            // CreatedBy and CreatedOn are never compared, so Edit cannot change who created the
            // row.
            fieldValue = MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            oldFieldValue = MyCode.Utils.valNull(oldRecord.UpdatedBy.ToString(), true);

            if (fieldValue != oldFieldValue) fields += ", [UpdatedBy]=" + fieldValue;

            fieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.UpdatedOn));
            oldFieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldRecord.UpdatedOn));

            if (fieldValue != oldFieldValue) fields += ", [UpdatedOn]=" + fieldValue;

            fieldValue = MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldFieldValue = MyCode.Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (fieldValue != oldFieldValue) fields += ", [IsDeleted]=" + fieldValue;
            // With no changed column, K is not called and null is returned rather than an empty
            // list.
            if (fields == "") return null;
            var reader = await MyCode.Utils.K("BankAccountBalanceAttachmentType", fields.Substring(2), condition.Substring(2).Replace(" []", " [SysRowVersion]"));
            return DTO.BankAccountBalanceAttachmentType(reader);
        }
        /// <summary>
        /// Delete records
        /// </summary>
        /// <param name="record">BankAccountBalanceAttachmentType</param>
        /// <returns>int</returns>
        /// 
        public async static Task<int> Delete(BankAccountBalanceAttachmentType record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Delete);

            // The lookup's checks gate the delete: a missing row, a stale SysRowVersion or a
            // refused cross-user check throws before M runs.
            BankAccountBalanceAttachmentType oldRecord = await CRUD.BankAccountBalanceAttachmentType(record);

            string fieldValue = "", fields = "";

            //==== EntryID, System
            fieldValue = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fieldValue)) fieldValue = "NULL";

            fields += ", [EntryID]=" + fieldValue;

            // Only EntryID forms the condition, and M's int result is returned as is.
            return await MyCode.Utils.M("BankAccountBalanceAttachmentType", fields.Substring(2).Replace(" []", " [SysRowVersion]"));
        }

        /// <summary>
        /// Get the stored record and check its row version and the permission to update it
        /// </summary>
        /// <param name="record">BankAccountBalanceAttachmentType</param>
        /// <returns>BankAccountBalanceAttachmentType</returns>
        /// 
        private static async Task<BankAccountBalanceAttachmentType> BankAccountBalanceAttachmentType(BankAccountBalanceAttachmentType record)
        {
            // Edit and Delete call this. It uses the EntryID overload, whose TOP (1) query returns
            // at most one row.
            List<BankAccountBalanceAttachmentType> records = await BankAccountBalanceAttachmentType(record.EntryID);

            // Zero rows and a null result both throw, so callers never receive null from this
            // method.
            if (records == null || records.Count != 1) throw new Exception("The record was not found.");

            BankAccountBalanceAttachmentType result = records[0];

            // The SysRowVersion sent with the record must equal the stored one.
            if (result.SysRowVersion != record.SysRowVersion) throw new Exception("The record was changed by another user.");

            // The cross-user rules apply only when both IDs are present and differ; otherwise the
            // stored row is returned directly.
            if (record.UpdatedBy.HasValue && result.CreatedBy.HasValue && result.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // An undeleted AllowUpdateAllRecords config row created by the updating user lets
                // the update through without further checks.
                List<Config> listCompanies = await DTO.Config("SELECT TOP (1) [ConfigValue] FROM [Config] WHERE ([Config].[IsDeleted] = CONVERT(BIT, 0)) AND ([Config].[ConfigKey] = 'AllowUpdateAllRecords') AND ([Config].[CreatedBy] = " + record.UpdatedBy.Value.ToString() + ")");

                if (listCompanies != null && listCompanies.Count > 0) return result;

                //==== Check If Current User Have Permissions TO Update ALL Records
                {
                    // Matches the session's user in UserData, requiring the row's CreatedBy to be
                    // the record's creator and the user to be active and not deleted. Missing
                    // session values become NULL.
                    List<UserData> users = await DTO.UserData("SELECT TOP (1) [UserData].[CreatedBy], [UserData].[CreatedOn], [UserData].[EntryID], [UserData].[IsActive], [UserData].[IsDeleted], [UserData].[IsSystem], [UserData].[SysRowVersion], [UserData].[UpdatedBy], [UserData].[UpdatedOn], [UserData].[UserID], [UserData].[UserName], [UserData].[UserSessionID], [UserData].[AssignedTo] FROM [UserData] WHERE [UserData].[EntryID] = "
                                                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND [UserSessionID] = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND [UserData].[CreatedBy] IN (" + result.CreatedBy.Value + ")"
                                                + " AND [UserData].[IsActive] = " + 1 + " AND [UserData].[IsDeleted] = " + 0);

                    // If no such user is found, the role check is skipped and the stored row is
                    // returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT COUNT(EntryID) FROM [UserRole] WHERE IsDeleted = 0 AND IsActive = 1 AND UserEntryID IN (" + record.UpdatedBy.Value + ", " + result.CreatedBy.Value + ")", false, "", "");

                        // The count covers active, undeleted UserRole rows for either the updater
                        // or the creator. No rows, or a count of 0, refuses the update.
                        if (dt == null || dt.Rows.Count <= 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to update records created by other users.");

                        dt = null;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Get all BankAccountBalanceAttachmentTypes
        /// </summary>
        /// <returns>List<BankAccountBalanceAttachmentType></returns>
        /// 
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType()
        {
            // Lists with an empty filter and Utils' default page number and size.
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.BankAccountBalanceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BankAccountBalanceAttachmentType(reader);
        }
        /// <param name="id">int</param>
        /// <summary>
        /// Get BankAccountBalanceAttachmentType by EntryID
        /// </summary>
        /// <returns>List<BankAccountBalanceAttachmentType></returns>
        /// 
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType(int id)
        {
            // TOP (1) caps the result, so the list holds zero or one record.
            var reader = await MyCode.Utils.V("SELECT TOP (1) * FROM [BankAccountBalanceAttachmentType] WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.BankAccountBalanceAttachmentType(reader);
        }
        /// <param name="name">string</param>
        /// <summary>
        /// Get BankAccountBalanceAttachmentType By BankAccountBalanceAttachmentTypeName
        /// </summary>
        /// <returns>List<BankAccountBalanceAttachmentType></returns>
        /// 
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType(string BankAccountBalanceAttachmentTypeName)
        {
            // The text "null", in any letter case, selects rows whose name IS NULL and skips the
            // length check. Any other value longer than 150 characters throws before a query is
            // sent: 151 characters fails and 150 passes.
            if (BankAccountBalanceAttachmentTypeName.ToLower() != "null")
            {
                if (BankAccountBalanceAttachmentTypeName.Length > 150)
                    throw new Exception("The text exceeds the character limit.");
            }
            // A non-null name is wrapped by SingleQuotesExceptNull and appended after " = ".
            var reader = await MyCode.Utils.V("SELECT TOP (1) * FROM [BankAccountBalanceAttachmentType] WHERE BankAccountBalanceAttachmentTypeName" + (BankAccountBalanceAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(BankAccountBalanceAttachmentTypeName)));
            return DTO.BankAccountBalanceAttachmentType(reader);
        }
        /// <param name="pageNumber">int</param>
        /// <param name="pageSize">int</param>
        /// <param name="filter">string</param>
        /// <summary>
        /// Get paged BankAccountBalanceAttachmentTypes
        /// </summary>
        /// <returns>List<BankAccountBalanceAttachmentType></returns>
        /// 
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType(string filter, int pageNumber, int pageSize)
        {
            // Filter and paging go straight to ALL in the order filter, page number, page size.
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.BankAccountBalanceAttachmentType.ALL(filter, pageNumber, pageSize));
            return DTO.BankAccountBalanceAttachmentType(reader);
        }
    }
}
