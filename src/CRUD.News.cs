/*
 * Audits edits and deletes of News rows and reads News lists. LogNewsEdit and LogNewsDelete
 * validate the payload and then call NewsForPosting, which reloads the row by EntryID and throws
 * on a missing row, a SysRowVersion mismatch or missing rights. LogNewsEdit then builds a summary
 * of changed fields and passes it with 'createtslog' to Utils.K; LogNewsDelete passes only the key
 * to Utils.M. The read methods build query text, pass it to Utils.V and map the reader through
 * DTO.News, and the search methods first cap argument lengths.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Linq;
using System.Globalization;
using Newtonsoft.Json.Linq;
using System.Web.Security;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field differs; otherwise it returns the list DTO.News maps
        /// from the reader Utils.K returns. Despite the names, valorAnterior holds the payload
        /// value and valorNovo the server value, and the payload value is what gets recorded.
        /// </summary>
        public static async Task<List<News>> LogNewsEdit(News menu)
        {
            await BusinessLogic.ValidateBeforePost(menu, Utils.CrudAction.Edit);
            string errSummary;
            string cmdSet;
            string valorAnterior;
            string valorNovo;

            errSummary = "";
            cmdSet = "";
            valorAnterior = "";
            valorNovo = "";
            // Throws before any comparison if the row is missing, stale or not editable by
            // UpdatedBy.
            News current = await CRUD.NewsForPosting(menu);

            News currentRow = current;
            current = null;

            // EntryID goes into cmdSet unconditionally and is not compared. For example, EntryID
            // 42 gives ',entryid=' plus the valNull form of 42.
            valorAnterior = Utils.valNull(menu.EntryID.ToString(CultureInfo.InvariantCulture), true);

            cmdSet = cmdSet + ",entryid=" + valorAnterior;


            // Both sides of each pair use the same formatting, so only real value changes add a
            // ',_Label:value' entry. Example: payload Title 'B' against server 'A' appends
            // ',_Title:' plus the valNull form of 'B'.
            valorAnterior = Utils.valNull(menu.Summary);
            valorNovo = Utils.valNull(currentRow.Summary);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_Summary:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.Title);
            valorNovo = Utils.valNull(currentRow.Title);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_Title:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.Body);
            valorNovo = Utils.valNull(currentRow.Body);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_Body:" + valorAnterior;
            // Dates are compared by their ToDateString form, so values that format identically
            // count as unchanged.
            valorAnterior = Utils.valNull(Utils.ToDateString(menu.PublishStartDate));
            valorNovo = Utils.valNull(Utils.ToDateString(currentRow.PublishStartDate));
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_PublishStartDate:" + valorAnterior;
            valorAnterior = Utils.valNull(Utils.ToDateString(menu.PublishStopDate));
            valorNovo = Utils.valNull(Utils.ToDateString(currentRow.PublishStopDate));
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_PublishStopDate:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.isBreakingNews.ToString(CultureInfo.InvariantCulture), true);
            valorNovo = Utils.valNull(currentRow.isBreakingNews.ToString(CultureInfo.InvariantCulture), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_isBreakingNews:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.ViewCount.ToString(), true);
            valorNovo = Utils.valNull(currentRow.ViewCount.ToString(), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_viewCount:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.upVoteCount.ToString(), true);
            valorNovo = Utils.valNull(currentRow.upVoteCount.ToString(), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_LikeCount:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.downVoteCount.ToString(), true);
            valorNovo = Utils.valNull(currentRow.downVoteCount.ToString(), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_IsCommentAllowed:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.IsCommentAllowed.ToString(CultureInfo.InvariantCulture), true);
            valorNovo = Utils.valNull(currentRow.IsCommentAllowed.ToString(CultureInfo.InvariantCulture), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_FlagDownVote:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.IsBlog.ToString(CultureInfo.InvariantCulture), true);
            valorNovo = Utils.valNull(currentRow.IsBlog.ToString(CultureInfo.InvariantCulture), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_IsBlog:" + valorAnterior;

            // The update stamps are diffed too, so a payload that only changes UpdatedBy or
            // UpdatedOn still produces a log entry.
            valorAnterior = Utils.valNull(menu.UpdatedBy.ToString(), true);
            valorNovo = Utils.valNull(currentRow.UpdatedBy.ToString(), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_UpdatedBy:" + valorAnterior;
            valorAnterior = Utils.valNull(Utils.ToDateString(menu.UpdatedOn));
            valorNovo = Utils.valNull(Utils.ToDateString(currentRow.UpdatedOn));
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_UpdatedOn:" +
                             valorAnterior;

            valorAnterior = Utils.valNull(menu.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valorNovo = Utils.valNull(currentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary +
                             ",_IsDeleted:" +
                             valorAnterior;
            // Entries appear in the summary in the order the blocks run, so these come after
            // IsDeleted.
            valorAnterior = Utils.valNull(menu.NewsMenuFK.ToString(), true);
            valorNovo = Utils.valNull(currentRow.NewsMenuFK.ToString(), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_NewsMenuFK:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.NoncorporateFK.ToString(), true);
            valorNovo = Utils.valNull(currentRow.NoncorporateFK.ToString(), true);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_NoncorporateFK:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.SeoTitle);
            valorNovo = Utils.valNull(currentRow.SeoTitle);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_SeoTitle:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.SeoDescription);
            valorNovo = Utils.valNull(currentRow.SeoDescription);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_SeoDescription:" + valorAnterior;
            valorAnterior = Utils.valNull(menu.SeoKeywords);
            valorNovo = Utils.valNull(currentRow.SeoKeywords);
            if (valorAnterior != valorNovo)
                errSummary = errSummary + ",_SeoKeywords:" + valorAnterior;

            // When nothing differed, the method returns null without calling Utils.K.
            if (errSummary == "")
            {
                return null;
            }

            // Substring(2) drops the leading ',_' of the first entry, so ',_Title:x,_Body:y'
            // becomes 'Title:x,_Body:y'. cmdSet loses its leading comma, and any remaining commas
            // become ' | '.
            var sda = await Utils.K("createtslog", errSummary.Substring(2), cmdSet.Substring(1).Replace(",", " | "));

            var user = DTO.News(sda);

            return user;
        }

        /// <summary>
        /// Returns the int from Utils.M. NewsForPosting throws first when the row cannot be posted.
        /// </summary>
        public static async Task<int> LogNewsDelete(News menu)
        {
            await BusinessLogic.ValidateBeforePost(menu, Utils.CrudAction.Delete);
            string cmdSet;
            string entryId;
            cmdSet = "";
            entryId = "";

            // The row is loaded only for the checks in NewsForPosting and is not used afterwards.
            News current = await CRUD.NewsForPosting(menu);

            News currentRow = current;
            current = null;

            entryId = menu.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = "<null>";
            // With EntryID 42, cmdSet is ',entryid=42', and Substring(1) sends 'entryid=42'.
            cmdSet = cmdSet + ",entryid=" + entryId;

            var result = await Utils.M("createtslog", cmdSet.Substring(1).Replace(",", " | "));

            return result;
        }
        /// <summary>
        /// Both writers use this check first. It requires exactly one row for EntryID and a caller
        /// SysRowVersion equal to the stored one. When updater and creator are both set and differ,
        /// it also runs a rights check. It returns the server row.
        /// </summary>
        public static async Task<News> NewsForPosting(News menu)
        {
            List<News> menucol = await News(menu.EntryID);

            if (menucol == null || menucol.Count != 1) throw new Exception("-msgUpdateProblem");
            News currentRowForPosting = menucol[0];
            // The caller must send back the SysRowVersion it read; any other value throws here.
            if (currentRowForPosting.SysRowVersion != menu.SysRowVersion) throw new Exception("-msgSysRowVersionProblem");

            if (menu.UpdatedBy.HasValue && currentRowForPosting.CreatedBy.HasValue &&
                currentRowForPosting.CreatedBy.Value != menu.UpdatedBy.Value)
            {
                // A config row for the updater ends the check. Here DTO.Config receives a
                // condition fragment rather than a full query.
                var v = await DTO.Config(" AND config.EntryID=" + menu.UpdatedBy.Value.ToString() + " ");
                if (v == null || v.Count == 0)
                {
                    // The session user must not be the creator and must be either a supervisor
                    // through its profile or a super user. Its id and SessionID come from the
                    // session, with '<null>' used when either is missing.
                    var creatorUserData = await DTO.UserData(" AND usd.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "<null>") + " AND usd.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "<null>")) + " AND usd.EntryID <> " + currentRowForPosting.CreatedBy.Value.ToString() + @" AND (EXISTS (SELECT * from tsuserprofile AS tsup where tsup.EntryID = usd.ProfileFK AND tsup.IsSupervisor = " + 1.ToString() + ") OR usd.IsSuperUser=" + 1.ToString() + ")");
                    // Only an active, not deleted match leads to the newsmanager query, which
                    // throws NoPermissionToEdit when it returns no row.
                    if (creatorUserData != null && creatorUserData.Count > 0 && creatorUserData[0].IsActive && creatorUserData[0].IsDeleted != true)
                    {
                        DataTable o = await Utils.GetDTAsync(" SELECT 1 AS II FROM newsmanager WITH (NOLOCK) where newsmanager.EntryPerson=0 AND newsmanager.EntryFilial=" + menu.UpdatedBy.Value.ToString() + " AND newsmanager.EntryCreatedBy=" + currentRowForPosting.CreatedBy.Value.ToString() + " ", false, "", "");
                        if (o == null || o.Rows.Count == 0 || o.Rows[0][0].ToString() == "ING")
                        {
                            throw new Exception("NoPermissionToEdit");
                        }
                        else
                            o = null;
                    }
                }
            }

            return currentRowForPosting;
        }
        public static async Task<List<News>> NewsFirstPage()
        {
            // Returns the first page, with default paging and an empty search.
            SqlDataReader m = await Utils.V(ErpWeb.Services.Models.News.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.News(m);
        }
        public static async Task<List<News>> News(int entryID)
        {
            // Reads newsinfo by entryID, formatted in the invariant culture. NewsForPosting
            // requires this to return exactly one row.
            SqlDataReader m = await Utils.V(" SELECT * FROM newsinfo with (nolock) WHERE newsinfo.entryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.News(m);
        }

        public static async Task<List<News>> NewsShopInformation(string search, string newsMenuFK)
        {
            // Lengths are checked unless the value is the literal '<null>' (any case). A
            // 201-character search or a 101-character newsMenuFK throws before any query is built.
            if (search.ToLower() != "<null>" && search.Length > 200)
            {
                throw new Exception("campo supera quantidade de caracteres.");
            }

            if (newsMenuFK.ToLower() != "<null>" && newsMenuFK.Length > 100)
            {
                throw new Exception("campo supera quantidade de caracteres.");
            }

            // Both arguments go through SingleQuotesExceptNull and are passed in the order search,
            // newsMenuFK.
            SqlDataReader m = await Utils.V(@"  EXECUTE newsshopinformation 
                                                    " + Utils.SingleQuotesExceptNull(search) + @"
                                                    ," + Utils.SingleQuotesExceptNull(newsMenuFK));
            return DTO.News(m);
        }

        public static async Task<List<News>> NewsPaged(string search, int pageIndex, int pageSize)
        {
            // pageIndex and pageSize pass straight to News.ALL; this method makes no range check
            // on them.
            SqlDataReader m = await Utils.V(ErpWeb.Services.Models.News.ALL(search, pageIndex, pageSize));
            return DTO.News(m);
        }

        public static async Task<List<News>> NewsByFlag(string search, string newsMenuFK, int pageIndex, int pageSize, int currentflagValue)
        {
            // Applies the same limits as NewsShopInformation (200 and 100), but the message passes
            // through GetLanguageText.
            if (search.ToLower() != "<null>" && search.Length > 200)
            {
                throw new Exception(Utils.GetLanguageText("campo supera quantidade de caracteres."));
            }

            if (newsMenuFK.ToLower() != "<null>" && newsMenuFK.Length > 100)
            {
                throw new Exception(Utils.GetLanguageText("campo supera quantidade de caracteres."));
            }
            // currentflagValue and the paging values go to News.FLAGINFO unchanged.
            SqlDataReader m = await Utils.V(ErpWeb.Services.Models.News.FLAGINFO(search, newsMenuFK, pageIndex, pageSize, currentflagValue));
            return DTO.News(m);
        }
    }
}
