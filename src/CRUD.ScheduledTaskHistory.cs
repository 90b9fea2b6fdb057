/*
 * Reads, updates and deletes ScheduledTaskHistory rows by building SQL text for Utils.V, Utils.K
 * and Utils.M, with DTO.ScheduledTaskHistory turning readers into lists. The read overloads differ
 * in how the query is extended: by ID, by a short LIKE search, by a checked column name, or by a
 * checked filter. Update and delete both run BusinessLogic.ValidateBeforePost and then
 * SaveScheduledTaskHistory, which loads the stored row and throws if it is missing, changed since
 * it was read, or not editable by the updater. Update then sends only the columns whose formatted
 * value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //scheduledtaskhistory
        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> ScheduledTaskHistory()
        {
            // Returns only the default first page with an empty sort column.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTaskHistory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ScheduledTaskHistory(dr);
        }

        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> ScheduledTaskHistory(int entryID)
        {
            // No isdeleted condition here, unlike the ScheduledTask read, so a soft-deleted entry
            // is still found; SaveScheduledTaskHistory relies on this lookup.
            SqlDataReader dr = await Utils.V("select * from ScheduledTaskHistory WHERE entryID=" + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.ScheduledTaskHistory(dr);
        }

        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> ScheduledTaskHistoryI(string s, string g)
        {
            // Each argument is checked only when its lowercase form differs from Models.Config._;
            // an s that is not an integer or a g that is not a date throws before any query.
            if (s.ToLower() != Models.Config._ && Int32.TryParse(s, out Int32 v) == false) { throw new Exception("CRUD.ScheduledTaskHistoryI: id is not valid number."); }
            if (g.ToLower() != Models.Config._ && DateTime.TryParse(g, out DateTime d) == false) { throw new Exception("CRUD.ScheduledTaskHistoryI: Execdate is not valid number."); }
            // Both values are wrapped in % so they match anywhere in the column text, at most five
            // rows come back, and 1=1 lets every condition start with AND.
            SqlDataReader dr = await Utils.V("select top(5) * from ScheduledTaskHistory where 1=1 AND ScheduledTaskHistory.EntryID LIKE('%" + s + "%') AND ScheduledTaskHistory.Execdate LIKE('%" + g + "%')");

            return DTO.ScheduledTaskHistory(dr);
        }

        /// <summary>
        /// returns all ScheduledTaskHistory
        /// </summary>
        /// <param name="sortColumn"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param> 
        /// <returns></returns>
        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> ScheduledTaskHistory(string sortColumn, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTaskHistory.ALL(sortColumn, pageIndex, pageSize));

            return DTO.ScheduledTaskHistory(dr);
        }

        /// <summary>
        /// get ScheduledTaskHistory data reader by an identity column and its value
        /// </summary>
        /// <param name="sortColumn"></param>
        /// <param name="fieldName"></param> 
        /// <param name="value"></param> 
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param> 
        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> ScheduledTaskHistory(string sortColumn, string fieldName, int value, int pageIndex, int pageSize)
        {
            // The column name is joined into the SQL text, so it must pass IsColumnName; the value
            // is an int formatted with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTaskHistory.ALL(sortColumn, pageIndex, pageSize) + " AND ScheduledTaskHistory." + fieldName + "=" + value.ToString(CultureInfo.InvariantCulture));

            return DTO.ScheduledTaskHistory(dr);
        }

        /// <summary>
        /// returns ScheduledTaskHistory with an additional filter
        /// </summary>
        /// <param name="sortColumn"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param> 
        /// <param name="filter"></param> 
        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> ScheduledTaskHistory(string sortColumn, int pageIndex, int pageSize, string filter)
        {
            // The filter is appended right after the ALL query text and must first pass
            // IsFilterCondition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ScheduledTaskHistory.ALL(sortColumn, pageIndex, pageSize) + filter);

            return DTO.ScheduledTaskHistory(dr);
        }

        /// <summary>
        /// Validates, runs the concurrency and ownership checks, then builds a column list from
        /// only the fields that changed.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ScheduledTaskHistory>> UpdateScheduledTaskHistory(ScheduledTaskHistory d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);

            string cols = "";
            string vals = "";

            string oldVal = "";
            string currentVal = "";

            // Throws here if the row is gone, its SysRowVersion differs, or the updater is not
            // allowed; oldData is the stored row.
            ScheduledTaskHistory oldData = await SaveScheduledTaskHistory(d);

            // In this method oldVal holds the incoming value from d and currentVal the stored one;
            // EntryID always goes into vals as the key of the update and never into cols.
            oldVal = Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vals += Models.Config.___ + "EntryID" + Models.Config._Edq + (oldVal);
            oldVal = Utils.valNull(d.ScheduledTaskFK.ToString(CultureInfo.InvariantCulture), true);
            currentVal = Utils.valNull(oldData.ScheduledTaskFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when the two formatted values differ, e.g. when only
            // ErrorMessage changed, cols holds that single pair and every other column stays as
            // stored.
            if (oldVal != currentVal) cols += Models.Config.___ + "ScheduledTaskFK" + Models.Config._Edq + oldVal;
            /////////////////////
            oldVal = Utils.valNull(Utils.ToDateString(d.Execdate));
            currentVal = Utils.valNull(Utils.ToDateString(oldData.Execdate));
            if (oldVal != currentVal) cols += Models.Config.___ + "Execdate" + Models.Config._Edq + oldVal;
            /////////////////////
            oldVal = Utils.valNull(d.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            currentVal = Utils.valNull(oldData.IsCompletedOk.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != currentVal) cols += Models.Config.___ + "IsCompletedOk" + Models.Config._Edq + oldVal;
            /////////////////////
            oldVal = Utils.valNull(d.ErrorMessage);
            currentVal = Utils.valNull(oldData.ErrorMessage);
            if (oldVal != currentVal) cols += Models.Config.___ + "ErrorMessage" + Models.Config._Edq + oldVal;
            /////////////////////
            oldVal = Utils.valNull(d.UpdatedBy.ToString(), true);
            currentVal = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (oldVal != currentVal) cols += Models.Config.___ + "UpdatedBy" + Models.Config._Edq + oldVal;
            /////////////////////
            oldVal = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            currentVal = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (oldVal != currentVal) cols += Models.Config.___ + "UpdatedOn" + Models.Config._Edq + oldVal;
            /////////////////////
            oldVal = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentVal = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != currentVal) cols += Models.Config.___ + "IsDeleted" + Models.Config._Edq + oldVal;
            /////////////////////

            if (cols == "") { return null; }

            // Reached only when at least one column differs; with none the method has already
            // returned null, so callers must treat null as no write. Utils.K gets the table name
            // prefixed with Models.Config.inst, the changed pairs, and the key pairs with
            // separators replaced by Models.Config.___n.
            SqlDataReader dr = await Utils.K(Models.Config.inst + "ScheduledTaskHistory", cols.Substring(2), vals.Substring(5).Replace(Models.Config.___, Models.Config.___n));
            return DTO.ScheduledTaskHistory(dr);
        }

        /// <summary>
        /// Writes nothing despite its name: it loads the stored row, applies the checks, and
        /// returns that row for the caller to compare or delete.
        /// </summary>
        public static async System.Threading.Tasks.Task<ScheduledTaskHistory> SaveScheduledTaskHistory(ScheduledTaskHistory d)
        {
            List<ScheduledTaskHistory> l = await ScheduledTaskHistory(d.EntryID);
            // Zero or several matches both throw.
            if (l == null || l.Count() != 1) { throw new Exception("Id insiden ötürü eşleşme bulunamadı."); }
            ScheduledTaskHistory c = l[0];
            // A different SysRowVersion means the row was saved after the caller read it, so the
            // call is refused.
            if (c.SysRowVersion != d.SysRowVersion) { throw new Exception("Veri kaybı olmaması için geçerli kayıt getirilemedi. \nlütfen Kaydet butonuna tekrar basın"); }
            // The owner check runs only when updater and creator are both set and differ.
            if (d.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != d.UpdatedBy.Value)
            {

                List<Config> parentConfigs = await DTO.Config("SELECT * FROM vpar_Config WHERE EntryID=" + d.UpdatedBy.Value.ToString() + "");
                // A vpar_Config row for the updater skips the remaining checks.
                if (parentConfigs != null && parentConfigs.Count > 0)
                {
                    return c;
                }
                // Looks up the creator's user row together with the current session's user and
                // session IDs, asking only for active, non-deleted users.
                List<UserData> l2 = await DTO.UserData("SELECT * FROM Users WHERE Users.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND Users.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " AND UserEntryID=" + c.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());

                if (l2 != null && l2.Count() > 0)
                {
                    // The privilege query runs only for a found user who is active and not
                    // deleted; otherwise the stored row is returned.
                    if (l2[0].IsActive && l2[0].IsDeleted != true)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT Privileges.ForUserList FROM Privileges,vex_UserPrivileges WHERE Privileges.EntryID=vex_UserPrivileges.PrivilegeFK AND vex_UserPrivileges.UserFK=" + d.UpdatedBy.Value.ToString() + " AND Privileges.EntryID=" + c.CreatedBy.Value.ToString() + " AND Privileges.IsActive=1");
                        // No privilege row, or a ForUserList equal to Models.Config._, throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Models.Config._) { throw new Exception("Girdiğiniz verinin sahibi olmadığınız için bu işlemi yapamazsınız. .Config veritabanı giriş sayfasında LoadUsersData kısmından (Sahiplik atla) tuşunu kullanabilirsiniz"); } dt = null;
                    }
                    l2 = null;
                }
            }

            return c;
        }

        /// <summary>
        /// Returns the int from Utils.M for a delete keyed on EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteScheduledTaskHistory(ScheduledTaskHistory d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Delete);

            string cols = "";
            // The delete is refused on the same grounds as an update: missing row, changed
            // SysRowVersion, or an updater who may not act on another user's row.
            ScheduledTaskHistory c = await SaveScheduledTaskHistory(d);
            string entryID = d.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) { entryID = Models.Config._NULL; }
            cols += Models.Config.___ + "EntryID" + Models.Config._Edq + (entryID);

            return await Utils.M(Models.Config.inst + "ScheduledTaskHistory", cols.Substring(5).Replace(Models.Config.___, Models.Config.___n));
        }

    }
}
