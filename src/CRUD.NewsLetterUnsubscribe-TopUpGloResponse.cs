/*
 * Reads, inserts, updates and deletes NewsLetterUnsubscribe rows and lists TopUpGloResponse rows.
 * Each method builds SQL text, hands it to V, I, K or M, and maps the returned reader through DTO.
 * Insert, Update and Delete first await BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Update and Delete then call CheckNewsLetterUnsubscribe, which reloads the stored row
 * by EntryID and throws unless the row exists once, carries the same SysRowVersion and, when the
 * editor is not the creator, passes the ownership checks. Update sends only the columns whose
 * values differ from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default first page, using an empty search string and the page number and
        /// size defaults from Utils.
        /// </summary>
        public static async Task<List<NewsLetterUnsubscribe>> NewsLetterUnsubscribe()
        {
            using (SqlDataReader DR = await V(global::ErpWeb.Services.Models.NewsLetterUnsubscribe.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                return DTO.NewsLetterUnsubscribe(DR);
        }
        /// <summary>
        /// EntryID is written with the invariant culture so the number has no culture-specific
        /// formatting. The list may be empty, which CheckNewsLetterUnsubscribe treats as not found.
        /// </summary>
        public static async Task<List<NewsLetterUnsubscribe>> NewsLetterUnsubscribe(int EntryID)
        {
            using (SqlDataReader DR = await V("Select * From NewsLetterUnsubscribe Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)))
                return DTO.NewsLetterUnsubscribe(DR);
        }
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(string Name, int PageNo, int PageSize, string FilterID)
        {
            // FilterID is appended directly after the paged query text from TopUpGloResponse.ALL,
            // so it must pass IsFilterCondition first; otherwise an exception with the message
            // Invalid filter is thrown and nothing is queried.
            if (!IsFilterCondition(FilterID)) throw new Exception("Invalid filter");
            using (SqlDataReader DR = await V(global::ErpWeb.Services.Models.TopUpGloResponse.ALL(Name, PageNo, PageSize) + FilterID))
                return DTO.TopUpGloResponse(DR);
        }
        public static async Task<List<NewsLetterUnsubscribe>> Insert(NewsLetterUnsubscribe NewsLetterUnsubscribe)
        {
            // Validation runs before any SQL is built, so a rejected record never reaches I.
            await BusinessLogic.ValidateBeforePost(NewsLetterUnsubscribe, Utils.CrudAction.Create);
            // Four accumulators are built in step. Columns and Values hold the insert lists,
            // ColumnsNValues holds [Column]=value pairs, and Conditions collects only the two
            // foreign keys. Each piece starts with a separator that is cut off before the call.
            string Columns = "", Conditions = "", Val = "", Values = "", ColumnsNValues = "";
            Val = valNull(NewsLetterUnsubscribe.CustomerEmailFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions += " And CustomerEmailFK = " + Val; Values += ", " + Val; Columns += ", CustomerEmailFK"; ColumnsNValues += ", [CustomerEmailFK]=" + Val;
            Val = valNull(NewsLetterUnsubscribe.NewsLetterFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions += " And NewsLetterFK = " + Val; Values += ", " + Val; Columns += ", NewsLetterFK"; ColumnsNValues += ", [NewsLetterFK]=" + Val;
            // CreatedBy and CreatedOn come from the model, while UpdatedBy and UpdatedOn are
            // always ErpNull and IsDeleted is always 0, whatever the caller supplied.
            Val = valNull(NewsLetterUnsubscribe.CreatedBy.ToString(), true); Values += ", " + Val; Columns += ", CreatedBy"; ColumnsNValues += ", [CreatedBy]=" + Val;
            Val = valNull(Utils.ToDateString(NewsLetterUnsubscribe.CreatedOn)); Values += ", " + Val; Columns += ", CreatedOn"; ColumnsNValues += ", [CreatedOn]=" + Val;
            Val = ErpNull; Values += ", " + Val; Columns += ", UpdatedBy"; ColumnsNValues += ", [UpdatedBy]=" + Val;
            Val = ErpNull; Values += ", " + Val; Columns += ", UpdatedOn"; ColumnsNValues += ", [UpdatedOn]=" + Val;
            Val = "0"; Values += ", " + Val; Columns += ", IsDeleted"; ColumnsNValues += ", [IsDeleted]=" + Val;
            // Substring(2) drops the leading ", " of each list and Substring(5) drops the leading
            // " And " of Conditions. For example, ", CustomerEmailFK, NewsLetterFK, CreatedBy,
            // ..." becomes "CustomerEmailFK, NewsLetterFK, CreatedBy, ...".
            using (SqlDataReader DR = await I("NewsLetterUnsubscribe", Columns.Substring(2), Values.Substring(2), ColumnsNValues.Substring(2), Conditions.Substring(5).Replace(", ", ",")))
                return DTO.NewsLetterUnsubscribe(DR);
        }
        public static async Task<List<NewsLetterUnsubscribe>> Update(NewsLetterUnsubscribe NewsLetterUnsubscribe)
        {
            await BusinessLogic.ValidateBeforePost(NewsLetterUnsubscribe, Utils.CrudAction.Edit);
            string Columns = "", Conditions = "", Val1 = "", Val2 = "";
            // CheckNewsLetterUnsubscribe throws on a missing row, a stale SysRowVersion or a
            // denied edit, so the comparisons below run only against a row the caller may change.
            // OldNewsLetterUnsubscribeDeepCopy refers to that stored row.
            NewsLetterUnsubscribe OldNewsLetterUnsubscribe = await CRUD.CheckNewsLetterUnsubscribe(NewsLetterUnsubscribe); NewsLetterUnsubscribe OldNewsLetterUnsubscribeDeepCopy = OldNewsLetterUnsubscribe; OldNewsLetterUnsubscribe = null;
            // EntryID goes only into the WHERE condition, never into the changed-column list.
            Val1 = valNull(NewsLetterUnsubscribe.EntryID.ToString(CultureInfo.InvariantCulture), true); Conditions += " And EntryID = " + Val1;
            // Each field is rendered through valNull for both the incoming and the stored row and
            // compared as text, and only a differing value adds a [Column]=value pair. CreatedBy
            // and CreatedOn are never compared, so Update cannot change them.
            Val1 = valNull(NewsLetterUnsubscribe.CustomerEmailFK.ToString(CultureInfo.InvariantCulture), true);
            Val2 = valNull(OldNewsLetterUnsubscribeDeepCopy.CustomerEmailFK.ToString(CultureInfo.InvariantCulture), true);
            if (Val1 != Val2) { Columns += ", [CustomerEmailFK]=" + Val1; }
            Val1 = valNull(NewsLetterUnsubscribe.NewsLetterFK.ToString(CultureInfo.InvariantCulture), true);
            Val2 = valNull(OldNewsLetterUnsubscribeDeepCopy.NewsLetterFK.ToString(CultureInfo.InvariantCulture), true);
            if (Val1 != Val2) { Columns += ", [NewsLetterFK]=" + Val1; }
            Val1 = valNull(NewsLetterUnsubscribe.UpdatedBy.ToString(), true); Val2 = valNull(OldNewsLetterUnsubscribeDeepCopy.UpdatedBy.ToString(), true);
            if (Val1 != Val2) { Columns += ", [UpdatedBy]=" + Val1; }
            Val1 = valNull(Utils.ToDateString(NewsLetterUnsubscribe.UpdatedOn)); Val2 = valNull(Utils.ToDateString(OldNewsLetterUnsubscribeDeepCopy.UpdatedOn));
            if (Val1 != Val2) { Columns += ", [UpdatedOn]=" + Val1; }
            Val1 = valNull(NewsLetterUnsubscribe.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Val2 = valNull(OldNewsLetterUnsubscribeDeepCopy.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val1 != Val2) { Columns += ", [IsDeleted]=" + Val1; }
            // With no changed column the method returns null instead of a list and K is never
            // called, so callers must handle null as well as a list.
            if (Columns == "") return null;
            // Columns.Substring(2) removes the leading ", ", so a single change such as ",
            // [IsDeleted]=..." becomes "[IsDeleted]=...".
            using (SqlDataReader DR = await K("NewsLetterUnsubscribe", Columns.Substring(2), Conditions.Substring(5).Replace(", ", ",")))
                return DTO.NewsLetterUnsubscribe(DR);
        }
        public static async Task<int> Delete(NewsLetterUnsubscribe NewsLetterUnsubscribe)
        {
            await BusinessLogic.ValidateBeforePost(NewsLetterUnsubscribe, Utils.CrudAction.Delete);
            string Val1 = "", Conditions = "";
            // The stored row is loaded only for its checks: a missing row, a different
            // SysRowVersion or a denied edit throws before M is called.
            NewsLetterUnsubscribe OldNewsLetterUnsubscribe = await CRUD.CheckNewsLetterUnsubscribe(NewsLetterUnsubscribe); NewsLetterUnsubscribe OldNewsLetterUnsubscribeDeepCopy = OldNewsLetterUnsubscribe; OldNewsLetterUnsubscribe = null;
            Val1 = NewsLetterUnsubscribe.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(Val1)) Val1 = ErpNull; Conditions += " And EntryID = " + Val1;
            return await M("NewsLetterUnsubscribe", Conditions.Substring(5).Replace(", ", ","));
        }
        /// <summary>
        /// Guards edits and deletes with optimistic concurrency and an ownership rule. The row must
        /// exist exactly once and its SysRowVersion must equal the caller's; otherwise an exception
        /// is thrown.
        /// </summary>
        private static async Task<NewsLetterUnsubscribe> CheckNewsLetterUnsubscribe(NewsLetterUnsubscribe NewsLetterUnsubscribe)
        {
            List<NewsLetterUnsubscribe> Current = await CRUD.NewsLetterUnsubscribe(NewsLetterUnsubscribe.EntryID);
            if (Current == null || Current.Count != 1) throw new Exception("The record was not found.");
            NewsLetterUnsubscribe Stored = Current[0];
            if (Stored.SysRowVersion != NewsLetterUnsubscribe.SysRowVersion) throw new Exception("The record was changed by another user.");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ. An edit by the creator, or one with either value missing, returns
            // the stored row directly.
            if (NewsLetterUnsubscribe.UpdatedBy.HasValue && Stored.CreatedBy.HasValue && Stored.CreatedBy.Value != NewsLetterUnsubscribe.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("Select * From Config Where AdminUserFK = " + NewsLetterUnsubscribe.UpdatedBy.Value.ToString() + " And IsDeleted = 0");
                // Any Config row with the editor as AdminUserFK allows the change at once.
                if (Configs != null && Configs.Count > 0) return Stored;
                // The creator is looked up through UserData_SELECT with the session user and
                // session IDs, using ErpNull as the default for each, and with page number and
                // page size both 1.
                List<UserData> Owners = await DTO.UserData("EXEC UserData_SELECT @UserID = " + GetSessionValue(Sessions.UserEntryID, ErpNull) + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, ErpNull) + "', @EntryID = " + Stored.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // If the creator is not found, is inactive or is deleted, no permission check runs
                // and the stored row is returned.
                if (Owners != null && Owners.Count > 0 && Owners[0].IsActive && !Owners[0].IsDeleted)
                {
                    DataTable Permission = await GetDTAsync("Select dbo.CanEditRecordOf(" + NewsLetterUnsubscribe.UpdatedBy.Value.ToString() + ", " + Stored.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.CanEditRecordOf(editor, creator) must return a first cell other than 0.
                    // A null table, no rows or a 0 result all refuse the change.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records of another user.");
                }
            }
            return Stored;
        }
    }
}
