/*
 * Reads ScheduledTask rows, checks whether a ScheduledTask update is allowed, and inserts
 * ScheduledTaskHistory rows, all by building SQL text for Utils.V, Utils.GetDTAsync or Utils.I and
 * mapping each reader with the matching DTO method. ScheduledTaskBeforeUpdate uses the read-by-ID
 * overload to fetch the stored row and then compares it with the incoming entry. The history
 * insert builds four strings in step, one fragment per column, and passes them to Utils.I
 * together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the stored entry and checks that it may be updated
        /// </summary>
        /// <param name="entry">Entry with the changes</param>
        private static async Task<ScheduledTask> ScheduledTaskBeforeUpdate(ScheduledTask entry)
        {
            // The stored row is looked up with entry.EntryID, which the read-by-ID overload
            // matches against the ScheduledTaskID column.
            List<ScheduledTask> entries = await CRUD.ScheduledTask(entry.EntryID);
            // Zero rows and more than one row both count as not found.
            if (entries == null || entries.Count != 1)
            {
                throw new Exception("The record was not found");
            }

            ScheduledTask existing = entries[0];
            // Optimistic concurrency: a SysRowVersion different from the stored one means the row
            // was saved after the caller read it, so the update is refused.
            if (existing.SysRowVersion != entry.SysRowVersion)
            {
                throw new Exception("The record was changed by another user");
            }

            // The ownership check runs only when updater and creator are both known and differ; an
            // entry updated by its creator, or with either ID missing, goes straight to the final
            // return.
            if (entry.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("SELECT * FROM [Config] WHERE isdeleted = 0 AND [UserFK] = " + entry.UpdatedBy.Value.ToString() + ";");
                // Any non-deleted Config row for the updater lets the update through without
                // further checks.
                if (configs != null && configs.Count > 0)
                {
                    return existing;
                }

                // Fetches the creator's user record as page 1 with page size 1; when the session
                // holds no user or session ID, the text null is sent in its place.
                List<UserData> users = await DTO.UserData("EXEC [UserDataGet] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + existing.CreatedBy.Value.ToString() + ", @Page = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // CanEditForUser is consulted only for a creator who was found and is active and
                // not deleted; otherwise the method falls through and returns the stored row.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[CanEditForUser](" + entry.UpdatedBy.Value.ToString() + ", " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a first column of 0, means the edit is denied for this updater
                    // and creator pair.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record");
                    }
                }
            }

            // The stored row is returned, not the incoming entry.
            return existing;
        }

        /// <summary>
        /// First page of all entries
        /// </summary>
        public static async Task<List<ScheduledTask>> ScheduledTask()
        {
            // Returns only the default first page, with an empty search value passed to ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTask.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ScheduledTask(dr);
        }


        /// <summary>
        /// Read by ID
        /// </summary>
        public static async Task<List<ScheduledTask>> ScheduledTask(int entryID)
        {
            // Rows with isdeleted set are excluded, so a soft-deleted task reads as an empty list.
            SqlDataReader dr = await Utils.V("SELECT * FROM [ScheduledTask] WHERE isdeleted = 0 AND [ScheduledTaskID] = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ScheduledTask(dr);
        }


        /// <summary>
        /// Read by EntryID
        /// </summary>
        private static async Task<List<ScheduledTask>> ScheduledTaskByEntryID(string propertyValue)
        {
            // The literal null in any letter case is allowed; any other value over 50 characters
            // throws before a query runs, e.g. a 60-character string.
            if (propertyValue.ToLower() != "null" && propertyValue.Length > 50)
            {
                throw new Exception("ScheduledTaskByEntryID should not be used for searching by a varchar/string field");
            }

            // For "NULL" the condition becomes [EntryID] IS NULL; any other value goes through
            // SingleQuotesExceptNull and is compared with =.
            SqlDataReader dr = await Utils.V("SELECT * FROM [ScheduledTask] WHERE isdeleted = 0 AND [EntryID]" + (propertyValue.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(propertyValue)));
            return DTO.ScheduledTask(dr);
        }

        /// <summary>
        /// Search for string, paged
        /// </summary>
        private static async Task<List<ScheduledTask>> ScheduledTaskSearch(string propertyValue, int page, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTask.ALL(propertyValue, page, pageSize));
            return DTO.ScheduledTask(dr);
        }


        /// <summary>
        /// Search for string
        /// </summary>
        /// <param name="propertyValue">Searched value</param>
        /// <param name="parentProperty">Parent property</param>
        /// <param name="parentValue">Parent ID</param>
        private static async Task<List<ScheduledTask>> ScheduledTaskSearchByParent(string propertyValue, string parentProperty, int parentValue, int page, int pageSize)
        {
            // Each ] in the parent column name is doubled so the name stays inside its bracket
            // quoting, e.g. Parent]X becomes [Parent]]X]; a null name gives []. The condition
            // follows the paged ALL query text.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTask.ALL(propertyValue, page, pageSize) + " AND [" + (parentProperty ?? "").Replace("]", "]]") + "]=" + parentValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ScheduledTask(dr);
        }

        /// <summary>
        /// Search in another table for string
        /// </summary>
        /// <param name="propertyValue">Searched value</param>
        /// <param name="page">Page</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="script">Filter appended to the query</param>
        private static async Task<List<ScheduledTask>> ScheduledTaskSearchByScript(string propertyValue, int page, int pageSize, string script)
        {
            // The script is appended to the query as given, so it must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(script)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTask.ALL(propertyValue, page, pageSize) + script);
            return DTO.ScheduledTask(dr);
        }


        /// <summary>
        /// CREATE
        /// </summary>
        /// <param name="entry">New record to be added</param>
        public static async Task<List<ScheduledTaskHistory>> ScheduledTaskHistory(ScheduledTaskHistory entry)
        {
            // validation goes here if needed

            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            // fields, values and logUpdate receive one fragment per column in the same order;
            // updatesToBeLogged receives only ScheduledTaskFK and Execdate.
            string fields = "", values = "", updatesToBeLogged = "", logUpdate = "", vals;

            // GENERATED

            vals = Utils.valNull(entry.ScheduledTaskFK.ToString(CultureInfo.InvariantCulture), true);
            fields += ", [ScheduledTaskFK]";
            // Each fragment begins with its separator, e.g. ", [ScheduledTaskFK]" or " OR
            // inserted.[ScheduledTaskFK] <> 5", so the first separator must be cut off before use.
            updatesToBeLogged += " OR  inserted.[ScheduledTaskFK] <> " + vals;
            values += ", " + vals;
            logUpdate += ", [ScheduledTaskFK] = " + vals;
            vals = Utils.valNull(Utils.ToDateString(entry.Execdate));
            fields += ", [Execdate]";
            updatesToBeLogged += " OR  inserted.[Execdate] <> " + vals;
            values += ", " + vals;
            logUpdate += ", [Execdate] = " + vals;
            // Numeric and boolean values are passed to valNull with true as the second argument;
            // text and dates are passed without it.
            vals = Utils.valNull((entry.IsCompletedOk).ToString(CultureInfo.InvariantCulture), true);
            fields += ", [IsCompletedOk]";
            values += ", " + vals;
            logUpdate += ", [IsCompletedOk] = " + vals;
            vals = Utils.valNull(entry.ErrorMessage);
            fields += ", [ErrorMessage]";
            values += ", " + vals;
            logUpdate += ", [ErrorMessage] = " + vals;
            vals = Utils.valNull(entry.CreatedBy.ToString(), true);
            fields += ", [CreatedBy]";
            logUpdate += ", [CreatedBy] = " + vals;
            values += ", " + vals;
            vals = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            fields += ", [CreatedOn]";
            logUpdate += ", [CreatedOn] = " + vals;
            values += ", " + vals;
            // AddedBy and AddedByOffice are always written as null and AddedByPOS as 0, whatever
            // the entry holds.
            vals = "null";
            fields += ", [AddedBy]";
            logUpdate += ", [AddedBy] = " + vals;
            values += ", " + vals;
            vals = "null";
            fields += ", [AddedByOffice]";
            logUpdate += ", [AddedByOffice] = " + vals;
            values += ", " + vals;
            vals = "0";
            fields += ", [AddedByPOS]";
            logUpdate += ", [AddedByPOS] = " + vals;
            values += ", " + vals;

            // Substring(2) removes the leading ", " from the column, value and assignment lists,
            // so fields starts "[ScheduledTaskFK], [Execdate]"; Substring(5) removes the leading "
            // OR  " from the change condition.
            SqlDataReader dr = await Utils.I("ScheduledTaskHistory", fields.Substring(2), values.Substring(2), logUpdate.Substring(2), updatesToBeLogged.Substring(5).Replace("OR ", ""));
            return DTO.ScheduledTaskHistory(dr);
        }
    }
}
