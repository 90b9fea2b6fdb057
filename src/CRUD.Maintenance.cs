/*
 * Reads maintenance records through several Maintenance overloads, deletes one after a version and
 * ownership check, and inserts maintenance actions. Each method builds SQL text for the Utils
 * helpers and maps the reader through DTO. The read overloads differ only in how the query text is
 * assembled: default paging, a stored procedure call with checked arguments, a row ID cursor with
 * optional ordering, page size or gated filter, or a single EntryID. The Maintenance(Maintenance)
 * overload first calls CheckConcurrency, which reloads the row through Maintenance(int) and
 * compares SysRowVersion before any delete text is passed on.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Maintenance>> Maintenance()
        {
            // Default paging uses an empty filter with Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            return DTO.Maintenance(await Utils.V(Models.Maintenance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// "x" in any letter case skips the check for that argument. Any other value must parse as
        /// an int, or as a DateTime for scDate; the first failing argument throws. A null argument
        /// throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<Maintenance>> Maintenance(string serviceCode, string actionStatus, string apartmentNumber, string scDate, string userID)
        {
            if (serviceCode.ToLower() != "x" && !int.TryParse(serviceCode, out int n))
                throw new Exception("Servis kodu sadece nümerik olmalı !");
            if (actionStatus.ToLower() != "x" && !int.TryParse(actionStatus, out n))
                throw new Exception("Durum kodu sadece nümerik olmalı !");
            if (apartmentNumber.ToLower() != "x" && !int.TryParse(apartmentNumber, out n))
                throw new Exception("Daire numarası sadece nümerik olmalı !");
            if (scDate.ToLower() != "x" && !DateTime.TryParse(scDate, out DateTime scDateTime))
                throw new Exception("Servis tarihi uygun formatta olmalı !");
            if (userID.ToLower() != "x" && !int.TryParse(userID, out n))
                throw new Exception("Kullanıcı kodu sadece nümerik olmalı !");

            // Argument order follows the procedure call. serviceCode and apartmentNumber are
            // inserted bare, while actionStatus, scDate and userID are wrapped in single quotes.
            return DTO.Maintenance(await Utils.V("exec rp_Maintenance_SRC_Ex " + serviceCode + ",'" + actionStatus + "'," + apartmentNumber + ",'" + scDate + "','" + userID + "'"));
        }

        public static async Task<List<Maintenance>> Maintenance(string lastSysRowID, int direction, int actionStatus)
        {
            return DTO.Maintenance(await Utils.V(Models.Maintenance.ALL(lastSysRowID, direction, actionStatus)));
        }

        public static async Task<List<Maintenance>> Maintenance(string lastSysRowID, string orderBy, int pageSize, int direction, int actionStatus)
        {
            // orderBy and the page size are appended after the ALL text, each preceded by a space,
            // in that order.
            return DTO.Maintenance(await Utils.V(Models.Maintenance.ALL(lastSysRowID, direction, actionStatus) + " " + orderBy + " " + pageSize.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<Maintenance>> Maintenance(string lastSysRowID, int direction, int actionStatus, string filter)
        {
            // The filter is appended to the ALL text without a separator, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            return DTO.Maintenance(await Utils.V(Models.Maintenance.ALL(lastSysRowID, direction, actionStatus) + filter));
        }

        public static async Task<List<Maintenance>> Maintenance(int entryID)
        {
            // The ID is formatted with the invariant culture and matched against EntryID in
            // VW_Maintenance_ActionDD.
            return DTO.Maintenance(await Utils.V("SELECT * FROM VW_Maintenance_ActionDD Maintenance WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// This overload is validated with CrudAction.Delete. After CheckConcurrency passes, only
        /// the EntryID condition goes to M.
        /// </summary>
        public static async Task<int> Maintenance(Maintenance m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            var sqlWhere = "";
            var entryIDString = "";

            var oldM = await CheckConcurrency(m);

            entryIDString = m.EntryID.ToString(CultureInfo.InvariantCulture);
            // If the ID string is empty it becomes "null", and the Replace below then turns
            // "EntryID = null" into "EntryID IS NULL".
            if (string.IsNullOrEmpty(entryIDString)) entryIDString = "null";
            sqlWhere += " AND EntryID = " + entryIDString;

            return await Utils.M("Maintenance", sqlWhere.Substring(5).Replace("= null", "IS NULL"));
        }

        /// <summary>
        /// Throws unless the reload by EntryID returns exactly one row whose SysRowVersion equals
        /// the incoming one. The stored row is returned on success.
        /// </summary>
        private static async Task<Maintenance> CheckConcurrency(Maintenance newM)
        {
            var oldM = await Maintenance(newM.EntryID);
            if (oldM == null || oldM.Count != 1) throw new Exception("Sadece tek satir/ID guncellenebilir !");
            var old = oldM[0];
            if (old.SysRowVersion != newM.SysRowVersion)
                throw new Exception("Bu kaydı başkası güncelledi ! Güncelleme yapabilmek için; Vazgeç ve dönüp yeniden deneyin !");
            // The ownership checks run only when both IDs are present and the updater is not the
            // creator.
            if (newM.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != newM.UpdatedBy.Value)
            {
                // The config key is built from the updater's ID. Any returned entry skips the
                // remaining checks.
                var userToUpdate = await DTO.Config("+[user]." + newM.UpdatedBy.Value.ToString() + ".is_topLevel");
                if (userToUpdate == null || userToUpdate.Count == 0)
                {
                    // This query is filtered on the session's UserEntryID and SessionID, the
                    // creator's ID, is_Active = 1 and is_Deleted = 0. If it yields no active,
                    // undeleted row, the check passes without the next step.
                    var userConfigQry = await DTO.UserData("SELECT a.*,u.is_Active,u.is_Deleted FROM [Config] c LEFT JOIN [User] u ON u.UserEntryID = c.config_key LEFT JOIN [Account] a ON a.UserName = u.UserName WHERE u.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND u.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND u.UserEntryID = " + old.CreatedBy.Value.ToString() + " AND u.is_Active = " + 1.ToString() + " AND u.is_Deleted = " + 0.ToString());
                    if (userConfigQry != null && userConfigQry.Count > 0 &&
                        userConfigQry[0].IsActive && !userConfigQry[0].IsDeleted)
                    {
                        var useTLChk = await Utils.GetDTAsync("UPDATE [User] SET is_Active = " + newM.UpdatedBy.Value.ToString() + " OUTPUT inserted.is_Active WHERE (LOWER([User].UserName) = N'" + old.CreatedBy.Value.ToString() + "' AND (is_Active = 1) AND (is_Deleted = 0))", false, "", "");
                        if (useTLChk == null || useTLChk.Rows.Count == 0 || useTLChk.Rows[0][0].ToString() == "0")
                            throw new Exception("Bu kaydı başkası güncelledi ! Güncelleme yapabilmek için; Vazgeç ve dönüp yeniden deneyin !");
                    }
                }
            }
            return old;
        }

        /// <summary>
        /// Creates a maintenance action. The match condition covers only MaintenanceActionName, and
        /// Deleted 'N', Active 'Y' and SysRowVersion 1 are fixed for every new row.
        /// </summary>
        public static async Task<List<MaintenanceAction>> MaintenanceAction(MaintenanceAction m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Create);

            var sqlCols = "";
            var sqlWhere = "";
            var EntryIDString = "";
            var sqlVals = "";
            var sqlSets = "";

            EntryIDString = Utils.valNull(m.MaintenanceActionName);
            sqlWhere += " AND MaintenanceActionName = " + EntryIDString;
            sqlVals += ", " + EntryIDString;
            sqlCols += ", MaintenanceActionName";
            sqlSets += ", MaintenanceActionName = " + EntryIDString;

            EntryIDString = Utils.valNull(m.CreatedBy.ToString(), true);
            sqlVals += ", " + EntryIDString;
            sqlCols += ", CreatedBy";
            sqlSets += ", CreatedBy = " + EntryIDString;

            EntryIDString = Utils.valNull(Utils.ToDateString(m.CreatedOn));
            sqlVals += ", " + EntryIDString;
            sqlCols += ", CreatedOn";
            sqlSets += ", CreatedOn = " + EntryIDString;

            EntryIDString = "'N'";
            sqlVals += ", " + EntryIDString;
            sqlCols += ", Deleted";
            sqlSets += ", Deleted = " + EntryIDString;

            EntryIDString = "'Y'";
            sqlVals += ", " + EntryIDString;
            sqlCols += ", Active";
            sqlSets += ", Active = " + EntryIDString;

            EntryIDString = "1";
            sqlVals += ", " + EntryIDString;
            sqlCols += ", SysRowVersion";
            sqlSets += ", SysRowVersion = " + EntryIDString;

            // Columns, values and assignments lose their leading ", ". The condition loses " AND
            // ", and a "= null" test becomes "IS NULL".
            return DTO.MaintenanceAction(await Utils.I("MaintenanceAction", sqlCols.Substring(2), sqlVals.Substring(2), sqlSets.Substring(2), sqlWhere.Substring(5).Replace("= null", "IS NULL")));
        }
    }
}
