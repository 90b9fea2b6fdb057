/*
 * Writes service menu rows. Create, Edit and Delete each run BusinessLogic.ValidateBeforePost
 * first, then build separator-prefixed SQL fragments from the entity and hand them with the table
 * name to Utils.I, Utils.K or Utils.M. Edit and Delete go through MasterValidate before building
 * anything. MasterValidate reloads the row by EntryID, rejects a missing or stale row, and runs
 * permission checks when the updater differs from the creator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ServiceMenu>> Create(ServiceMenu p_ServiceMenu)
        {
            await BusinessLogic.ValidateBeforePost(p_ServiceMenu, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Each column feeds four fragments in step: sqlFld (the column list), sqlVal (the
            // values), sqlSet ("col = val" pairs) and sqlWhere. Only ServiceMenuName feeds
            // sqlWhere, so the condition handed to Utils.I is the name alone.
            var sqlFld = "";
            var sqlWhere = "";
            var val = "";
            var sqlVal = "";
            var sqlSet = "";

            val = MyCode.Utils.valNull(p_ServiceMenu.ServiceMenuName);
            sqlWhere += " and ServiceMenuName = " + val;
            sqlVal += ", " + val;
            sqlFld += ", ServiceMenuName";
            sqlSet += ", ServiceMenuName = " + val;

            val = MyCode.Utils.valNull(p_ServiceMenu.CreatedBy.ToString(), true);
            sqlVal += ", " + val;
            sqlFld += ", CreatedBy";
            sqlSet += ", CreatedBy = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p_ServiceMenu.CreatedOn));
            sqlVal += ", " + val;
            sqlFld += ", CreatedOn";
            sqlSet += ", CreatedOn = " + val;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the entity and always go in as null, null
            // and 0.
            val = "null";
            sqlVal += ", " + val;
            sqlFld += ", UpdatedBy";
            sqlSet += ", UpdatedBy = " + val;

            val = "null";
            sqlVal += ", " + val;
            sqlFld += ", UpdatedOn";
            sqlSet += ", UpdatedOn = " + val;

            val = "0";
            sqlVal += ", " + val;
            sqlFld += ", IsDeleted";
            sqlSet += ", IsDeleted = " + val;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ". So
            // ", ServiceMenuName, CreatedBy, ..." becomes "ServiceMenuName, CreatedBy, ...", and "
            // and ServiceMenuName = X" becomes "ServiceMenuName = X" before ", " is collapsed to
            // ",".
            var r = DTO.ServiceMenu
                (await MyCode.Utils.I("ServiceMenu",
                                      sqlFld.Substring(2),
                                      sqlVal.Substring(2),
                                      sqlSet.Substring(2),
                                      sqlWhere.Substring(5).Replace(", ", ",")));

            return r;
        }
        public static async Task<List<ServiceMenu>> Edit(ServiceMenu p_ServiceMenu)
        {
            await BusinessLogic.ValidateBeforePost(p_ServiceMenu, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            var sqlSet = "";
            var sqlWhere = "";
            var inputVal = "";
            var currentVal = "";

            // MasterValidate must run before the diff. It throws on a missing or stale row and
            // returns the stored values each input is compared with.
            var currentData = await MasterValidate(p_ServiceMenu);

            inputVal = MyCode.Utils.valNull(p_ServiceMenu.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += " and EntryID = " + inputVal;

            inputVal   = MyCode.Utils.valNull(p_ServiceMenu.ServiceMenuName);
            currentVal = MyCode.Utils.valNull(currentData.ServiceMenuName);
            // Input and stored values pass through the same valNull formatting, so a column joins
            // the SET list only when its formatted text differs. CreatedBy and CreatedOn are never
            // updated here.
            if (inputVal != currentVal) sqlSet += ", ServiceMenuName = " + inputVal;

            inputVal   = MyCode.Utils.valNull(p_ServiceMenu.UpdatedBy.ToString(), true);
            currentVal = MyCode.Utils.valNull(currentData.UpdatedBy.ToString(), true);
            if (inputVal != currentVal) sqlSet += ", UpdatedBy = " + inputVal;

            inputVal   = MyCode.Utils.valNull(MyCode.Utils.ToDateString(p_ServiceMenu.UpdatedOn));
            currentVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentData.UpdatedOn));
            if (inputVal != currentVal) sqlSet += ", UpdatedOn = " + inputVal;

            inputVal   = MyCode.Utils.valNull(p_ServiceMenu.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentVal = MyCode.Utils.valNull(currentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (inputVal != currentVal) sqlSet += ", IsDeleted = " + inputVal;

            // With no changed column, Edit returns null without calling Utils.K, so callers must
            // accept a null result.
            if (sqlSet == "") { return null; }

            var r = DTO.ServiceMenu
                (await MyCode.Utils.K("ServiceMenu",
                                             sqlSet.Substring(2),
                                             sqlWhere.Substring(5).Replace(", ", ",")));
            return r;
        }
        public static async Task<int> Delete(ServiceMenu p_ServiceMenu)
        {
            await BusinessLogic.ValidateBeforePost(p_ServiceMenu, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            var sqlWhere = "";
            var SystemParameter_ServiceMenuEntryID = "";
            // Awaited for its checks, which throw before Utils.M is reached; Utils.M then gets
            // only "EntryID = n" and its integer is returned as is.
            var currentData = await MasterValidate(p_ServiceMenu);

            SystemParameter_ServiceMenuEntryID = p_ServiceMenu.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SystemParameter_ServiceMenuEntryID)) { SystemParameter_ServiceMenuEntryID = "null"; }
            sqlWhere += " and EntryID = " + SystemParameter_ServiceMenuEntryID;

            var r = await MyCode.Utils.M("ServiceMenu",
                                                sqlWhere.Substring(5).Replace(", ", ","));
            return r;
        }
        public static async Task<ServiceMenu> MasterValidate(ServiceMenu p_ServiceMenu)
        {
            var list = await ServiceMenu(p_ServiceMenu.EntryID);
            if (list == null || list.Count != 1)
            { throw new Exception($"{nameof(p_ServiceMenu.EntryID)} is not exist in database"); }

            var r = list[0];
            // A row saved since the caller read it carries a different SysRowVersion and is
            // rejected here.
            if (r.SysRowVersion != p_ServiceMenu.SysRowVersion)
            { throw new Exception("Data in database has been changed, please refresh datagrid"); }

            // The further checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A user changing their own row, or a row with no creator, passes straight
            // through.
            if (p_ServiceMenu.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != p_ServiceMenu.UpdatedBy.Value)
            {
                var obj = await DTO.Config(" where UserEntryID = " + p_ServiceMenu.UpdatedBy.Value.ToString() + " and ConfigCode = 'SYS-ALW_MKRCHK_CNCLTN'");
                // A Config row for the updater with code SYS-ALW_MKRCHK_CNCLTN ends the checks and
                // returns the row.
                if (obj != null && obj.Count > 0)
                { return r; }

                // Otherwise the creator's user data is fetched with the session's user and session
                // IDs, which fall back to "null" when the session lacks them.
                var createUserData = await DTO.UserData("exec UserData_GetAll @LoginUserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                        ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                                                        ", @EntryID = " + r.CreatedBy.Value.ToString() +
                                                        ", @IsActive = " + 1 +
                                                        ", @Login = " + 1);
                // Only an active, not-deleted creator leads to the PermissionCheck query. A
                // missing, inactive or deleted creator lets the row through.
                if (createUserData != null && createUserData.Count > 0 && createUserData[0].IsActive && !createUserData[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync("select dbo.PermissionCheck(" + p_ServiceMenu.UpdatedBy.Value.ToString() + ", " + r.CreatedBy.Value.ToString() + ", 'SYS-ALW_MKRCHK_CNCLTN') as Permission_Result", false, "", "");
                    // An empty result or a first column of "N" throws; any other value lets the
                    // change proceed.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "N")
                    { throw new Exception("is maker can cancel transaction not allowed"); }
                }
            }
            return r;
        }

        public static async Task<List<ServiceMenu>> ServiceMenu(int EntryID)
        {
            // Reads by EntryID through a SqlParameter. MasterValidate uses this read to reload the
            // row.
            return DTO.ServiceMenu(await Utils.V("SELECT * FROM [dbo].[tbServiceMenu] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
