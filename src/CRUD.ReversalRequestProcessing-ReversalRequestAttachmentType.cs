/*
 * Holds the write path for reversal request processing rows, plus several list queries for
 * attachment types. The create, edit and delete methods each run BusinessLogic.ValidateBeforePost
 * first. Edit and delete then load the stored row by EntryID through GetReversalRequestProcessing,
 * and edit diffs that row against the submitted copy. Statements are composed as SQL text from
 * clause strings that start with a separator and are trimmed before being passed on. The list
 * methods build a query from a stored procedure name or the ALL helper, optionally adding a
 * checked or escaped filter, and map the reader through DTO.ReversalRequestAttachmentType.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds an insert for tblReversals_RequestProcessings. Four strings grow in step: a
        /// column list, a value list, a set clause repeating every column, and a match condition
        /// over ReversalRequestFK, ReversalRequestProcessingActionFK, ActionBy and DateStarted
        /// only.
        /// </summary>
        private static async Task<List<ReversalRequestProcessing>> NewReversalRequestProcessing(ReversalRequestProcessing rrp)
        {
            await BusinessLogic.ValidateBeforePost(rrp,ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string fields = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string setClause = "";

            value = valNull(rrp.ReversalRequestFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " and ReversalRequestFK = " + value;
            values = values + ", " + value;
            fields = fields + ", ReversalRequestFK";
            setClause = setClause + ", ReversalRequestFK = " + value;

            value = valNull(rrp.ReversalRequestProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " and ReversalRequestProcessingActionFK = " + value;
            values = values + ", " + value;
            fields = fields + ", ReversalRequestProcessingActionFK";
            setClause = setClause + ", ReversalRequestProcessingActionFK = " + value;

            value = valNull(rrp.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " and ActionBy = " + value;
            values = values + ", " + value;
            fields = fields + ", ActionBy";
            setClause = setClause + ", ActionBy = " + value;

            value = valNull(ToDateString(rrp.DateStarted));
            whereClause = whereClause + " and DateStarted = " + value;
            values = values + ", " + value;
            fields = fields + ", DateStarted";
            setClause = setClause + ", DateStarted = " + value;

            // From DateCompleted onwards, columns go into the value, column and set lists but not
            // into the match condition.
            value = valNull(ToDateString(rrp.DateCompleted));
            values = values + ", " + value;
            fields = fields + ", DateCompleted";
            setClause = setClause + ", DateCompleted = " + value;

            value = valNull(rrp.Notes);
            values = values + ", " + value;
            fields = fields + ", Notes";
            setClause = setClause + ", Notes = " + value;

            value = valNull(rrp.CreatedBy.ToString(), true);
            values = values + ", " + value;
            fields = fields + ", CreatedBy";
            setClause = setClause + ", CreatedBy = " + value;

            value = valNull(ToDateString(rrp.CreatedOn));
            values = values + ", " + value;
            fields = fields + ", CreatedOn";
            setClause = setClause + ", CreatedOn = " + value;

            // UpdatedBy and UpdatedOn are fixed to null on a new row, whatever the entry holds.
            value = "null";
            values = values + ", " + value;
            fields = fields + ", UpdatedBy";
            setClause = setClause + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            fields = fields + ", UpdatedOn";
            setClause = setClause + ", UpdatedOn = " + value;

            value = "''";
            values = values + ", " + value;
            fields = fields + ", IsDeleted";
            setClause = setClause + ", IsDeleted = " + value;

            // Substring(2) removes the leading ", " and Substring(5) the leading " and ". The
            // replacement matches lower-case "= null" only, so "DateStarted = null" becomes
            // "DateStarted is null".
            SqlDataReader DataReader = await Utils.I(
                "tblReversals_RequestProcessings",
                fields.Substring(2),
                values.Substring(2),
                setClause.Substring(2),
                whereClause.Substring(5).Replace("= null", "is null"));
            return DTO.ReversalRequestProcessing(DataReader);
        }

        /// <summary>
        /// Sends an update keyed by EntryID that contains only the columns whose rendered text
        /// differs from the stored row.
        /// </summary>
        private static async Task<List<ReversalRequestProcessing>> EditReversalRequestProcessing(ReversalRequestProcessing p_current_rrp)
        {
            await BusinessLogic.ValidateBeforePost(p_current_rrp,ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string fields = "";
            string whereClause = "";
            string value = "";
            string originalValue = "";

            //BASED ON THE SUBMITTED ID, THIS IS THE ORIGINAL (BEFORE CHANGES) RECORD
            ReversalRequestProcessing os_rrp = await GetReversalRequestProcessing(p_current_rrp);

            // EntryID feeds only the WHERE condition, so this method cannot change the key.
            value = valNull(p_current_rrp.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + " and EntryID = " + value;

            // Both copies are rendered the same way and compared as text; for example, an ActionBy
            // of 7 on both sides gives equal strings and is left out.
            value = valNull(p_current_rrp.ReversalRequestFK.ToString(CultureInfo.InvariantCulture), true);
            originalValue = valNull(os_rrp.ReversalRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != originalValue) fields = fields + ", ReversalRequestFK = " + value;

            value = valNull(p_current_rrp.ReversalRequestProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            originalValue = valNull(os_rrp.ReversalRequestProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != originalValue) fields = fields + ", ReversalRequestProcessingActionFK = " + value;

            value = valNull(p_current_rrp.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            originalValue = valNull(os_rrp.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (value != originalValue) fields = fields + ", ActionBy = " + value;

            value = valNull(ToDateString(p_current_rrp.DateStarted));
            originalValue = valNull(ToDateString(os_rrp.DateStarted));
            if (value != originalValue) fields = fields + ", DateStarted = " + value;

            value = valNull(ToDateString(p_current_rrp.DateCompleted));
            originalValue = valNull(ToDateString(os_rrp.DateCompleted));
            if (value != originalValue) fields = fields + ", DateCompleted = " + value;

            value = valNull(p_current_rrp.Notes);
            originalValue = valNull(os_rrp.Notes);
            if (value != originalValue) fields = fields + ", Notes = " + value;

            value = valNull(p_current_rrp.UpdatedBy.ToString(), true);
            originalValue = valNull(os_rrp.UpdatedBy.ToString(), true);
            if (value != originalValue) fields = fields + ", UpdatedBy = " + value;

            value = valNull(ToDateString(p_current_rrp.UpdatedOn));
            originalValue = valNull(ToDateString(os_rrp.UpdatedOn));
            if (value != originalValue) fields = fields + ", UpdatedOn = " + value;

            value = valNull(p_current_rrp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            originalValue = valNull(os_rrp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != originalValue) fields = fields + ", IsDeleted = " + value;

            // When nothing differs, no statement is sent and null, not an empty list, is returned.
            if (fields == "") return null;

            // The trimmed set list and the EntryID condition go to Utils.K together with the table
            // name.
            SqlDataReader DataReader = await Utils.K(
                "tblReversals_RequestProcessings",
                fields.Substring(2),
                whereClause.Substring(5).Replace("= null", "is null"));
            return DTO.ReversalRequestProcessing(DataReader);
        }
        /// <summary>
        /// Validates the entry for delete and loads the stored row by EntryID. It then passes the
        /// EntryID condition to Utils.M and returns the int it yields.
        /// </summary>
        private static async Task<int> DeleteReversalRequestProcessing(ReversalRequestProcessing p_rrp)
        {
            await BusinessLogic.ValidateBeforePost(p_rrp,ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string whereClause = "";
            string value = "";

            //BASED ON THE SUBMITTED ID, THIS IS THE ORIGINAL (BEFORE CHANGES) RECORD
            ReversalRequestProcessing os_rrp = await GetReversalRequestProcessing(p_rrp);

            value = p_rrp.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            whereClause = whereClause + " and EntryID = " + value;

            // After trimming the leading " and ", the WHERE text is "EntryID = <id>".
            return await Utils.M(
                "tblReversals_RequestProcessings",
                whereClause.Substring(5).Replace("= null", "is null"));
        }








        /// <summary>
        /// Loads one row by EntryID. FirstOrDefault yields null when no row matches and the first
        /// row when several do.
        /// </summary>
        private static async Task<ReversalRequestProcessing> GetReversalRequestProcessing(ReversalRequestProcessing p_r_rrp)
        {
            string sql = "select * from [tblReversals_RequestProcessings] where [EntryID] = " + valNull(p_r_rrp.EntryID.ToString(), true);
            return DTO.ReversalRequestProcessing(await Utils.V(sql)).FirstOrDefault();
        }


        /// <summary>
        /// Calls Reversals_ListReversalRequestAttachmentTypes with the id as its argument.
        /// CheckReversalRequestAttachmentType accepts the result only when exactly one row comes
        /// back.
        /// </summary>
        public static async Task<List<ReversalRequestAttachmentType>> ListReversalRequestAttachmentType(int entryID)
        {
            SqlDataReader DataReader = await Utils.V("[Reversals_ListReversalRequestAttachmentTypes] " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ReversalRequestAttachmentType(DataReader);
        }
        public static async Task<List<ReversalRequestAttachmentType>> ListByFriendlyCode(string code)
        {
            // Codes longer than 150 characters are rejected, except the word null in any letter
            // case, which is exempt from the length limit.
            if (code.ToLower() != "null" && code.Length > 150)
            {
                throw (new Exception("Invaldi user input"));
            }


            SqlDataReader DataReader = await Utils.V(
                "[Reversals_ListAtMgmt_ByFriendlyCode] " + SingleQuotesExceptNull(code));
            return DTO.ReversalRequestAttachmentType(DataReader);
        }
        /// <summary>
        /// Page of attachment types with no filter beyond what ALL builds from the three arguments.
        /// </summary>
        public static async Task<List<ReversalRequestAttachmentType>> ListPaginatedFiltered(string FilterAscDESC, int PageNumber, int PageSize)
        {
            SqlDataReader DataReader = await Utils.V(
                ReversalRequestAttachmentType.ALL(FilterAscDESC, PageNumber, PageSize));
            return DTO.ReversalRequestAttachmentType(DataReader);
        }

   
        /// <summary>
        /// Appends a table-name and EntryID condition. A null tableName becomes empty and each
        /// single quote is doubled, so a'b is sent as 'a''b'. entryID is written with the invariant
        /// culture.
        /// </summary>
        public static async Task<List<ReversalRequestAttachmentType>> ListPaginatedFilteredMgmt(string FilterAscDESC, string tableName, int entryID, int PageNumber, int PageSize)
        {
            SqlDataReader DataReader = await Utils.V(
                ReversalRequestAttachmentType.ALL(FilterAscDESC, PageNumber, PageSize) +
                " where TableName = '" + (tableName ?? "").Replace("'", "''") +
                "' and EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ReversalRequestAttachmentType(DataReader);
        }

        /// <summary>
        /// The caller's clause is appended raw after the ALL text, so IsFilterCondition must accept
        /// it first. The clause must supply its own leading space and keyword.
        /// </summary>
        public static async Task<List<ReversalRequestAttachmentType>> ListAllFilteredMgmt(string FilterAscDESC, int PageNumber, int PageSize, string whereClause)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            SqlDataReader DataReader = await Utils.V(
                ReversalRequestAttachmentType.ALL(FilterAscDESC, PageNumber, PageSize) + whereClause);
            return DTO.ReversalRequestAttachmentType(DataReader);
        }

    }
}
