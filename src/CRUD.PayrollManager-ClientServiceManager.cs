using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "MyRegion"

        #if REPEAT // built in CRUD.PayrollManager.cs
        public async static Task<List<PayrollManager>> PayrollManager(string SearchTerm = "",int offset=1, int limit=25, string FilterString = "")
        {
            if (!IsFilterCondition(FilterString)) throw new Exception("Invalid filter");
            var sdr = await Utils.V(Models.PayrollManager.ALL(SearchTerm, offset, limit) + FilterString);
            return DTO.PayrollManager(sdr);
        }
        #endif
        public async static Task<List<ClientServiceManager>> ClientServiceManager()
        {
            var sdr = await Utils.V(Models.ClientServiceManager.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ClientServiceManager(sdr);
        }
        public async static Task<List<ClientServiceManager>> ClientServiceManager(int EntryID = 0)
        {
            var sdr = await Utils.V("SELECT * FROM ClientServiceManager WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ClientServiceManager(sdr);
        }
        private async static Task<ClientServiceManager> GetData(ClientServiceManager EntityData)
        {
            var list = await CRUD.ClientServiceManager(EntityData.EntryID);
            if (list == null || list.Count != 1) throw new Exception("-Record not found!-");
            var CurrentData = list[0];
            if (CurrentData.SysRowVersion != EntityData.SysRowVersion) throw new Exception("-Record was changed by another user!-");
            bool check = EntityData.UpdatedBy.HasValue && CurrentData.CreatedBy.HasValue && CurrentData.CreatedBy.Value != EntityData.UpdatedBy.Value;
            if (!check) return CurrentData;
            var config = await DTO.Config(" AND UserFK = " + EntityData.UpdatedBy.Value.ToString() + " AND IsActive = 1");
            if (config != null && config.Count > 0) return CurrentData;
            var user = await DTO.UserData(" AND SessionUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND EntryID = " + CurrentData.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsVisible = " + 1.ToString());
            if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
            {
                var user2 = await Utils.GetDTAsync("SELECT RoleTypeFK FROM pm_User_Role WHERE UserFK = " + EntityData.UpdatedBy.Value.ToString() + " AND RoleFK = " + CurrentData.CreatedBy.Value.ToString() + " AND IsActive = 1", false, "", "");
                if (user2 == null || user2.Rows.Count == 0 || user2.Rows[0][0].ToString() == "0")
                {
                    throw new Exception("-Unauthorized user!-");
                }
            }
            return CurrentData;
        }
        public static async Task<List<ClientServiceManager>> ClientServiceManagerC(ClientServiceManager EntityData)
        {
            await BusinessLogic.ValidateBeforePost(EntityData, Utils.CrudAction.Create);
            string Columns = "", Filter = "", Value = "", Values = "", Set = "";
            Value = Utils.valNull(EntityData.ManagerFK.ToString(CultureInfo.InvariantCulture), true);
            Filter += " AND ManagerFK = " + Value;
            Values += ", " + Value;
            Columns += ", ManagerFK";
            Set += ", ManagerFK = " + Value;
            Value = Utils.valNull(EntityData.ClientFK.ToString(CultureInfo.InvariantCulture), true);
            Filter += " AND ClientFK = " + Value;
            Values += ", " + Value;
            Columns += ", ClientFK";
            Set += ", ClientFK = " + Value;
            Value = Utils.valNull(EntityData.ServiceMenuFK.ToString(CultureInfo.InvariantCulture), true);
            Filter += " AND ServiceMenuFK = " + Value;
            Values += ", " + Value;
            Columns += ", ServiceMenuFK";
            Set += ", ServiceMenuFK = " + Value;
            Value = Utils.valNull(Utils.ToDateString(EntityData.StartDate));
            Values += ", " + Value;
            Columns += ", StartDate";
            Set += ", StartDate = " + Value;
            Value = Utils.valNull(Utils.ToDateString(EntityData.EndDate));
            Values += ", " + Value;
            Columns += ", EndDate";
            Set += ", EndDate = " + Value;
            Value = Utils.valNull(EntityData.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Columns += ", CreatedBy";
            Set += ", CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(EntityData.CreatedOn));
            Values += ", " + Value;
            Columns += ", CreatedOn";
            Set += ", CreatedOn = " + Value;
            Value = "NULL";
            Values += ", " + Value;
            Columns += ", UpdatedBy";
            Set += ", UpdatedBy = " + Value;
            Value = "NULL";
            Values += ", " + Value;
            Columns += ", UpdatedOn";
            Set += ", UpdatedOn = " + Value;
            Value = "0";
            Values += ", " + Value;
            Columns += ", IsDeleted";
            Set += ", IsDeleted = " + Value;
            var sdr = await Utils.I("ClientServiceManager", Columns.Substring(2), Values.Substring(2), Set.Substring(2), Filter.Substring(5).Replace("OR", "AND"));
            return DTO.ClientServiceManager(sdr);
        }
        public static async Task<List<ClientServiceManager>> ClientServiceManagerU(ClientServiceManager EntityData)
        {
            await BusinessLogic.ValidateBeforePost(EntityData, Utils.CrudAction.Edit);
            string Set = "", Filter = "", oldStr = "", newStr = "";
            var CurrentData = await GetData(EntityData);
            newStr = Utils.valNull(EntityData.EntryID.ToString(CultureInfo.InvariantCulture), true); Filter += " AND EntryID = " + newStr;
            newStr = Utils.valNull(EntityData.ManagerFK.ToString(CultureInfo.InvariantCulture), true); oldStr = Utils.valNull(CurrentData.ManagerFK.ToString(CultureInfo.InvariantCulture), true); if (newStr != oldStr) Set += ", ManagerFK = " + newStr;
            newStr = Utils.valNull(EntityData.ClientFK.ToString(CultureInfo.InvariantCulture), true); oldStr = Utils.valNull(CurrentData.ClientFK.ToString(CultureInfo.InvariantCulture), true); if (newStr != oldStr) Set += ", ClientFK = " + newStr;
            newStr = Utils.valNull(EntityData.ServiceMenuFK.ToString(CultureInfo.InvariantCulture), true); oldStr = Utils.valNull(CurrentData.ServiceMenuFK.ToString(CultureInfo.InvariantCulture), true); if (newStr != oldStr) Set += ", ServiceMenuFK = " + newStr;
            newStr = Utils.valNull(Utils.ToDateString(EntityData.StartDate)); oldStr = Utils.valNull(Utils.ToDateString(CurrentData.StartDate)); if (newStr != oldStr) Set += ", StartDate = " + newStr;
            newStr = Utils.valNull(Utils.ToDateString(EntityData.EndDate)); oldStr = Utils.valNull(Utils.ToDateString(CurrentData.EndDate)); if (newStr != oldStr) Set += ", EndDate = " + newStr;
            newStr = Utils.valNull(EntityData.UpdatedBy.ToString(), true); oldStr = Utils.valNull(CurrentData.UpdatedBy.ToString(), true); if (newStr != oldStr) Set += ", UpdatedBy = " + newStr;
            newStr = Utils.valNull(Utils.ToDateString(EntityData.UpdatedOn)); oldStr = Utils.valNull(Utils.ToDateString(CurrentData.UpdatedOn)); if (newStr != oldStr) Set += ", UpdatedOn = " + newStr;
            newStr = Utils.valNull(EntityData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldStr = Utils.valNull(CurrentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (newStr != oldStr) Set += ", IsDeleted = " + newStr;
            if (Set == "") return null;
            var sdr = await Utils.K("ClientServiceManager", Set.Substring(2), Filter.Substring(5).Replace("OR", "AND"));
            return DTO.ClientServiceManager(sdr);
        }
        public static async Task<int> ClientServiceManagerD(ClientServiceManager EntityData)
        {
            await BusinessLogic.ValidateBeforePost(EntityData, Utils.CrudAction.Delete);
            string Filter = "", fValue = "";
            var CurrentData = await GetData(EntityData);
            fValue = EntityData.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(fValue)) fValue = "NULL"; Filter += " AND EntryID = " + fValue;
            var sdr = await Utils.M("ClientServiceManager", Filter.Substring(5).Replace("OR", "AND"));
            return sdr;
        }
        #endregion
    }
}
