/*
 * Update, delete and reads for ExpectedDuration rows, built mostly from shared SQL constants. The
 * update and the delete both run BusinessLogic.ValidateBeforePost first and then ValidatePost.
 * ValidatePost reloads the stored row through the parameterized by-EntryID read at the end, checks
 * the row version and can refuse an edit by someone other than the creator. The update compares
 * each column's SQL text in the entry with the stored row and sends only the changed ones to
 * Utils.K, while the delete sends an EntryID condition to Utils.M. The remaining reads splice
 * filters and paging into ExpectedDuration.ALL or other query constants and map the reader through
 * DTO.ExpectedDuration.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region expectedduration

        /// <summary>
        /// Checks the Validity of the data and Updates the Data into the database
        /// </summary>
        /// <param name="Entry"></param>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDuration(ExpectedDuration Entry)
        {
            // Edit validation comes before ValidatePost, so a rejected entry never triggers the
            // database reload.
            await BusinessLogic.ValidateBeforePost(Entry, MyCode.Utils.CrudAction.Edit);
            string QueryString = "", ConditionString = "", ColumnString = "", propWithQuotes = "";
            // OriginalRecord is the stored row that passed the version and ownership checks, and
            // every comparison below is made against it.
            ExpectedDuration OriginalRecord = await CRUD.ValidatePost(Entry);
            // EntryID forms the only condition of the update. ColumnString is then reused as
            // scratch for each new value, and propWithQuotes for the stored one.
            ColumnString = Entry.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            ConditionString = ConditionString + SqlKeywords.AND + ExpectedDurationColumn.EntryID + MyConstants.SQLConstants.EQUALS + ColumnString;
            ColumnString = Entry.ExpectedDurationName.valNull(); propWithQuotes = OriginalRecord.ExpectedDurationName.valNull();
            // A column joins the SET list only when its valNull text differs from the stored
            // row's. For example, stored ExpectedHours 2 and entry 3 append COMMA, ExpectedHours,
            // EQUALS and 3, while equal values, including two nulls, add nothing.
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.ExpectedDurationName + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.ExpectedMinutes.ToString().valNull(true); propWithQuotes = OriginalRecord.ExpectedMinutes.ToString().valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.ExpectedMinutes + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.ExpectedHours.ToString().valNull(true); propWithQuotes = OriginalRecord.ExpectedHours.ToString().valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.ExpectedHours + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.ExpectedDays.ToString().valNull(true); propWithQuotes = OriginalRecord.ExpectedDays.ToString().valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.ExpectedDays + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.ExpectedWeeks.ToString().valNull(true); propWithQuotes = OriginalRecord.ExpectedWeeks.ToString().valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.ExpectedWeeks + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.ExpectedMonths.ToString().valNull(true); propWithQuotes = OriginalRecord.ExpectedMonths.ToString().valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.ExpectedMonths + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.UpdatedBy.ToString().valNull(true); propWithQuotes = OriginalRecord.UpdatedBy.ToString().valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.UpdatedBy + MyConstants.SQLConstants.EQUALS + ColumnString; }
            // UpdatedOn is compared as formatted date text, so two times that format to the same
            // string count as unchanged.
            ColumnString = Entry.UpdatedOn.ToDateString().valNull(); propWithQuotes = OriginalRecord.UpdatedOn.ToDateString().valNull();
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.UpdatedOn + MyConstants.SQLConstants.EQUALS + ColumnString; }
            ColumnString = Entry.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); propWithQuotes = OriginalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (ColumnString != propWithQuotes) { QueryString = QueryString + MyConstants.SQLConstants.COMMA + ExpectedDurationColumn.IsDeleted + MyConstants.SQLConstants.EQUALS + ColumnString; }
            // When no column changed, the method returns null rather than an empty list and sends
            // no SQL, so callers must handle a null result.
            if (QueryString == "") { return null; } //Nothing to Update
            // Substring(2) and Substring(5) strip the leading COMMA and AND, which assumes those
            // constants are two and five characters long. Any WHERE keyword text in the condition
            // is rewritten to AND.
            var DBTaskResult = await MyCode.Utils.K(ExpectedDurationTable.TABLE, QueryString.Substring(2), ConditionString.Substring(5).Replace(SqlKeywords.WHERE, SqlKeywords.AND));
            return DTO.ExpectedDuration(DBTaskResult);
        }

        /// <summary>
        /// Deletes the Record from the Database
        /// </summary>
        /// <param name="Entry"></param>
        /// <returns></returns>
        public static async Task<int> ExpectedDurationDel(ExpectedDuration Entry)
        {
            // Delete validation runs first, then ValidatePost. Its exceptions for an unknown id, a
            // stale row version or a refused user stop the delete before any SQL is sent.
            await BusinessLogic.ValidateBeforePost(Entry, MyCode.Utils.CrudAction.Delete);
            string QueryString = "";
            ExpectedDuration OriginalRecord = await CRUD.ValidatePost(Entry);
            string EntryIDStr = Entry.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryIDStr))
            {
                EntryIDStr = MyConstants.SQLConstants.ZERO;
            }
            // Builds text of the form " AND EntryID = n" from the shared constants. Substring(5)
            // removes the leading AND before Utils.M receives it, and Utils.M's int result is
            // returned as is.
            QueryString = QueryString + SqlKeywords.AND + ExpectedDurationColumn.EntryID + MyConstants.SQLConstants.EQUALS + EntryIDStr;

            return await MyCode.Utils.M(ExpectedDurationTable.TABLE, QueryString.Substring(5).Replace(SqlKeywords.WHERE, SqlKeywords.AND));
        }

        static async Task<ExpectedDuration> ValidatePost(ExpectedDuration Entry)
        {
            // Resolves to the int overload at the end, which passes EntryID as @EntryID. Anything
            // but exactly one row raises INVALID_ID.
            List<ExpectedDuration> CurrentRow = await CRUD.ExpectedDuration(Entry.EntryID);
            if (CurrentRow == null || CurrentRow.Count != 1) { throw new Exception(MyConstants.Validation.INVALID_ID); }  //Invalid ID
            ExpectedDuration currentRecord = CurrentRow[0];
            // The caller's SysRowVersion must equal the stored one; otherwise the save is rejected
            // as based on stale data.
            if (currentRecord.SysRowVersion != Entry.SysRowVersion) { throw new Exception(MyConstants.Validation.INVALID_ROW_VERSION); }  //Invalid version of the data
            // The ownership checks run only when both ids are present and differ. The same user,
            // or a missing id, simply returns the row.
            if (Entry.UpdatedBy.HasValue && currentRecord.CreatedBy.HasValue && currentRecord.CreatedBy.Value != Entry.UpdatedBy.Value)
            {

                // An undeleted rcs_user_settings row for the updater ends the checks and allows
                // the change.
                List<Config> UserDetails = await DTO.Config(MyConstants.SQLConstants.SELECT_ALL_FROM + Globals.DBTable.rcs_user_settings + MyConstants.SQLConstants.WHERE_FIRST_CONDITION + Globals.DBColumn.Common.EntryID + " = " + Entry.UpdatedBy.Value.ToString() + MyConstants.SQLConstants.AND + Globals.DBColumn.Common.IsDeleted + " = 0");
                if (UserDetails != null && UserDetails.Count > 0)
                {
                    return currentRecord;
                }
                // Looks up the creator with the session's user and session ids, using ZERO where
                // the session lacks them. A creator who is not found, inactive or deleted skips
                // the relationship test, and the row is returned.
                List<UserData> Admin = await DTO.UserData(Statements.Select.USER_DATA + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyConstants.SQLConstants.ZERO) + Statements.Select.USER_DATA_SESSION + MyCode.Utils.GetSessionValue(Sessions.SessionID, MyConstants.SQLConstants.ZERO) + Statements.Select.USER_DATA_FILTER + Globals.DBColumn.Common.EntryID + MyConstants.SQLConstants.EQUALS + currentRecord.CreatedBy.Value.ToString() + Statements.Select.USER_DATA_PAGE_NUMBER + 1.ToString() + Statements.Select.USER_DATA_PAGE_SIZE + 1.ToString());

                if (Admin != null && Admin.Count > 0 && Admin[0].IsActive && !Admin[0].IsDeleted)
                {
                    // Counts undeleted rcs_user_relationship rows that pair the updater, as USER,
                    // with the creator, as ADMIN.
                    DataTable dt = await MyCode.Utils.GetDTAsync(SqlKeywords.SELECTCOUNT + Globals.DBTable.rcs_user_relationship + SqlKeywords.WHERE + Globals.DBColumn.USER + MyConstants.SQLConstants.EQUALS + Entry.UpdatedBy.Value.ToString() + SqlKeywords.AND
                        + Globals.DBColumn.ADMIN + MyConstants.SQLConstants.EQUALS + currentRecord.CreatedBy.Value.ToString() + SqlKeywords.AND + Globals.DBColumn.Common.IsDeleted + MyConstants.SQLConstants.EQUALS + 0.ToString());

                    // No row, or a first cell equal to COUNT_ZERO, refuses the change with
                    // DETAILS_MODIFY.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == MyConstants.SQLConstants.COUNT_ZERO)
                    {
                        throw new Exception(MyConstants.Validation.DETAILS_MODIFY);
                    }
                    dt = null;
                }
            }
            return currentRecord;
        }
        

         /// <summary>
        /// Get ExpectedDuration
        /// </summary>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDuration()
        {
            // Uses an empty filter with Utils' default page number and size.
            return DTO.ExpectedDuration(await MyCode.Utils.V(Models.ExpectedDuration.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Gets List of ExpectedDuration with the search text
        /// </summary>
        /// <param name="strSearchText"></param>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDurationWithSearchText(string strSearchText)
        {
            // Unlike the other reads, the exempt value here is the ZERO constant, not the word
            // null. Any other text longer than 150 characters throws, so 151 characters fail and
            // 150 pass.
            if (strSearchText.ToLower() != MyConstants.SQLConstants.ZERO && strSearchText.Length > 150)
            {
                throw new Exception(MyConstants.Validation.SEARCH_STRING_LENGTH_MSG);
            }
            // The search text is quoted by SingleQuotesExceptNull and appended to SEARCH_QUERY,
            // which must end where a value can follow.
            return DTO.ExpectedDuration(await MyCode.Utils.V(ExpectedDurationTable.SEARCH_QUERY + MyCode.Utils.SingleQuotesExceptNull(strSearchText)));
        }

        /// <summary>
        /// Gets List of ExpectedDuration with CompanyEntryID
        /// </summary>
        /// <param name="CompanyEntryID"></param>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDurationWithCompanyEntryID(int CompanyEntryID)
        {
            // The id is formatted with the invariant culture and joined to the COMPANY_ID column
            // constant with EQUALS. No ALL query or paging is added.
            return DTO.ExpectedDuration(await MyCode.Utils.V(Globals.DBColumn.COMPANY_ID+MyConstants.SQLConstants.EQUALS + CompanyEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Gets List of ExpectedDuration with FilterString
        /// </summary>
        /// <param name="FilterString"></param>
        /// <param name="PageNumber"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDurationWithFilterString(string FilterString, int PageNumber, int PageSize)
        {
            // FilterString and the paging values go straight into ExpectedDuration.ALL, with
            // nothing appended.
            return DTO.ExpectedDuration(await MyCode.Utils.V((Models.ExpectedDuration.ALL(FilterString,PageNumber, PageSize))));
        }

        /// <summary>
        /// Gets List of ExpectedDuration with FilterString and a column value
        /// </summary>
        /// <param name="FilterString"></param>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <param name="PageNumber"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDurationWithFilterString(string FilterString, string ColumnName, int ColumnValue, int PageNumber, int PageSize)
        {
            // Appends AND, ColumnName, EQUALS and the value after the paged query. ColumnName is
            // used as given, so it must already be a valid column reference for that query.
            return DTO.ExpectedDuration(await MyCode.Utils.V(Models.ExpectedDuration.ALL(FilterString, PageNumber, PageSize) + SqlKeywords.AND + ColumnName + MyConstants.SQLConstants.EQUALS + ColumnValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Gets List of ExpectedDuration with FilterString and UserID
        /// </summary>
        /// <param name="FilterString"></param>
        /// <param name="PageNumber"></param>
        /// <param name="PageSize"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public static async Task<List<ExpectedDuration>> ExpectedDurationWithFilterString(string FilterString, int PageNumber, int PageSize, string UserID)
        {
            // UserID is appended raw after the paged query, so it must carry its own SQL
            // connector, such as a leading AND.
            return DTO.ExpectedDuration(await MyCode.Utils.V((Models.ExpectedDuration.ALL(FilterString, PageNumber, PageSize)) + UserID));
        }

         #endregion

        public static async Task<List<ExpectedDuration>> ExpectedDuration(int EntryID)
        {
            // Unlike the other reads, the id is passed as the @EntryID SqlParameter instead of
            // being spliced into the text. This is the read ValidatePost uses for its reload.
            return DTO.ExpectedDuration(await Utils.V("SELECT * FROM [dbo].[tbExpectedDuration] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
