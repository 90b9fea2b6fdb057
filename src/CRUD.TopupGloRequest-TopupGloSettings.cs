/*
 * Static read and write helpers for two tables: reads of TopupGloRequest rows, and full read,
 * insert, update and delete for TopupGloSettings. Every read builds SQL text, usually the model's
 * ALL query with an optional extra AND clause, hands it to Utils.V and maps the returned
 * SqlDataReader into a list through the matching DTO method. Writes first run
 * BusinessLogic.ValidateBeforePost. Update and delete then re-read the stored row through
 * TopupGloSettingsVerify, which checks row version and edit rights before any change is sent.
 * Appended filter text must pass IsFilterCondition, or an exception is thrown before a query is
 * built.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    }

    //Methods For Table [Bw.TopupGloRequest]

    public partial class CRUD
    {
        public static async Task<List<TopupGloRequest>> TopupGloRequest(int EntryID)
        {
            // The EntryID clause is appended after the ALL query built with the default page
            // number and size, so callers get a list rather than a single object.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloRequest.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + $" AND EntryID = {EntryID}");
            return DTO.TopupGloRequest(dr);
        }

        public static async Task<List<TopupGloRequest>> TopupGloRequestAllPaged(string strSearch, int PageNo, int RecordsPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloRequest.ALL(strSearch, PageNo, RecordsPerPage));
            return DTO.TopupGloRequest(dr);
        }

        public static async Task<List<TopupGloRequest>> TopupGloRequestAll(string strSearch)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloRequest.ALL(strSearch));
            return DTO.TopupGloRequest(dr);
        }

        public static async Task<List<TopupGloRequest>> TopupGloRequestAllPagedBy(string strSearch, string ColumnName, int ColumnValue, int PageNo, int RecordsPerPage)
        {
            // ColumnName goes into the SQL exactly as given, while ColumnValue is formatted with
            // the invariant culture so its text does not depend on the server culture; for example
            // "StatusID" and 3 append " AND StatusID = 3".
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloRequest.ALL(strSearch, PageNo, RecordsPerPage) + $" AND {ColumnName} = {ColumnValue.ToString(CultureInfo.InvariantCulture)}");
            return DTO.TopupGloRequest(dr);
        }

        public static async Task<List<TopupGloRequest>> TopupGloRequestAllPaged(string strSearch, int PageNo, int RecordsPerPage, string moreWhere)
        {
            // moreWhere is appended straight after the ALL query, so it must pass
            // IsFilterCondition; a rejected filter throws before Utils.V is called.
            if (!IsFilterCondition(moreWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloRequest.ALL(strSearch, PageNo, RecordsPerPage) + moreWhere);
            return DTO.TopupGloRequest(dr);
        }

        public static async Task<List<TopupGloRequest>> TopupGloRequestAll(string strSearch, string moreWhere)
        {
            if (!IsFilterCondition(moreWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloRequest.ALL(strSearch) + moreWhere);
            return DTO.TopupGloRequest(dr);
        }
    }

    //Methods For Table [Bw.TopupGloSettings]

    public partial class CRUD
    {
        public static async Task<List<TopupGloSettings>> TopupGloSettings(int EntryID)
        {
            // Reads the table directly by EntryID instead of going through ALL, so no search or
            // paging text is added; TopupGloSettingsVerify treats anything other than exactly one
            // returned row as not found.
            SqlDataReader dr = await Utils.V("SELECT * FROM [Bw].[TopupGloSettings] WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TopupGloSettings(dr);
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsAllPaged(string strSearch, int PageNo, int RecordsPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloSettings.ALL(strSearch, PageNo, RecordsPerPage));
            return DTO.TopupGloSettings(dr);
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsAll(string strSearch)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloSettings.ALL(strSearch));
            return DTO.TopupGloSettings(dr);
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsAllPaged(string strSearch, int PageNo, int RecordsPerPage, string moreWhere)
        {
            if (!IsFilterCondition(moreWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloSettings.ALL(strSearch, PageNo, RecordsPerPage) + moreWhere);
            return DTO.TopupGloSettings(dr);
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsAll(string strSearch, string moreWhere)
        {
            if (!IsFilterCondition(moreWhere)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloSettings.ALL(strSearch) + moreWhere);
            return DTO.TopupGloSettings(dr);
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsInsert(TopupGloSettings obj)
        {
            // Validation runs before any SQL text is built, so a rejected object throws without a
            // statement being sent.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // cols and vals are matching column and value lists, log holds "Column = value" pairs,
            // and where holds the AND clauses for the match condition; every piece starts with a
            // separator that is cut off when the pieces are passed on.
            string cols = "", where = "", col = "", vals = "", log = "";

            // SettingsKey is the only field added to where, so it is the sole match condition
            // handed to Utils.I alongside the insert lists.
            col = Utils.valNull(obj.SettingsKey);
            where += $" AND SettingsKey = {col}";
            vals += $", {col}"; cols += $", SettingsKey"; log += $", SettingsKey = {col}";

            col = Utils.valNull(obj.SettingsValue);
            vals += $", {col}"; cols += $", SettingsValue"; log += $", SettingsValue = {col}";

            // CreatedBy is nullable, and a Nullable with no value gives an empty string from
            // ToString(), which is what valNull then receives.
            col = Utils.valNull(obj.CreatedBy.ToString(), true);
            vals += $", {col}"; cols += $", CreatedBy"; log += $", CreatedBy = {col}";

            col = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            vals += $", {col}"; cols += $", CreatedOn"; log += $", CreatedOn = {col}";

            // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0 on insert,
            // whatever the object holds.
            col = "NULL";
            vals += $", {col}"; cols += $", UpdatedBy"; log += $", UpdatedBy = {col}";

            col = "NULL";
            vals += $", {col}"; cols += $", UpdatedOn"; log += $", UpdatedOn = {col}";

            col = "0";
            vals += $", {col}"; cols += $", IsDeleted"; log += $", IsDeleted = {col}";

            // Substring(2) strips the leading ", " from each list and Substring(5) the leading "
            // AND " from where; because SettingsKey is always added, where is never too short to
            // cut. Any "--" left in the condition becomes NULL.
            SqlDataReader dr = await Utils.I($"Bw.TopupGloSettings", cols.Substring(2), vals.Substring(2), log.Substring(2), where.Substring(5).Replace("--", "NULL"));

            return DTO.TopupGloSettings(dr);
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsUpdate(TopupGloSettings obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string col = "", where = "", log = "";

            // Reads and checks the stored row first; this throws when the row is missing, stale or
            // not editable by UpdatedBy, and its values are the baseline for every comparison
            // below.
            var prevData = await CRUD.TopupGloSettingsVerify(obj);

            // EntryID only forms the WHERE condition; it is never compared or changed.
            col = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += $" AND EntryID = {col}";

            col = Utils.valNull(obj.SettingsKey);
            // Both sides go through valNull so they are compared in the same form; only differing
            // columns are added to log, the column list handed to Utils.K.
            if (col != Utils.valNull(prevData.SettingsKey)) log += $", SettingsKey = {col}";

            col = Utils.valNull(obj.SettingsValue);
            if (col != Utils.valNull(prevData.SettingsValue)) log += $", SettingsValue = {col}";

            // CreatedBy and CreatedOn are not compared, so an update never changes them.
            col = Utils.valNull(obj.UpdatedBy.ToString(), true);
            if (col != Utils.valNull(prevData.UpdatedBy.ToString(), true)) log += $", UpdatedBy = {col}";

            col = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            if (col != Utils.valNull(Utils.ToDateString(prevData.UpdatedOn))) log += $", UpdatedOn = {col}";

            col = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (col != Utils.valNull(prevData.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) log += $", IsDeleted = {col}";

            // When no column differs, nothing is sent and null is returned instead of a list, so
            // callers must handle null.
            if (log == "") return null;

            SqlDataReader dr = await Utils.K($"Bw.TopupGloSettings", log.Substring(2), where.Substring(5).Replace("--", "NULL"));

            return DTO.TopupGloSettings(dr);
        }

        public static async Task<int> TopupGloSettingsDelete(TopupGloSettings obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string cols = "", col = "";

            // Called only for its checks: a missing row, a differing SysRowVersion or a refused
            // edit right throws and stops the delete.
            await CRUD.TopupGloSettingsVerify(obj);

            col = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(col)) col = "NULL";
            cols += $" AND EntryID = {col}";

            // Utils.M receives "EntryID = " plus the id once the leading " AND " is removed, and
            // its int result is returned unchanged.
            int i = await Utils.M($"Bw.TopupGloSettings", cols.Substring(5).Replace("--", "NULL"));
            return i;
        }

        private static async Task<TopupGloSettings> TopupGloSettingsVerify(TopupGloSettings obj)
        {
            var list = await CRUD.TopupGloSettings(obj.EntryID);
            // Zero rows and more than one row both count as not found.
            if (list == null || list.Count != 1) throw new Exception("Record not found!");

            var prevData = list[0];
            // Optimistic concurrency: a SysRowVersion different from the stored one means the row
            // changed after the caller read it.
            if (prevData.SysRowVersion != obj.SysRowVersion) throw new Exception("Record has been changed by another user, please reload it!");

            // Rights checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a user editing their own row, or a row with no creator, passes straight
            // through.
            if (obj.UpdatedBy.HasValue && prevData.CreatedBy.HasValue && prevData.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var config = await DTO.Config($" AND ConfigKey = 'EditOthersRecords' AND UserID = {obj.UpdatedBy.Value}");
                // Any EditOthersRecords config row for the updating user allows the edit with no
                // further checks.
                if (config != null && config.Count > 0) return prevData;

                var users = await DTO.UserData($"EXEC [Bw].[UserDataGet] {Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}, '{Utils.GetSessionValue(Sessions.SessionID, "NULL")}', {prevData.CreatedBy.Value}, {1}, {1}");
                // The supervisor test applies only when the creator's user data comes back active
                // and not deleted; if the creator is not found, inactive or deleted, the edit is
                // allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync($"SELECT [Bw].[fnIsSupervisorOf]({obj.UpdatedBy.Value}, {prevData.CreatedBy.Value})", false, "", "");
                    // A null table, no rows, or a first cell of "0" from fnIsSupervisorOf counts
                    // as not the creator's supervisor, so the change is refused.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user!");
                }
            }

            return prevData;
        }

        public static async Task<List<TopupGloSettings>> TopupGloSettingsAll()
        {
            // Same as the paged read with an empty search and the default page number and size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TopupGloSettings.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TopupGloSettings(dr);
        }

    }
}
