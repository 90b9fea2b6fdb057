/*
 * Reads, updates and deletes rows of the GarvarenNewsComment table. Each path builds SQL text,
 * awaits V on it and hands the result to DTO.NewsComment to get a list. The read overloads differ
 * only in how filter, paging and ordering text is attached, and caller-supplied fragments are
 * checked first. Edit and Delete both await BusinessLogic.ValidateBeforePost and then Edity. Edity
 * reloads the stored row by EntryID, refuses a mismatched SysRowVersion and checks rights when the
 * updater is not the creator. Edit then sends only the changed columns to Utils.K, and Delete
 * passes an EntryID condition to Utils.M.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Caching;
using static ErpWeb.Services.MyCode.Utils;
using System.Net.Http;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty filter with PageNumberDefault and PageSizeDefault, so the result is
        /// whatever NewsComment.ALL yields with no filter.
        /// </summary>
        public static async Task<List<NewsComment>> NewsComment()
        {
            var raw = await V(ErpWeb.Services.Models.NewsComment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NewsComment(raw);
        }

        public static async Task<List<NewsComment>> NewsComment(int id)
        {
            // The id is written with the invariant culture, so it appears as plain digits. Edity
            // treats any result count other than one as a missing row.
            var raw = await V("select * from GarvarenNewsComment (nolock) where EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsComment(raw);
        }

        public static async Task<List<NewsComment>> NewsComment(string userDataFK, string newsFK, string whereCustom)
        {
            // Each key must be the literal text null in any case or parse as an int. For example
            // "42" and "NULL" pass, while "4a" throws before any query is built.
            if (userDataFK.ToLower() != "null" && !int.TryParse(userDataFK, out int intTest))
                throw new Exception("invalid id for userDataFK");
            if (newsFK.ToLower() != "null" && !int.TryParse(newsFK, out intTest))
                throw new Exception("invalid id for newsFK");
            // whereCustom is limited to 100 characters unless it is the literal null. Only its
            // length is checked here.
            if (whereCustom.ToLower() != "null" && whereCustom.Length > 100)
                throw new Exception("whereCustom is too long");
            // Both keys are wrapped in # marks and whereCustom passes through
            // SingleQuotesExceptNull. All three are joined by and in one where clause, and rows
            // come back ordered by EntryID.
            var raw = await V("select * from GarvarenNewsComment (nolock) where UserDataFK = #" + userDataFK + "# and NewsFK = #" + newsFK + "# and "
                + SingleQuotesExceptNull(whereCustom) + " order by EntryID");
            return DTO.NewsComment(raw);
        }

        public static async Task<List<NewsComment>> NewsComment(string whereCustom, int pageNumber, int rowsPerPage)
        {
            var raw = await V(ErpWeb.Services.Models.NewsComment.ALL(whereCustom, pageNumber, rowsPerPage));
            return DTO.NewsComment(raw);
        }

        public static async Task<List<NewsComment>> NewsComment(string whereCustom, int pageNumber, int rowsPerPage, string extraWhere)
        {
            // extraWhere is appended directly after the text NewsComment.ALL returns, so it must
            // pass IsFilterCondition or the method throws before the query runs.
            if (!IsFilterCondition(extraWhere)) throw new Exception("Invalid filter");
            var raw = await V(ErpWeb.Services.Models.NewsComment.ALL(whereCustom, pageNumber, rowsPerPage) + extraWhere);
            return DTO.NewsComment(raw);
        }

        public static async Task<List<NewsComment>> NewsComment(string whereCustom, string orderby, int orderbyColumnIndex, int pageNumber, int rowsPerPage)
        {
            if (!IsFilterCondition(orderby)) throw new Exception("Invalid filter");
            // Builds an order by with two keys: the checked orderby text, then the column index.
            // For example orderby "Title" with index 2 appends " order by Title, 2".
            var raw = await V(ErpWeb.Services.Models.NewsComment.ALL(whereCustom, pageNumber, rowsPerPage) + " order by " + orderby + ", " + orderbyColumnIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.NewsComment(raw);
        }

        /// <summary>
        /// Validates first, then loads the stored row through Edity. Each column's valNull text on
        /// the model is compared with the stored row's, and only differing columns are added to
        /// sqlSet as ", Col = value".
        /// </summary>
        public static async Task<List<NewsComment>> Edit(NewsComment model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Edit);
            string sqlSet = "", sqlWhere = "", newValue = "", oldValue = "";
            NewsComment old = await Edity(model);
            // EntryID only forms the row condition and is never set. sqlWhere starts with " and "
            // so that prefix can be cut off later.
            newValue = valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + " and EntryID = " + newValue;
            newValue = valNull(model.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(old.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sqlSet = sqlSet + ", UserDataFK = " + newValue;
            newValue = valNull(model.NewsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(old.NewsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sqlSet = sqlSet + ", NewsFK = " + newValue;
            // Title and Body are passed to valNull without the true argument used for the numeric
            // and flag columns.
            newValue = valNull(model.Title);
            oldValue = valNull(old.Title);
            if (newValue != oldValue) sqlSet = sqlSet + ", Title = " + newValue;
            newValue = valNull(model.Body);
            oldValue = valNull(old.Body);
            if (newValue != oldValue) sqlSet = sqlSet + ", Body = " + newValue;
            newValue = valNull(model.upVoteCount.ToString(), true);
            oldValue = valNull(old.upVoteCount.ToString(), true);
            if (newValue != oldValue) sqlSet = sqlSet + ", upVoteCount = " + newValue;
            newValue = valNull(model.downVoteCount.ToString(), true);
            oldValue = valNull(old.downVoteCount.ToString(), true);
            if (newValue != oldValue) sqlSet = sqlSet + ", downVoteCount = " + newValue;
            newValue = valNull(model.UpdatedBy.ToString(), true);
            oldValue = valNull(old.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sqlSet = sqlSet + ", UpdatedBy = " + newValue;
            // Dates are compared after ToDateString, so two values that format to the same string
            // count as unchanged.
            newValue = valNull(ToDateString(model.UpdatedOn));
            oldValue = valNull(ToDateString(old.UpdatedOn));
            if (newValue != oldValue) sqlSet = sqlSet + ", UpdatedOn = " + newValue;
            newValue = valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sqlSet = sqlSet + ", IsDeleted = " + newValue;
            // When no column differs, nothing is sent and null is returned rather than an empty
            // list, so callers must handle null.
            if (sqlSet == "") return null;
            // Substring(2) drops the leading ", " of sqlSet and Substring(5) drops the leading "
            // and " of sqlWhere. For example ", Title = x, Body = y" becomes "Title = x, Body =
            // y". Any "= null" in the condition is turned into "is null".
            var raw = await Utils.K("GarvarenNewsComment", sqlSet.Substring(2), sqlWhere.Substring(5).Replace("= null", "is null"));
            return DTO.NewsComment(raw);
        }

        /// <summary>
        /// Returns the stored row that Edit and Delete act on. It throws when EntryID does not
        /// match exactly one row, or when SysRowVersion differs from the caller's copy, which
        /// refuses writes based on stale data.
        /// </summary>
        private static async Task<NewsComment> Edity(NewsComment model)
        {
            List<NewsComment> old = await NewsComment(model.EntryID);
            if (old == null || old.Count != 1) throw new Exception("Item doesn't exists");
            if (old[0].SysRowVersion != model.SysRowVersion) throw new Exception("Expired. Someone else had updated my data since.");
            // Rights checks run only when UpdatedBy and CreatedBy are both set and differ; a user
            // changing their own row skips them.
            if (model.UpdatedBy != null && old[0].CreatedBy != null && (int)old[0].CreatedBy != (int)model.UpdatedBy) {
                // If the updater has an active Config row tied to a role function listed for table
                // news with ActionType 0, the stored row is returned at once.
                List<Config> authorizeRead = await DTO.Config($"SELECT C.* FROM Config C (nolock), UserDataApplicationRoleFunction UDARF (nolock) WHERE C.ApplicationRoleFunctionFK = UDARF.ApplicationRoleFunctionFK AND UDARF.UserDataFK = {model.UpdatedBy.Value} AND C.IsActive=1 AND C.IsDeleted=0 AND UDARF.IsActive = 1 AND UDARF.IsDeleted = 0 AND UDARF.ApplicationRoleFunctionFK IN (SELECT ApplicationRoleFunctionFK FROM [vApplicationRoleFunction_ByTableName] (nolock) WHERE TableName = 'news' AND ActionType = 0)");
                if (authorizeRead != null && authorizeRead.Count > 0) return old[0];
                // Otherwise the creator is looked up among active users who share a role with the
                // session's user. If none is found, no further check runs and the row is returned.
                List<UserData> userDataForUpdater = await DTO.UserData($"select * from UserData UD (nolock) where ApplicationRoleFK in (select distinct(ApplicationRoleFK) from UserData UD2 (nolock) where UD2.EntryID = {GetSessionValue(Sessions.UserEntryID, "null")} and UD2.SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null"))}) and UD.EntryID = {old[0].CreatedBy.Value} and UD.IsActive = {1} and UD.IsDeleted = {0}");
                if (userDataForUpdater != null && userDataForUpdater.Count > 0 && userDataForUpdater[0].IsActive && !userDataForUpdater[0].IsDeleted) {
                    // Asks fnUserRead about the updater and creator for table news. A missing row
                    // or a first cell of 0 throws the not-authorized error.
                    DataTable isAuthorized = await GetDTAsync($"SELECT dbo.fnUserRead('news', {model.UpdatedBy.Value}, {old[0].CreatedBy.Value})", false, "", "");
                    if (isAuthorized == null || isAuthorized.Rows.Count == 0 || isAuthorized.Rows[0][0].ToString() == "0")
                        throw new Exception("Not Authorized to EDIT others records");
                    isAuthorized = null;
                }
                authorizeRead = null; userDataForUpdater = null;
            }
            return old[0];
        }

        public static async Task<int> Delete(NewsComment model)
        {
            await BusinessLogic.ValidateBeforePost(model, CrudAction.Delete);
            NewsComment old = await Edity(model);
            string sqlStatement = "", paramStr = "";
            paramStr = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(paramStr)) paramStr = "null";
            sqlStatement = sqlStatement + " and EntryID = " + paramStr;
            return await Utils.M("GarvarenNewsComment", sqlStatement.Substring(5).Replace("= null", "is null"));
        }
    }
}
