/*
 * Creates RequestTemplateProvider rows and reads, searches and pages RequestTemplate rows by
 * building SQL text, running it through the Utils helpers and turning the result into typed lists
 * with DTO. CreateAsync validates first, then grows several parallel strings one field at a time
 * and trims their leading separators just before the call. The read overloads differ only in how
 * they extend the query they start from, either RequestTemplate.ALL or a direct SELECT.
 * UpdateAsync runs a row-version check and a creator/updater permission check against the stored
 * record, then returns that stored copy.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RequestTemplateProvider>> CreateAsync(RequestTemplateProvider item)
        {
            // Validation runs before any SQL is built, so a rejected item never reaches the insert
            // call.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // columns holds [Col]=value pairs, columnNames and values hold the insert lists, and
            // conditions holds an AND chain over the key columns; every piece starts with its
            // separator so the first one can be cut off at the end.
            string columns = "", values = "", val, columnNames = "", conditions = "";

            // Only RequestedBy, RequestTemplateFK and ProviderFK feed conditions, so those three
            // form the match passed with the insert; the date and audit columns appear only in the
            // column and value lists.
            val = item.RequestedBy.ToString(CultureInfo.InvariantCulture).valNull(true); columns += ",[RequestedBy]="+val; columnNames += ",[RequestedBy]"; values += "," + val; conditions += " AND [RequestedBy]=" + val;
            val = item.RequestTemplateFK.ToString(CultureInfo.InvariantCulture).valNull(true); columns += ",[RequestTemplateFK]="+val; columnNames += ",[RequestTemplateFK]"; values += "," + val; conditions += " AND [RequestTemplateFK]=" + val;
            val = item.ProviderFK.ToString(CultureInfo.InvariantCulture).valNull(true); columns += ",[ProviderFK]="+val; columnNames += ",[ProviderFK]"; values += "," + val; conditions += " AND [ProviderFK]=" + val;
            val = item.SentToProvider.ToDateString().valNull(); columns += ",[SentToProvider]="+val; columnNames += ",[SentToProvider]"; values += "," + val;
            val = item.AcceptedByProvider.ToDateString().valNull(); columns += ",[AcceptedByProvider]="+val; columnNames += ",[AcceptedByProvider]"; values += "," + val;
            val = item.RequestCompleted.ToDateString().valNull(); columns += ",[RequestCompleted]="+val; columnNames += ",[RequestCompleted]"; values += "," + val;
            val = item.CreatedBy.ToString().valNull(true); columns += ",[CreatedBy]="+val; columnNames += ",[CreatedBy]"; values += "," + val;
            val = item.CreatedOn.ToDateString().valNull(); columns += ",[CreatedOn]="+val; columnNames += ",[CreatedOn]"; values += "," + val;
            // CreatedFrom and UpdatedFrom always get Utils.ErpNull and IsActive is always 1,
            // whatever the item carries.
            val = ErpWeb.Services.MyCode.Utils.ErpNull;         columns += ",[CreatedFrom]=" + val; columnNames += ",[CreatedFrom]"; values += "," + val;
            val = ErpWeb.Services.MyCode.Utils.ErpNull;         columns += ",[UpdatedFrom]=" + val; columnNames += ",[UpdatedFrom]"; values += "," + val;
            val = "1";     columns += ",[IsActive]=" + val;    columnNames += ",[IsActive]";    values += "," + val;

            // Substring(1) drops the leading comma and Substring(5) the leading " AND ", and the
            // Replace rewrites equality with NULL as an IS NULL test because "=NULL" never matches
            // in SQL; e.g. " AND [RequestedBy]=7 AND [RequestTemplateFK]=3 AND [ProviderFK]=NULL"
            // becomes "[RequestedBy]=7 AND [RequestTemplateFK]=3 AND [ProviderFK] IS NULL".
            var result = await I("XRequestTemplateProvider",
                columnNames.Substring(1), values.Substring(1), columns.Substring(1), conditions.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.RequestTemplateProvider(result);
        }

        public async static Task<List<RequestTemplate>> RequestTemplate()
        {
            // Returns the first page at the Utils default page number and size, with an empty
            // search.
            var result = await V(ErpWeb.Services.Models.RequestTemplate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.RequestTemplate(result);
        }

        public async static Task<List<RequestTemplate>> RequestTemplate(int id)
        {
            // The id is formatted with the invariant culture so the number text does not depend on
            // the server's regional settings.
            var result = await V("SELECT * FROM [XRequestTemplate] WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture));

            return DTO.RequestTemplate(result);
        }

        public async static Task<List<RequestTemplate>> RequestTemplate(string search)
        {
            // The 500-character limit applies only when the lower-cased search differs from
            // ErpNull; a null search throws at ToLower.
            if (search.ToLower() != ErpWeb.Services.MyCode.Utils.ErpNull)
            {
                if(search.Length > 500)
                {
                    throw new Exception("Search query too big, try reducing it.");
                }
            }

            // The search is quoted through SingleQuotesExceptNull and passed as @paramSearch to
            // the RequestTemplateSearch procedure.
            var result = await V("EXEC RequestTemplateSearch @paramSearch=" + Utils.SingleQuotesExceptNull(search));

            return DTO.RequestTemplate(result);
        }

        public async static Task<List<RequestTemplate>> RequestTemplate(string search, int pageNo, int pageSize)
        {
            var result = await V(ErpWeb.Services.Models.RequestTemplate.ALL(search, pageNo, pageSize));

            return DTO.RequestTemplate(result);
        }

        public async static Task<List<RequestTemplate>> RequestTemplate(string search, string filterColumn, int filterValue, int pageNo, int pageSize)
        {
            // The column name is wrapped in brackets with any ] doubled, the T-SQL escape for
            // bracketed names, so "a]b" becomes "[a]]b]" and a null column becomes "[]"; the
            // clause is appended to the paged query from ALL.
            var result = await V(ErpWeb.Services.Models.RequestTemplate.ALL(search, pageNo, pageSize) + " AND [" + (filterColumn ?? "").Replace("]", "]]") + "]=" + filterValue.ToString(CultureInfo.InvariantCulture));

            return DTO.RequestTemplate(result);
        }

        public async static Task<List<RequestTemplate>> RequestTemplate(string search, int pageNo, int pageSize, string additionalFilter)
        {
            // additionalFilter must pass IsFilterCondition before it is appended verbatim;
            // otherwise no query is run.
            if (!IsFilterCondition(additionalFilter)) throw new Exception("Invalid filter");
            var result = await V(ErpWeb.Services.Models.RequestTemplate.ALL(search, pageNo, pageSize) + additionalFilter);

            return DTO.RequestTemplate(result);
        }

        public async static Task<RequestTemplate> UpdateAsync(RequestTemplate item)
        {
            //Server side Validation(Optimistic Concurrency) - Required before Pre-UpdateValidations
            var itemFromDb = await CRUD.RequestTemplate(item.EntryID);

            // Zero rows, or more than one row, for this EntryID is reported as a deletion by
            // another user.
            if (itemFromDb == null || itemFromDb.Count != 1)
                throw new Exception("Record being updated is deleted by someone else. Use browser back button, Copy your changes & Redo your edits ");

            var itemRead = itemFromDb[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so an
            // edit based on a stale read is rejected.
            if (itemRead.SysRowVersion != item.SysRowVersion)
                throw new Exception("Record being updated is modified by someone else. Use browser back button, Copy your changes & Redo your edits ");

            //Payment to sales manager allowed
            if (item.UpdatedBy.HasValue && itemRead.CreatedBy.HasValue && itemRead.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // The permission checks run only when both ids are present and the updater is not
                // the creator; any Config row for the updater ends the check and returns the
                // stored record.
                var updatedByRows = await DTO.Config("SELECT * FROM Config WHERE (UserEntryID=" + item.UpdatedBy.Value.ToString() + ")");

                if (updatedByRows != null && updatedByRows.Count > 0)
                    return itemRead;

                // The creator is loaded through LoadSingleUser with the session's user and session
                // ids, falling back to ErpNull, and with deleted and locked records included.
                var createdByRows = await DTO.UserData("Exec LoadSingleUser @paramLoginUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + ", @paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) + ", @paramUserEntryID=" + itemRead.CreatedBy.Value.ToString() + ", @paramShowDeletedRecords=1, @paramShowLocked=1");

                if (createdByRows != null && createdByRows.Count > 0 && createdByRows[0].IsActive && !createdByRows[0].IsDeleted)
                {
                    // This query runs only for an active, undeleted creator; if it returns no
                    // table, no rows, or a first cell whose text is "1", the change is refused.
                    var createdByManagerRows = await Utils.GetDTAsync("SELECT CAST(CASE WHEN CreatedByManager.EntryID IN (" + item.UpdatedBy.Value.ToString() + "," + itemRead.CreatedBy.Value.ToString() + ") THEN 'Y' ELSE 'N' END AS BIT) FROM UserData CreatedByManager", false, "", "");
                    if (createdByManagerRows == null || createdByManagerRows.Rows.Count == 0 || createdByManagerRows.Rows[0][0].ToString() == ""+1)
                    {
                        throw new Exception("Only Payment or Sales Managers Can Change Other's Transactions");
                    }
                    createdByManagerRows = null;
                }
                updatedByRows = null;
                createdByRows = null;
            }
            //Payment to sales manager allowed

            return itemRead;
        }
    }
}
