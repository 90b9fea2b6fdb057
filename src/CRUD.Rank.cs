/*
 * Updates, deletes, checks and reads Rank rows. UpdateRank and DeleteRank both await
 * BusinessLogic.ValidateBeforePost first. DeleteRank then calls CheckRankBeforeEdit, which reloads
 * the row through Rank(int), rejects a missing or stale copy and applies the ownership checks.
 * UpdateRank sends only the columns whose formatted values differ, and the read methods build SQL
 * text for Utils.V and map the reader with DTO.Rank.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic; 
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column is formatted with valNull for both rank and the object returned by A(rank),
        /// and only differing pairs join changes as ",Column=value". If only Abbrev differs,
        /// changes is ",Abbrev=" plus the value, and Substring(1) drops the first comma. When
        /// nothing differs, the method returns null without calling K. keys always holds the
        /// EntryID pair.
        /// </summary>
        public static async Task<List<Rank>> UpdateRank(Rank rank) { await BusinessLogic.ValidateBeforePost(rank, Utils.CrudAction.Edit); var changes = ""; var keys = ""; var newValue = ""; var oldValue = ""; var original = await A(rank); var entryId = rank.EntryID.ToString(CultureInfo.InvariantCulture); newValue = ErpWeb.Services.MyCode.Utils.valNull(entryId, true); keys = keys + ",EntryID=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(rank.RankName); oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.RankName); if (newValue != oldValue) changes = changes + ",RankName=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(rank.UpdatedBy.ToString(), true); oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.UpdatedBy.ToString(), true); if (newValue != oldValue) changes = changes + ",UpdatedBy=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(rank.UpdatedOn)); oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(original.UpdatedOn)); if (newValue != oldValue) changes = changes + ",UpdatedOn=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(rank.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (newValue != oldValue) changes = changes + ",IsDeleted=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(rank.CadreFK.ToString(), true); oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.CadreFK.ToString(), true); if (newValue != oldValue) changes = changes + ",CadreFK=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(rank.Abbrev); oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.Abbrev); if (newValue != oldValue) changes = changes + ",Abbrev=" + newValue; newValue = ErpWeb.Services.MyCode.Utils.valNull(rank.Seniority.ToString(), true); oldValue = ErpWeb.Services.MyCode.Utils.valNull(original.Seniority.ToString(), true); if (newValue != oldValue) changes = changes + ",Seniority=" + newValue; if (changes == "") return null; var reader = await ErpWeb.Services.MyCode.Utils.K("Rank", changes.Substring(1), keys.Substring(1).Replace("@EntryID,", "@NewEntryID,")); return DTO.Rank(reader); }
        public static async Task<int> DeleteRank(Rank rank) { var keys = ""; var entryId = ""; int result;
await BusinessLogic.ValidateBeforePost(rank,  Utils.CrudAction.Delete);
// CheckRankBeforeEdit must finish without throwing, so M is reached only for a row that still
// exists with the caller's SysRowVersion.
keys = ""; entryId = ""; await CheckRankBeforeEdit(rank);
// The count returned by M is passed straight back to the caller.
entryId = rank.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entryId)) entryId = "0"; keys = keys + ",EntryID=" + entryId; var deleted = await ErpWeb.Services.MyCode.Utils.M("Rank", keys.Substring(1).Replace("@EntryID,", "@NewEntryID,")); result = deleted; return result; }
        /// <summary>
        /// Returns the stored Rank once three checks pass: exactly one row exists for EntryID,
        /// SysRowVersion matches, and the ownership rules hold when UpdatedBy differs from the
        /// stored CreatedBy.
        /// </summary>
        public static async Task<Rank> CheckRankBeforeEdit(Rank rank) { List<Rank> found; Rank current; List<Config> config; List<UserData> userData;

var loaded = await Rank(rank.EntryID);
// A Config match for the updater skips the remaining checks. Otherwise, when the session-user
// lookup returns an active, undeleted user, the role query must return a first cell reading "True"
// or the edit throws. When the lookup returns nothing, no exception is raised and current is
// returned.
found = loaded; if (found == null || found.Count != 1) throw new Exception("Rank cannot be found!"); current = found[0]; if (current.SysRowVersion != rank.SysRowVersion) throw new Exception("Rank was changed after opening for edit. Please, refresh and try again."); if (rank.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != rank.UpdatedBy.Value) { config = await DTO.Config(Sessions.UserEntry + rank.UpdatedBy.Value + Sessions.UserEntry_CloserToTop); if (config == null || config.Count == 0) { userData = await DTO.UserData(Sessions.SqlOrder_Byuserentryid + Utils.GetSessionValue(Sessions.UserEntryID, "0") + Sessions.And_SessionID + Utils.GetSessionValue(Sessions.SessionID, "0") + Sessions.And_UserEntryID + current.CreatedBy.Value + Sessions.And_Added + 1 + Sessions.And_Updated + 1); if (userData != null && userData.Count > 0 && userData[0].IsActive==true && userData[0].IsDeleted==false) { var table = await Utils.GetDTAsync(" Select ur.isadmin From UserRole as uri  inner join UrmUserRole as uru on uri.value=uru.UrmRoleId  inner join UrmUser as uu on uru.UrmUserId=uu.EntryId  inner join UrmRole as ur on ur.EntryId=uru.UrmRoleId  Where uu.entryid=" + rank.UpdatedBy.Value + Sessions.And_SessionID + current.CreatedBy.Value + " and uri.IsActive=1 and uru.IsActive=1 and uru.IsDeleted=0 and uu.IsActive=1 and uu.IsDeleted=0 and ur.IsActive=1 and ur.IsDeleted=0", false, "", ""); if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() != "True") { throw new Exception("Changed By User cannot update data for under the hidden information."); } } } }
            return current;
        }
        public static async Task<List<Rank>> GetRanksFirstPage()
        {
            var ranks = DTO.Rank(await Utils.V(ErpWeb.Services.Models.Rank.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return ranks;
        }
        public static async Task<List<Rank>> GetRanksExcept(int entryId)
        {
            // The text is built directly rather than through Rank.ALL, so no page number or size
            // applies here.
            var ranks = DTO.Rank(await Utils.V("rank where entryid<>" + entryId.ToString(CultureInfo.InvariantCulture)));
            return ranks;
        }
        public static async Task<List<Rank>> GetRanksByName(string rankName)
        {
            // The word null, in any case, selects rows with a NULL RankName and skips the
            // 50-character limit. For example, "NULL" gives "RankName IS NULL", while "Major"
            // gives an equality test on the quoted name.
            if (rankName.ToLower() != "null" && rankName.Length > 50) { throw new Exception("Data is too long"); }
            var ranks = DTO.Rank(await Utils.V("rank where RankName" + (rankName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(rankName))));
            return ranks;
        }
        public static async Task<List<Rank>> GetRanks(string filter, int page, int pageSize)
        {
            var ranks = DTO.Rank(await Utils.V(ErpWeb.Services.Models.Rank.ALL(filter, page, pageSize)));
            return ranks;
        }
        public static async Task<List<Rank>> SearchRanks(string filter, string column, int value, int page, int pageSize)
        {
            // column is spliced into the SQL as an identifier, so it must pass IsColumnName. value
            // is an int rendered invariantly, so the like pattern holds no wildcard characters.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            var ranks = DTO.Rank(await Utils.V(ErpWeb.Services.Models.Rank.ALL(filter, page, pageSize) + " and " + column + " like " + value.ToString(CultureInfo.InvariantCulture)));
            return ranks;
        }
        public static async Task<List<Rank>> GetRanksWhere(string filter, int page, int pageSize, string condition)
        {
            // condition is appended after the ALL text with no separator, so it is refused unless
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var ranks = DTO.Rank(await Utils.V(ErpWeb.Services.Models.Rank.ALL(filter, page, pageSize) + condition));
            return ranks;
        }

        public static async Task<List<Rank>> Rank(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than written into the SQL text.
            return DTO.Rank(await Utils.V("SELECT * FROM [dbo].[tbRank] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
