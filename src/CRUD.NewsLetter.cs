/*
 * Handles create, read, update and delete for newsletter rows in tbNewsLetter. Create and Update
 * turn the model into SQL text fragments: column lists, value lists, assignments and
 * where-clauses. Each fragment starts with a separator that is cut off before the fragment goes to
 * a Utils helper. Reads send stored-procedure call text or select SQL to Utils.V and map the
 * reader through DTO.NewsLetter. Update and Delete run BusinessLogic.ValidateBeforePost and then
 * GetSavedNewsLetter, which must succeed before any write is attempted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Create
        public static async Task<List<NewsLetter>> Create(NewsLetter newsletter)
        {
            // Validate and business logic pre-processing (not in function below, as required by new data + any pending updates to form controls)
            await BusinessLogic.ValidateBeforePost(newsletter, Utils.CrudAction.Create);

            // Four fragments are built in parallel, and every piece is added with a leading ","
            // (or " AND " for the where-clause) so the first separator can be cut with Substring
            // just before the call; for example strFun becomes ",NewsLetterName,FrequencyFK,..."
            // and Substring(1) leaves "NewsLetterName,FrequencyFK,...".
            string strFunParam = "";
            string strFun = "";
            string strFunParamValue = "";
            string strFunWhere = "";

            string formFieldValue = ""; // Temp variable to receive Form field value

            // Get submitted input values; we will process using our function later

            // NewsLetterName

            formFieldValue = Utils.valNull(newsletter.NewsLetterName);

            // NewsLetterName is the only where-clause term, so after Substring(5) removes the
            // leading " AND " the clause passed on is just "NewsLetterName = " followed by the
            // formatted name.
            strFunWhere = strFunWhere + " AND NewsLetterName = " + formFieldValue;

            // The column list, value list and assignment list must receive each column in the same
            // order, or values would line up with the wrong columns.
            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",NewsLetterName";

            strFunParam = strFunParam + ",NewsLetterName = " + formFieldValue;

            // FrequencyFK

            formFieldValue = Utils.valNull(newsletter.FrequencyFK.ToString(), true);

            // FrequencyFK and the other numeric and flag columns are passed to valNull with true,
            // while the name and dates are passed without it.
            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",FrequencyFK";

            strFunParam = strFunParam + ",FrequencyFK = " + formFieldValue;

            // LastIssueDate

            formFieldValue = Utils.valNull(Utils.ToDateString(newsletter.LastIssueDate));

            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",LastIssueDate";

            strFunParam = strFunParam + ",LastIssueDate = " + formFieldValue;

            // IsDefault

            formFieldValue = Utils.valNull(newsletter.IsDefault.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",IsDefault";

            strFunParam = strFunParam + ",IsDefault = " + formFieldValue;

            // CreatedBy

            formFieldValue = Utils.valNull(newsletter.CreatedBy.ToString(), true);

            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",CreatedBy";

            strFunParam = strFunParam + ",CreatedBy = " + formFieldValue;

            // CreatedOn

            formFieldValue = Utils.valNull(Utils.ToDateString(newsletter.CreatedOn));

            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",CreatedOn";

            strFunParam = strFunParam + ",CreatedOn = " + formFieldValue;

            // UpdatedBy

            formFieldValue = "NULL";

            // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
            // whatever the submitted model holds.
            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",UpdatedBy";

            strFunParam = strFunParam + ",UpdatedBy = " + formFieldValue;

            // UpdatedOn

            formFieldValue = "NULL";

            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",UpdatedOn";

            strFunParam = strFunParam + ",UpdatedOn = " + formFieldValue;

            // IsDeleted

            formFieldValue = "0";

            strFunParamValue = strFunParamValue + "," + formFieldValue;

            strFun = strFun + ",IsDeleted";

            strFunParam = strFunParam + ",IsDeleted = " + formFieldValue;

            // Every column above is appended unconditionally, so none of the fragments is empty
            // when Substring cuts its separator.
            SqlDataReader dr = await Utils.I("tbNewsLetter"
                , strFun.Substring(1)
                , strFunParamValue.Substring(1)
                , strFunParam.Substring(1)
                , strFunWhere.Substring(5).Replace(",", ","));

            // Request the captured input values
            return DTO.NewsLetter(dr);
        }

        // Get List
        public static async Task<List<NewsLetter>> ForSelect()
        {
            // dr is "database result"
            SqlDataReader dr = await Utils.V(Models.NewsLetter.ALL());

            // Request the captured input values
            return DTO.NewsLetter(dr);
        }

        /// <summary>
        /// The ID is formatted with the invariant culture and appended to the procedure call, so
        /// entry 42 becomes "[apps].[NewsLetter.Select] 42"; GetSavedNewsLetter uses this to load
        /// the stored row.
        /// </summary>
        public static async Task<List<NewsLetter>> NewsLetter(int entryID)
        {
            // dr is "database result"
            SqlDataReader dr = await Utils.V("[apps].[NewsLetter.Select] " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // Request the captured input values
            return DTO.NewsLetter(dr);
        }

        /// <summary>
        /// A null argument throws NullReferenceException at ToLower. Because &amp; does not
        /// short-circuit, both conditions are always evaluated, and the text "null" in any case
        /// skips the 50-character limit.
        /// </summary>
        public static async Task<List<NewsLetter>> NewsLetterByName(string newsLetterName)
        {
            // dr is "database result"
            if ((newsLetterName.ToLower() != "null") & (newsLetterName.Length > 50))
            {
                // A name of 51 characters ends here before any database call.
                throw new Exception("Provided newsLetterName with more than 50 characters.");
            }

            SqlDataReader dr = await Utils.V("[apps].[NewsLetter.SelectByName] " + Utils.SingleQuotesExceptNull(newsLetterName));

            // Request the captured input values
            return DTO.NewsLetter(dr);
        }

        // Get List
        public static async Task<List<NewsLetter>> NewsLetter(string searchInNewsLetterNameAndFrequency = "", int pageNumber = 1, int entriesPerPage = 25)
        {
            // dr is "database result"
            SqlDataReader dr = await Utils.V(Models.NewsLetter.ALL(searchInNewsLetterNameAndFrequency, pageNumber, entriesPerPage));

            // Request the captured input values
            return DTO.NewsLetter(dr);
        }

        // Get List {Both}
        public static async Task<List<NewsLetter>> ByFK(int frequencyFK, int pageNumber = 1, int entriesPerPage = 25)
        {
            // dr is "database result"
            SqlDataReader dr = await Utils.V(new Models.NewsLetter()._SelectSQL + " WHERE FrequencyFK = @FrequencyFK ORDER BY EntryID OFFSET @Skip ROWS FETCH NEXT @PageSize ROWS ONLY",
                new SqlParameter("@FrequencyFK", frequencyFK), new SqlParameter("@Skip", (pageNumber - 1) * entriesPerPage), new SqlParameter("@PageSize", entriesPerPage));

            // Request the captured input values
            return DTO.NewsLetter(dr);
        }

        // Update
        public static async Task<List<NewsLetter>> Update(NewsLetter newsletter)
        {
            // Validate and business logic pre-processing (not in function below, as required by new data + any pending updates to form controls)
            await BusinessLogic.ValidateBeforePost(newsletter, Utils.CrudAction.Edit);

            // strFunParam gathers SET assignments for changed columns only, and strFunParamValue
            // holds the where-clause that identifies the row by EntryID.
            string strFunParam = "";
            string strFunParamValue = "";
            string formFieldValue = ""; // Temp variable to receive Form field value

            // Loading the saved row comes before change detection: it throws when the row is
            // missing, has a different SysRowVersion, or may not be changed by the current editor.
            var savedNewsLetter = await GetSavedNewsLetter(newsletter);

            // Build "Where Clause" for the editable record
            formFieldValue = Utils.valNull(newsletter.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The leading " AND " is removed by Substring(5) when the update is sent.
            strFunParamValue = strFunParamValue + " AND EntryID = " + formFieldValue;

            // Build Update Parameters for the editable record. NOTE: Any required UPDATE validation/preparation should be complete before parameterizing post here
            if (Utils.valNull(newsletter.NewsLetterName) != Utils.valNull(savedNewsLetter.NewsLetterName))
                strFunParam = strFunParam + ",NewsLetterName = " + Utils.valNull(newsletter.NewsLetterName);

            // Each column is compared as its formatted text against the saved row, and an
            // assignment is appended only when they differ; with a saved FrequencyFK of 3,
            // submitting 3 adds nothing while submitting 5 adds a FrequencyFK assignment.
            if (Utils.valNull(newsletter.FrequencyFK.ToString(), true) != Utils.valNull(savedNewsLetter.FrequencyFK.ToString(), true))
                strFunParam = strFunParam + ",FrequencyFK = " + Utils.valNull(newsletter.FrequencyFK.ToString(), true);

            if (Utils.valNull(Utils.ToDateString(newsletter.LastIssueDate)) != Utils.valNull(Utils.ToDateString(savedNewsLetter.LastIssueDate)))
                strFunParam = strFunParam + ",LastIssueDate = " + Utils.valNull(Utils.ToDateString(newsletter.LastIssueDate));

            if (Utils.valNull(newsletter.IsDefault.ToString(System.Globalization.CultureInfo.InvariantCulture), true) != Utils.valNull(savedNewsLetter.IsDefault.ToString(System.Globalization.CultureInfo.InvariantCulture), true))
                strFunParam = strFunParam + ",IsDefault = " + Utils.valNull(newsletter.IsDefault.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // CreatedBy and CreatedOn are never compared, so Update leaves them as they were
            // stored.
            if (Utils.valNull(newsletter.UpdatedBy.ToString(), true) != Utils.valNull(savedNewsLetter.UpdatedBy.ToString(), true))
                strFunParam = strFunParam + ",UpdatedBy = " + Utils.valNull(newsletter.UpdatedBy.ToString(), true);

            if (Utils.valNull(Utils.ToDateString(newsletter.UpdatedOn)) != Utils.valNull(Utils.ToDateString(savedNewsLetter.UpdatedOn)))
                strFunParam = strFunParam + ",UpdatedOn = " + Utils.valNull(Utils.ToDateString(newsletter.UpdatedOn));

            if (Utils.valNull(newsletter.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true) != Utils.valNull(savedNewsLetter.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true))
                strFunParam = strFunParam + ",IsDeleted = " + Utils.valNull(newsletter.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // With no differing column the method returns null rather than an empty list, and no
            // update is sent, so callers must handle a null result.
            if (strFunParam == "") // No changes
            {
                return null;
            }
            else
            {
                // strFunParam is known to be non-empty here, so Substring(1) only removes the
                // leading comma.
                SqlDataReader dr = await Utils.K("tbNewsLetter"
                    , strFunParam.Substring(1)
                    , strFunParamValue.Substring(5).Replace(",", ","));

                // Request the captured input values
                return DTO.NewsLetter(dr);
            }
        }

        // Delete
        public static async Task<int> Delete(NewsLetter newsletter)
        {
            // Validate and business logic pre-processing (not in function below, as required by new data + any pending updates to form controls)
            await BusinessLogic.ValidateBeforePost(newsletter, Utils.CrudAction.Delete);

            // The GetSavedNewsLetter call below acts as a gate: if the row is missing, was changed
            // since it was loaded, or may not be changed by this user, it throws and no delete is
            // attempted.
            string strFunParamValue = "";
            string strEntryID = ""; // Temp variable to receive the EntryID column's value

            // Get the saved record
            var savedNewsLetter = await GetSavedNewsLetter(newsletter);

            // Get value of the EntryID column
            strEntryID = newsletter.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Check if value is null
            if (string.IsNullOrEmpty(strEntryID))
            {
                // The "NULL" text keeps the where-clause well formed for an empty EntryID string.
                strEntryID = "NULL";
            }

            // Build "Where Clause" for the editable record
            strFunParamValue = strFunParamValue + " AND EntryID = " + strEntryID;

            // Update(delete) the record
            int result = await Utils.M("tbNewsLetter", strFunParamValue.Substring(5).Replace(",", ","));

            return result;
        }

        // Get the saved record and check that it may be changed by the current user
        private static async Task<NewsLetter> GetSavedNewsLetter(NewsLetter newsletter)
        {
            // The lookup goes through NewsLetter(int), the same path the single-record read uses.
            var savedNewsLetterList = await NewsLetter(newsletter.EntryID);

            // Exactly one row is required, so zero rows and duplicate rows both raise the same
            // error.
            if (savedNewsLetterList == null || savedNewsLetterList.Count != 1)
                throw new Exception("The record could not be found.");

            var savedNewsLetter = savedNewsLetterList[0];

            // SysRowVersion works as an optimistic-concurrency check: the client must submit the
            // version it loaded, and any later save by someone else makes the values differ.
            if (savedNewsLetter.SysRowVersion != newsletter.SysRowVersion)
                throw new Exception("The record was changed by another user. Please reload it and try again.");

            // The editing user is the one signed in to the current session; the submitted UpdatedBy is only used when there is no session user
            var sessionUserValue = Convert.ToString(Utils.GetSessionValue(Sessions.UserEntryID, "NULL"), CultureInfo.InvariantCulture);
            int sessionUserID;
            // If the session user value parses as an integer it becomes the editor; otherwise, as
            // with the "NULL" default, the submitted UpdatedBy is used and may itself be empty.
            var editorID = int.TryParse(sessionUserValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out sessionUserID) ? sessionUserID : newsletter.UpdatedBy;

            // The ownership check runs only when the editor and the creator are both known and
            // differ; editing your own record, or a record with no known editor or creator, goes
            // straight to the final return.
            if (editorID.HasValue && savedNewsLetter.CreatedBy.HasValue && savedNewsLetter.CreatedBy.Value != editorID.Value)
            {
                // Any Config row for 'EditOthersRecords' belonging to the editor grants access at
                // once, without the creator lookup.
                var editorConfig = await DTO.Config("[apps].[Config.SelectByUser] " + editorID.Value.ToString() + ", 'EditOthersRecords'");

                if (editorConfig != null && editorConfig.Count > 0)
                {
                    return savedNewsLetter;
                }

                // The creator's user data is looked up using the session user and session ID
                // together with the creator's ID.
                var creatorData = await DTO.UserData("[apps].[UserData.Select] " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', " + savedNewsLetter.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());

                // CanEditRecordOf is consulted only when the creator was found, is active and is
                // not deleted; otherwise the editor passes without that check.
                if (creatorData != null && creatorData.Count > 0 && creatorData[0].IsActive && !creatorData[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("SELECT [apps].[CanEditRecordOf](" + editorID.Value.ToString() + "," + savedNewsLetter.CreatedBy.Value.ToString() + ")", false, "", "");

                    // An empty or missing result, or a first cell of "0", counts as denial.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }

            return savedNewsLetter;
        }
    }
}
