using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async System.Threading.Tasks.Task<WasteWater> EditCheckConcurrency(WasteWater M)
        {
                                                //-----------Read Before Write Check-----------
                                                var beforeWriteCheck = await CRUD.WasteWater(M.EntryID);
                                                if (beforeWriteCheck == null || beforeWriteCheck.Count != 1) throw new Exception("E1179");
                                                WasteWater oldValue = beforeWriteCheck[0];
                                                if (oldValue.SysRowVersion != M.SysRowVersion) throw new Exception("E1177");

                                                if (M.UpdatedBy.HasValue && oldValue.CreatedBy.HasValue)
                                                    if (oldValue.CreatedBy.Value != M.UpdatedBy.Value)
                                                    {
                                                        //-----------Check Authorization Level-----------
                                                        var roles = await DTO.Config("btnRole_11" + M.UpdatedBy.Value.ToString() + "");
                                                        if (roles != null && roles.Count > 0)
                                                        {
                                                            return oldValue;
                                                        }
                                                        else
                                                        {
                                                            var users = await DTO.UserData("Join UserAcRoles On UserData.EntryID = UserAcRoles.UserDataID Where CompanyID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND UserData.EntryID = " + oldValue.CreatedBy.Value.ToString() + " AND AcRoleID >= " + 1.ToString() + " AND AcRoleID <= " + 1.ToString());
                                                            if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                                                            {
                                                                var uhier = await Utils.GetDTAsync("SELECT dbo.fLookForChildsCount('UserRelations', 'ChildID', 'ParentID',1," + M.UpdatedBy.Value.ToString() + "," + oldValue.CreatedBy.Value.ToString() + ")", false, "", "");
                                                                if (uhier == null || uhier.Rows.Count == 0 || uhier.Rows[0][0].ToString() == "0") throw new Exception("تعدیل رکورد از طریق کاربر جاری مقدور نمی باشد");
                                                            }
                                                        }
                                                    }
                                                return oldValue;
        }

        public static async System.Threading.Tasks.Task<List<WasteWater>> WasteWater(int EntryID)
        {
                        SqlDataReader dr = await Utils.V("select * from WasteWater (nolock) where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
                        return DTO.WasteWater(dr);

        }
        public static async System.Threading.Tasks.Task<List<WasteWater>> WasteWaterAll()
        {
                            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WasteWater.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                            return DTO.WasteWater(dr);
        }

        public static async System.Threading.Tasks.Task<List<WasteWater>> WasteWater(string PageCriteria,
                                                                                                    string PageNumber)
        {
            SqlDataReader dr = null;
            if (PageCriteria.ToLower() != "null" && !int.TryParse(PageCriteria, out int _eid)) throw new Exception("ID_CN6");
            if (PageNumber.ToLower() != "null" && !DateTime.TryParse(PageNumber, out DateTime _dt)) throw new Exception("Date_NC13");
            dr = await Utils.V("Exec S_WasteWater " + PageCriteria + ",'" + PageNumber);
            return DTO.WasteWater(dr);
        }
        public static async System.Threading.Tasks.Task<List<WasteWater>> WasteWater(string pFieldName,
                                                                                                    int PageNumber,
                                                                                                    int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WasteWater.ALL(pFieldName, PageNumber, PageSize));
            return DTO.WasteWater(dr);
        }


        public static async System.Threading.Tasks.Task<List<WasteWater>> WasteWater(string pFieldName,
                                                                                                    string pSearchValue,
                                                                                                    int pStringSearch,
                                                                                                    int PageNumber,
                                                                                                    int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WasteWater.ALL(pFieldName, PageNumber, PageSize) +
                                         "'" + (pSearchValue ?? "").Replace("'", "''") + "'," + pStringSearch.ToString(CultureInfo.InvariantCulture));
            return DTO.WasteWater(dr);
        }

        public static async System.Threading.Tasks.Task<List<WasteWater>> WasteWater(string pFieldName,
                                                                                                    int PageNumber,
                                                                                                    int PageSize,
                                                                                                    string pSearchValue)
        {
            if (!IsFilterCondition(pSearchValue)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WasteWater.ALL(pFieldName, PageNumber, PageSize) + pSearchValue);
            return DTO.WasteWater(dr);
        }

        public static async System.Threading.Tasks.Task<List<WasteWaterCriteria>> Create(WasteWaterCriteria M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);
            string SqlFld = "", Sqlv = "", VStr = "", FStr = "", FStrOri = "";

            VStr = ErpWeb.Services.MyCode.Utils.valNull(M.WasteWaterCriteriaName); Sqlv += " AND WasteWaterCriteriaName=" + VStr; FStr += "," + VStr; SqlFld += ",WasteWaterCriteriaName"; FStrOri += ", WasteWaterCriteriaName=" + VStr;
            VStr = ErpWeb.Services.MyCode.Utils.valNull(M.CreatedBy.ToString(), true); FStr += "," + VStr; SqlFld += ",CreatedBy"; FStrOri += ", CreatedBy=" + VStr;
            VStr = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.CreatedOn)); FStr += "," + VStr; SqlFld += ",CreatedOn"; FStrOri += ", CreatedOn=" + VStr;
            VStr = "null"; FStr += "," + VStr; SqlFld += ",UpdatedBy"; FStrOri += ", UpdatedBy=" + VStr;
            VStr = "null"; FStr += "," + VStr; SqlFld += ",UpdatedOn"; FStrOri += ", UpdatedOn=" + VStr;
            VStr = "0"; FStr += "," + VStr; SqlFld += ",IsDeleted"; FStrOri += ", IsDeleted=" + VStr;



            SqlDataReader dr = await Utils.I("EX_EstimateRaw3000NetTWW"
                                , SqlFld.Substring(1)
                                , FStr.Substring(1)
                                , FStrOri.Substring(2)
                                , Sqlv.Substring(5).Replace("'|c1|'", ""));
            var x = DTO.WasteWaterCriteria(dr);
            return x;
        }

        public static async System.Threading.Tasks.Task<List<WasteWaterCriteria>> Edit(WasteWaterCriteria M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Edit);
            string SqlFld = "", VStr = "";
            WasteWaterCriteria oldValue = await GetWasteWaterCriteria(M);
            VStr = (VStr + " AND EntryID=") + ErpWeb.Services.MyCode.Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
            if (ErpWeb.Services.MyCode.Utils.valNull(M.WasteWaterCriteriaName) != ErpWeb.Services.MyCode.Utils.valNull(oldValue.WasteWaterCriteriaName)) SqlFld = SqlFld + ", WasteWaterCriteriaName=" + ErpWeb.Services.MyCode.Utils.valNull(M.WasteWaterCriteriaName);
            if (ErpWeb.Services.MyCode.Utils.valNull(M.UpdatedBy.ToString(), true) != ErpWeb.Services.MyCode.Utils.valNull(oldValue.UpdatedBy.ToString(), true)) SqlFld = SqlFld + ", UpdatedBy=" + ErpWeb.Services.MyCode.Utils.valNull(M.UpdatedBy.ToString(), true) + "";
            if (ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.UpdatedOn)) != ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldValue.UpdatedOn))) SqlFld = SqlFld + ", UpdatedOn=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.UpdatedOn));
            if (ErpWeb.Services.MyCode.Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != ErpWeb.Services.MyCode.Utils.valNull(oldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) SqlFld = SqlFld + ", IsDeleted=" + ErpWeb.Services.MyCode.Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true) + "";
            if (SqlFld == "") return null;

            SqlDataReader dr = await Utils.K("EX_EstimateRaw3000NetTWW"
                                         , SqlFld.Substring(2)
                                         , VStr.Substring(5).Replace("'|c1|'", ""));
            var x = DTO.WasteWaterCriteria(dr);
            return x;
        }

        #if REPEAT // built in CRUD.WasteWaterDetails-WasteWaterCriteria.cs
        public static async System.Threading.Tasks.Task<int> Delete(WasteWaterCriteria M)
        {
            var result = await Utils.K("Tar_All_Delete", "'WasteWaterCriteria'," + M.EntryID.ToString(CultureInfo.InvariantCulture)
                    + ",'Folds=''" + "''");
            var jsnRes = await ErpWeb.Services.MyCode.Files.FileRemoveFiles(Config.Table, M.EntryID, "System");
            if (result != -1)
            {
                return (int)result;
            }
            return -1;

        }
        #endif

    }
}
