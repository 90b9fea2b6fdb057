using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MenuRole>> MenuRole(int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL("", page, pageSize));
            return DTO.MenuRole(response);
        }
        #if REPEAT // built in CRUD.MenuRole-MethodOfBirth.cs
        public static async Task<List<MenuRole>> MenuRole(int EntryID)
        {
            var response = await Utils.V("select * from MenuRole where IsActive = 1 and IsDeleted = 0 and EntryID = " + EntryID.ToString());
            return DTO.MenuRole(response);
        }
        public static async Task<List<MenuRole>> MenuRole(string MenuRoleName)
        {
            var response = await Utils.V("select * from MenuRole where IsActive = 1 and IsDeleted = 0 and MenuRoleName ='" + (MenuRoleName ?? "").Replace("'", "''") + "'");
            return DTO.MenuRole(response);
        }
        #endif
        public static async Task<List<MenuRole>> MenuRole(string ColumnName, string SearchValue, int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(ColumnName, SearchValue, page, pageSize));
            return DTO.MenuRole(response);
        }

        #if REPEAT // built in CRUD.MenuRole-MethodOfBirth.cs
        public static async Task<List<MenuRole>> MenuRole(string ColumnName, int StartPosition, int MaximumRows)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(ColumnName, StartPosition, MaximumRows));
            return DTO.MenuRole(response);
        }
        #endif

        public static async Task<List<MenuRole>> MenuRole(string ColumnName, string Value, string Value2)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRole.ALL(ColumnName, Value, Value2));
            return DTO.MenuRole(response);
        }

        public static async Task<List<MenuRole>> MenuRoleWithCalculatedFields(string ColumnName, string SearchValue, int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRole.ALLWithCalculatedFields(SearchValue, page, pageSize));
            return DTO.MenuRole(response);
        }

        public static async Task<List<MenuRole>> MenuRoleWithCalculatedFields(int page, int pageSize)
        {
            var response = await Utils.V(ErpWeb.Services.Models.MenuRole.ALLWithCalculatedFields(page, pageSize));
            return DTO.MenuRole(response);
        }

        public static async Task<int> MenuRoleMasterID(string Master, string UserStaffCode = "")
        {
            return await Utils.GetMaster(Master, UserStaffCode);
        }

        public static async Task<int> MenuRoleUpdate(MenuRole MenuRole, DateTime CreatedOn, string TimeZone, string UserLocalTime)
        {
            MenuRole mcurrentuser_0 = (await CRUD.MenuRole(MenuRole.EntryID)).First();
            string str_1 = "";

            if (mcurrentuser_0.ModifiedBy != MenuRole.ModifiedBy)
            {
                str_1 += ",ModifiedBy=" + MenuRole.ModifiedBy.Value;
            }
            if (mcurrentuser_0.MenuRoleName != MenuRole.MenuRoleName)
            {
                str_1 += ",MenuRoleName=" + ErpWeb.Services.MyCode.Utils.valNull(MenuRole.MenuRoleName);
            }


            if (mcurrentuser_0.IsActive != MenuRole.IsActive)
            {
                str_1 += ",IsActive=" + (MenuRole.IsActive == true ? Constants.BITYES : Constants.BITNO);
            }
            if (mcurrentuser_0.IsDeleted != MenuRole.IsDeleted)
            {
                str_1 += ",IsDeleted=" + (MenuRole.IsDeleted == true ? Constants.BITYES : Constants.BITNO);
            }

            if (str_1 == "")
            {
                throw new Exception("No Changes to Save");
            }

            return await Utils.GetExecAsync("Update MenuRole set " + str_1.Substring(1) + " where EntryID=" + MenuRole.EntryID);
        }

        public static async Task<List<MenuRole>> MenuRoleCreate(MenuRole MenuRole)
        {
            string ColumnNames_1 = "";
            string Condition_0 = "";
            string str = "";
            string ColumnValues_2 = "";
            string UpdateValues_3 = "";

            str = ErpWeb.Services.MyCode.Utils.valNull(MenuRole.MenuRoleName);
            Condition_0 = Condition_0 + " and MenuRoleName=" + str;
            ColumnValues_2 = ColumnValues_2 + ", " + str;
            ColumnNames_1 += ", MenuRoleName";
            UpdateValues_3 = UpdateValues_3 + ", MenuRoleName=" + str;

            str = ErpWeb.Services.MyCode.Utils.valNull(MenuRole.CreatedBy.ToString(), true);
            ColumnValues_2 = ColumnValues_2 + ", " + str;
            ColumnNames_1 += ", CreatedBy";
            UpdateValues_3 = UpdateValues_3 + ", CreatedBy=" + str;

            str = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(MenuRole.CreatedOn));
            ColumnValues_2 = ColumnValues_2 + ", " + str;
            ColumnNames_1 += ", CreatedOn";
            UpdateValues_3 = UpdateValues_3 + ", CreatedOn=" + str;

            str = "";
            ColumnValues_2 = ColumnValues_2 + ", " + str;
            ColumnNames_1 += ", ModifiedBy";
            UpdateValues_3 = UpdateValues_3 + ", ModifiedBy=" + str;

            str = "";
            ColumnValues_2 = ColumnValues_2 + ", " + str;
            ColumnNames_1 += ", ModifiedOn";
            UpdateValues_3 = UpdateValues_3 + ", ModifiedOn=" + str;

            str = "1";
            ColumnValues_2 = ColumnValues_2 + ", " + str;
            ColumnNames_1 += ", IsActive";
            UpdateValues_3 = UpdateValues_3 + ", IsActive=" + str;

            var response = await Utils.I("MenuRole", ColumnNames_1.Substring(2), ColumnValues_2.Substring(2), UpdateValues_3.Substring(2), Condition_0.Substring(5).Replace("@ID = CAST(scope_identity() AS int)", ""));
            return DTO.MenuRole(response);
        }

        public static async Task<int> MenuRoleDelete(MenuRole MenuRole)
        {
            return 0;
        }

    }
}
