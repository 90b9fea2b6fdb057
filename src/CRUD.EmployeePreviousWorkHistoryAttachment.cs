/*
 * Reads EmployeePreviousWorkHistoryAttachment rows through several overloads, guards edits through
 * EmployeePreviousWorkHistoryAttachmentR, and creates EmployeePreviousWorkHistoryAttachmentType
 * rows. Each read builds SQL text or a stored-procedure call, passes it to Utils.V and maps the
 * reader with DTO.EmployeePreviousWorkHistoryAttachment. EmployeePreviousWorkHistoryAttachmentR
 * reloads a record by EntryID and enforces its SysRowVersion. When the updater is not the creator,
 * it also runs config, user and access-function checks before returning the stored copy. The
 * create method fills parallel declaration, value, assignment and condition strings for Utils.I
 * once BusinessLogic.ValidateBeforePost passes.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment()
        {
            // Empty condition with the default page number and size from Utils.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeePreviousWorkHistoryAttachment(reader);
        }

        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(Int32 entryId)
        {
            // Reads one row by EntryID. EmployeePreviousWorkHistoryAttachmentR treats any count
            // other than one as not found.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("SELECT * FROM EmployeePreviousWorkHistoryAttachment WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePreviousWorkHistoryAttachment(reader);
        }

        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(string catId, string searchStr)
        {
            // catId must be "null" in any case or parse as an int, and searchStr must be "null" or
            // at most 250 characters; either failure throws before the call. A null argument
            // throws NullReferenceException at ToLower.
            if (catId.ToLower() != "null" && int.TryParse(catId, out int parsedCatId) == false) throw new Exception("Invalid order by clause.");
            if (searchStr.ToLower() != "null" && searchStr.Length > 250) throw new Exception("Invalid search string.");

            // catId is inserted as given, and searchStr passes through
            // Utils.SingleQuotesExceptNull, into the call to
            // spEmployeePreviousWorkHistoryAttachment.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("EXEC [spEmployeePreviousWorkHistoryAttachment] @CatID = " + catId + ", @SearchStr = " + Utils.SingleQuotesExceptNull(searchStr));
            return DTO.EmployeePreviousWorkHistoryAttachment(reader);

        }
        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(string condition, int pageNumber, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachment.ALL(condition, pageNumber, pageSize));
            return DTO.EmployeePreviousWorkHistoryAttachment(reader);
        }

        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(string condition, string columnName, int value, int pageNumber, int pageSize)
        {
            // columnName must pass IsColumnName. The filter " AND columnName = value" is appended
            // after the text ALL returns, with value formatted invariantly.
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachment.ALL(condition, pageNumber, pageSize) + " AND " + columnName + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeePreviousWorkHistoryAttachment(reader);
        }

        public async static Task<List<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachment(string condition, int pageNumber, int pageSize, string suffix)
        {
            // suffix must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.EmployeePreviousWorkHistoryAttachment.ALL(condition, pageNumber, pageSize) + suffix);
            return DTO.EmployeePreviousWorkHistoryAttachment(reader);
        }

        /// <summary>
        /// The attachment update and delete call this before building any SQL; it returns the
        /// stored record or throws.
        /// </summary>
        public async static Task<EmployeePreviousWorkHistoryAttachment> EmployeePreviousWorkHistoryAttachmentR(EmployeePreviousWorkHistoryAttachment record)
        {
            List<EmployeePreviousWorkHistoryAttachment> records = await EmployeePreviousWorkHistoryAttachment(record.EntryID);
            // Exactly one row is required; null or any other count goes to the else branch and
            // throws.
            if (records != null && records.Count == 1)
            {
                EmployeePreviousWorkHistoryAttachment existing = records[0];
                // The caller must send back the SysRowVersion it read; any difference throws.
                if (existing.SysRowVersion != record.SysRowVersion) throw new Exception("Record modified.");
                // The extra checks run only when UpdatedBy and the stored CreatedBy are both set
                // and differ.
                if ((record.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != record.UpdatedBy.Value) == true)
                {
                    List<Config> configs = await DTO.Config("SELECT [ConfigID] FROM [Config] WHERE (SafetyID IN (SELECT SafetyKey FROM [Config] WHERE ConfigID = " + record.UpdatedBy.Value.ToString() + ")) AND [AppLinkID] IS NOT NULL AND ISNUMERIC(ReferenceID) = 1");
                    // Any config row returned for the updater ends the checks and allows the edit.
                    if (configs != null && configs.Count > 0)
                    {
                        return existing;
                    }

                    List<UserData> users = await DTO.UserData("SELECT TOP 1 * FROM [Config] WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND [SessionID] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND (EntryID IN (SELECT TOP 1 SafetyID FROM Config AS Config_47 WHERE (SafetyKey = " + existing.CreatedBy.Value.ToString() + ") AND (AppLinkID IS NOT NULL) AND (ISNUMERIC(ReferenceID) = " + 1.ToString() + "))) AND [IsActive] = " + 1.ToString());
                    // Only an active, undeleted user row leads on to the access check; otherwise
                    // the stored record is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && users[0].IsDeleted == false)
                    {
                        // dbo.ufnCheckAccessUser receives the updater id and then the creator id.
                        // A null table, no rows or a first value of "0" throws.
                        DataTable table = await Utils.GetDTAsync("SELECT dbo.ufnCheckAccessUser(" + record.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ") AS [Value]", false, "", "");

                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Transaction not editable.");
                        }
                        table = null;
                    }

                    configs = null;
                    users = null;
                }

                return existing;
            }
            else
            {
                throw new Exception("Record not found.");
            }
        }

        /// <summary>
        /// Builds declarations as "[column] type" pairs, values as the values and assignments as
        /// "[column] = value" pairs. Only the type name is added to conditions. The method returns
        /// the list that DTO.EmployeePreviousWorkHistoryAttachmentType maps from the reader Utils.I
        /// yields.
        /// </summary>
        public async static Task<List<EmployeePreviousWorkHistoryAttachmentType>> EmployeePreviousWorkHistoryAttachmentTypeC(EmployeePreviousWorkHistoryAttachmentType record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            string declarations = "";
            string conditions = "";
            string value = "";
            string values = "";
            string assignments = "";

            value = Utils.valNull(record.EmployeePreviousWorkHistoryAttachmentTypeName);
            conditions += ",[EmployeePreviousWorkHistoryAttachmentTypeName]" + value;
            values += ", " + value;
            declarations += ",[EmployeePreviousWorkHistoryAttachmentTypeName] nvarchar(100)";
            assignments += ",[EmployeePreviousWorkHistoryAttachmentTypeName] = " + value;
            value = Utils.valNull(record.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + value;
            declarations += ",[IsRequired] bit";
            assignments += ",[IsRequired] = " + value;
            value = Utils.valNull(record.CreatedBy.ToString(), true);
            values += ", " + value;
            declarations += ",[CreatedBy] int";
            assignments += ",[CreatedBy] = " + value;
            value = Utils.valNull(Utils.ToDateString(record.CreatedOn));
            values += ", " + value;
            declarations += ",[CreatedOn] datetime";
            assignments += ",[CreatedOn] = " + value;
            // On create, UpdatedBy and UpdatedOn are always null and SystemRecord is 0, whatever
            // the record holds.
            value = "null";
            values += ", " + value;
            declarations += ",[UpdatedBy] int";
            assignments += ",[UpdatedBy] = " + value;
            value = "null";
            values += ", " + value;
            declarations += ",[UpdatedOn] datetime";
            assignments += ",[UpdatedOn] = " + value;
            value = "0";
            values += ", " + value;
            declarations += ",[SystemRecord] bit";
            assignments += ",[SystemRecord] = " + value;

            // The declaration, assignment and condition strings start with a single ",", so
            // Substring(1) trims them, while values starts with ", " and needs Substring(2). Any
            // "[EntryID] = 0" in the condition is replaced by "[EntryID] = SCOPE_IDENTITY".
            System.Data.SqlClient.SqlDataReader reader = await Utils.I("[EmployeePreviousWorkHistoryAttachmentType]", declarations.Substring(1), values.Substring(2), assignments.Substring(1), conditions.Substring(1).Replace("[EntryID] = 0", "[EntryID] = SCOPE_IDENTITY"));
            return DTO.EmployeePreviousWorkHistoryAttachmentType(reader);
        }


    }



}
