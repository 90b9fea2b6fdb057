/*
 * Reads AssignedTaskDetails rows through V and writes edits and deletes through K and M, using
 * plain SQL strings and error messages. Edit and Delete each call ValidateBeforePost first and
 * then CheckBeforeChange. That method reloads the row by EntryID, rejects a stale SysRowVersion,
 * and may ask the database whether the updater can edit the creator's entries. Edit then builds a
 * list of only the changed columns plus an EntryID condition; Delete sends only that condition.
 * The read overloads differ in how the filter text is assembled and which part of it is validated.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Data;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        static public async Task<List<AssignedTaskDetails>> AssignedTaskDetails()
        {
            // Note the argument order: ALL receives the page number before the page size.
            SqlDataReader dr = await V(Models.AssignedTaskDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AssignedTaskDetails(dr);
        }
        static public async Task<List<AssignedTaskDetails>> AssignedTaskDetails(int taskDetailsEntryID)
        {
            // This is the key lookup CheckBeforeChange uses; that method requires exactly one row.
            SqlDataReader dr = await V("SELECT * FROM AssignedTaskDetails WHERE EntryID=" + taskDetailsEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AssignedTaskDetails(dr);
        }
        static public async Task<List<AssignedTaskDetails>> AssignedTaskDetails(string AssignedTaskFK_from, string AssignedTaskFK_to)
        {
            // Each bound must be the literal "null" (in any case) or an int. A null argument
            // throws on ToLower, and the out variable i is reused for the second parse.
            if (AssignedTaskFK_from.ToLower() != "null" && !int.TryParse(AssignedTaskFK_from, out int i))
                throw new Exception("Invalid AssignedTaskFK_from");
            if (AssignedTaskFK_to.ToLower() != "null" && !int.TryParse(AssignedTaskFK_to, out i))
                throw new Exception("Invalid AssignedTaskFK_to");
            // The validated bounds are concatenated exactly as given, so a "null" bound goes into
            // the text verbatim.
            SqlDataReader dr = await V(("AssignedTaskFK>=" + AssignedTaskFK_from + " AND AssignedTaskFK<=" + AssignedTaskFK_to));
            return DTO.AssignedTaskDetails(dr);
        }


        static public async Task<List<AssignedTaskDetails>> AssignedTaskDetails(string whereClause, string userFieldName, int userEntryID, int pageSize, int pageNumber)
        {
            // userFieldName is concatenated as a column name, so IsColumnName must accept it
            // first.
            if (!IsColumnName(userFieldName)) throw new ArgumentException("Invalid column name.", nameof(userFieldName));
            // For example, userFieldName "CreatedBy" and userEntryID 42 append " WHERE
            // isnull(IsDeleted,0) = 0 AND CreatedBy=42" to the ALL text, which drops rows whose
            // IsDeleted is 1.
            SqlDataReader dr = await V(Models.AssignedTaskDetails.ALL(whereClause, pageNumber, pageSize) + " WHERE isnull(IsDeleted,0) = 0 AND " + userFieldName + "=" + userEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.AssignedTaskDetails(dr);
        }

        static public async Task<List<AssignedTaskDetails>> AssignedTaskDetails(string whereClause, int pageSize, int pageNumber)
        {
            // The parameters are declared pageSize, pageNumber, but ALL is called with pageNumber
            // first.
            SqlDataReader dr = await V(Models.AssignedTaskDetails.ALL(whereClause, pageNumber, pageSize));
            return DTO.AssignedTaskDetails(dr);
        }

        static public async Task<List<AssignedTaskDetails>> AssignedTaskDetails(string whereClause, int pageSize, int pageNumber, string appendSql)
        {
            // appendSql is appended verbatim, so IsFilterCondition is the only check on it.
            if (!IsFilterCondition(appendSql)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(Models.AssignedTaskDetails.ALL(whereClause, pageNumber, pageSize) + appendSql);
            return DTO.AssignedTaskDetails(dr);
        }


        /// <summary>
        /// Shared guard for Edit and Delete. It throws on a missing or duplicate row, a version
        /// mismatch, or a denied cross-user edit; otherwise it returns the stored row, which Edit
        /// uses as its comparison baseline.
        /// </summary>
        static private async Task<AssignedTaskDetails> CheckBeforeChange(AssignedTaskDetails data)
        {
            List<AssignedTaskDetails> entries = await AssignedTaskDetails(data.EntryID);
            if (entries == null || entries.Count != 1)
                throw new Exception("Entry not found");
            AssignedTaskDetails previousData = entries[0];
            if (previousData.SysRowVersion != data.SysRowVersion)
                throw new Exception("The entry was changed by another user");

            // The permission checks run only when both ids are present and the updater is not the
            // creator.
            if (data.UpdatedBy.HasValue && previousData.CreatedBy.HasValue && previousData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Any Config row marking the updater as IsMasterUser=1 returns the stored row
                // immediately, skipping every later check.
                List<Config> config = await DTO.Config("UserEntryID=" + data.UpdatedBy.Value.ToString() + " AND IsMasterUser=1");
                if (config != null && config.Count > 0) return previousData;

                // The filter uses the session's user id and session id ("null" when absent), the
                // creator as entryID, and page size and page number of 1.
                List<UserData> users = await DTO.UserData("userEntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + "&sessionID=" + GetSessionValue(Sessions.SessionID, "null") + "&entryID=" + previousData.CreatedBy.Value.ToString() + "&pageSize=" + 1.ToString() + "&pageNumber=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditEntriesOf(updater, creator) is evaluated only when the creator's
                    // user record is active and not deleted. A null table, no rows, or a result of
                    // "0" raises "Unauthorized".
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditEntriesOf(" + data.UpdatedBy.Value.ToString() + ", " + previousData.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Unauthorized");
                }
            }
            return previousData;
        }

        /// <summary>
        /// Returns null when no column changed; otherwise returns the rows produced from K's
        /// reader. Callers must send the SysRowVersion they read.
        /// </summary>
        static public async Task<List<AssignedTaskDetails>> Edit(AssignedTaskDetails data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            string queryValue = "", sqlExpression = "", value = "", previousValue = "";

            AssignedTaskDetails previousData = await CheckBeforeChange(data);
            // sqlExpression starts as " AND EntryID=n", and Substring(5) later drops the leading "
            // AND ". For example, EntryID 7 becomes "EntryID=7".
            value = valNull(data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlExpression = sqlExpression + " AND EntryID=" + value;
            value = valNull(data.AssignedTaskFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            previousValue = valNull(previousData.AssignedTaskFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each differing column adds ", Column = value", and Substring(2) later strips the
            // first ", ". If only TaskStep changes from 2 to 3, the list sent is "TaskStep = 3".
            if (value != previousValue) queryValue = queryValue + ", AssignedTaskFK = " + value;
            value = valNull(data.TaskStep.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            previousValue = valNull(previousData.TaskStep.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != previousValue) queryValue = queryValue + ", TaskStep = " + value;
            // TaskDetails is text, so valNull is called without the numeric flag, unlike the id
            // and number columns.
            value = valNull(data.TaskDetails);
            previousValue = valNull(previousData.TaskDetails);
            if (value != previousValue) queryValue = queryValue + ", TaskDetails = " + value;
            value = valNull(data.UpdatedBy.ToString(), true);
            previousValue = valNull(previousData.UpdatedBy.ToString(), true);
            if (value != previousValue) queryValue = queryValue + ", UpdatedBy = " + value;
            value = valNull(Utils.ToDateString(data.UpdatedOn));
            previousValue = valNull(Utils.ToDateString(previousData.UpdatedOn));
            if (value != previousValue) queryValue = queryValue + ", UpdatedOn = " + value;
            value = valNull(data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            previousValue = valNull(previousData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != previousValue) queryValue = queryValue + ", IsDeleted = " + value;
            value = valNull(data.DurationMinutesTakenToComplete.ToString(), true);
            previousValue = valNull(previousData.DurationMinutesTakenToComplete.ToString(), true);
            if (value != previousValue) queryValue = queryValue + ", DurationMinutesTakenToComplete = " + value;
            // With no differences, no write is made and null is returned.
            if (queryValue == "") return null;

            // The Replace applies only to the key condition. The column list keeps its " = "
            // spacing.
            SqlDataReader dr = await K("AssignedTaskDetails", queryValue.Substring(2), sqlExpression.Substring(5).Replace("= , ", "= "));
            return DTO.AssignedTaskDetails(dr);
        }
        /// <summary>
        /// Returns the integer from M, after the same validation and stored-row check that Edit
        /// performs.
        /// </summary>
        static public async Task<int> Delete(AssignedTaskDetails data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);


            string sqlExpression = "", entryID = "";

            // Called only for its exceptions. A missing row, a stale version or a denied edit
            // stops the delete before M runs.
            await CheckBeforeChange(data);
            entryID = data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "null";
            sqlExpression = sqlExpression + " AND EntryID=" + entryID;

            // After Substring(5), EntryID 9 yields the condition "EntryID=9".
            return await M("AssignedTaskDetails", sqlExpression.Substring(5).Replace("= , ", "= "));
        }
    }
}
