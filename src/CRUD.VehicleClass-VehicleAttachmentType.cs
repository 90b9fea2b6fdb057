using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

/// <summary>
/// CRUD Operations on DB
/// </summary>
/// 
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<VehicleClass>> VehicleClass()
        {
            string SQLSelect = ErpWeb.Services.Models.VehicleClass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader sqlrdr = await Utils.V(SQLSelect);
            return DTO.VehicleClass(sqlrdr);
        }

        public static async Task<List<VehicleClass>> VehicleClass(int entryID)
        {
            string SQLSelect = ErpWeb.Services.Models.VehicleClass.ALL("AND T.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            SqlDataReader sqlrdr = await Utils.V(SQLSelect);
            return DTO.VehicleClass(sqlrdr);
        }

        public static async Task<List<VehicleAttachmentType>> VehicleAttachmentType(string filter, string parentField, int parentID, int startRowIndex, int maximumRows)
        {
            string SQLSelect = ErpWeb.Services.Models.VehicleAttachmentType.ALL(filter, startRowIndex, maximumRows);
            SqlDataReader sqlrdr = await Utils.V(SQLSelect + " AND T." + QuoteIdentifier(parentField) + " = " + parentID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleAttachmentType(sqlrdr);
        }

        #if REPEAT // built in CRUD.HealthInsurancePlan-HealthInsurancePremium.cs
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
        #endif

        async static Task<List<VehicleAttachmentType>> VehicleAttachmentType(string filter, int startRowIndex, int maximumRows, string sqlSuffix)
        {
            string SQLSelect = ErpWeb.Services.Models.VehicleAttachmentType.ALL(filter, startRowIndex, maximumRows);
            SqlDataReader sqlrdr = await Utils.V(SQLSelect + sqlSuffix);
            return DTO.VehicleAttachmentType(sqlrdr);
        }
        private static async Task<VehicleClass> GetOriginal(VehicleClass vehicleClass)
        {
            List<VehicleClass> entries = await VehicleClass(vehicleClass.EntryID);
            if (entries == null || entries.Count != 1) throw new Exception("DATA INTEGRITY ERROR : ENTRY SEGMENT TYPE");
            var original = entries[0];
            if (original.SysRowVersion != vehicleClass.SysRowVersion)
                throw new Exception("DATA INTEGRITY ERROR : OBSOLETE COPY ON CLIENT SIDE. DOUBLE CLICK VIEW BUTTON AFTER CLOSING THIS DIALOG BOX");

            if (vehicleClass.UpdatedBy != null && original.CreatedBy != null && !(original.CreatedBy.Value == vehicleClass.UpdatedBy.Value))
            {
                List<Config> configList = await DTO.Config(" AND Code = 'ADMIN_ROLE_ID' AND ConfigD_ConfigM_FK = " + vehicleClass.UpdatedBy.Value.ToString() + " ");
                if (configList == null || configList.Count == 0)
                {
                    List<UserData> userList = await DTO.UserData(" AND T.tPrsnlUserM_FK IN (" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                        ") AND T.tAuditSessions_FK_ID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                        " AND T.tPrsnlLoginMcy_FK IN (SELECT TOP 1 Entryid FROM dbo.tPrsnlLoginMcy L WHERE L.tPrsnlUserM_FK = " + original.CreatedBy.Value.ToString() +
                        ") AND ISNULL(T.IsActive , 0) = " + 1.ToString() +
                        " AND ISNULL(T.IsDeleted , 0) <> " + 1.ToString());
                    if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                    {
                        string SQLSelect = "SELECT TOP 1 ISNULL(ID,0) AS ID11 FROM dbo.tPrsnlUserD T " +
                            "WHERE ISNULL(T.IsDeleted , 0) = 0 AND ISNULL(T.IsActive , 0) = 1 " +
                            "AND T.tPrsnlUserM_FK IN (" + vehicleClass.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")";
                        DataTable dtb = await Utils.GetDTAsync(SQLSelect, false, "", "");
                        if (dtb == null || dtb.Rows.Count == 0 || dtb.Rows[0][0].ToString() == "0") throw new Exception("ACCESS DENIED. DIFFERENT USER. ONLY ADMIN IS ALLOWED TO DELETE..");
                    }
                }
            }
            return original;
        }

        public static async Task<int> Delete(VehicleClass vehicleClass)
        {
            await BusinessLogic.ValidateBeforePost(vehicleClass, Utils.CrudAction.Delete);
            string wher = "";
            var original = await GetOriginal(vehicleClass);
            string ID = vehicleClass.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID)) { ID = "NULL"; }
            wher = wher + " AND EntryID=" + ID;

            return await Utils.M("tFleeVhicleCls", wher.Substring(5).Replace(",", "','"));
        }

        public static async Task<List<VehicleClass>> Create(VehicleClass vehicleClass)
        {
            await BusinessLogic.ValidateBeforePost(vehicleClass, Utils.CrudAction.Create);
            string fld = "", wher = "", valu = "", val = "", fldx = "";

            valu = Utils.valNull(vehicleClass.VehicleTypeFK.ToString(CultureInfo.InvariantCulture), true);
            wher = wher + " AND VehicleTypeFK=" + valu;
            val = val + ", " + valu; fld += ", VehicleTypeFK"; fldx = fldx + ", VehicleTypeFK=" + valu;

            valu = Utils.valNull(vehicleClass.EngineCapacityRangeFrom);
            val = val + ", " + valu; fld += ", EngineCapacityRangeFrom"; fldx = fldx + ", EngineCapacityRangeFrom=" + valu;

            valu = Utils.valNull(vehicleClass.EngineCapacityRangeTo);
            val = val + ", " + valu; fld += ", EngineCapacityRangeTo"; fldx = fldx + ", EngineCapacityRangeTo=" + valu;

            valu = Utils.valNull(vehicleClass.IsPrivateUse.ToString(CultureInfo.InvariantCulture), true);
            val = val + ", " + valu; fld += ", IsPrivateUse"; fldx = fldx + ", IsPrivateUse=" + valu;

            valu = Utils.valNull(vehicleClass.CreatedBy.ToString(), true);
            val = val + ", " + valu; fld += ", CreatedBy"; fldx = fldx + ", CreatedBy=" + valu;

            valu = Utils.valNull(Utils.ToDateString(vehicleClass.CreatedOn));
            val = val + ", " + valu; fld += ", CreatedOn"; fldx = fldx + ", CreatedOn=" + valu;

            valu = "NULL";
            val = val + ", " + valu; fld += ", UpdatedBy"; fldx = fldx + ", UpdatedBy=" + valu;

            valu = "NULL";
            val = val + ", " + valu; fld += ", UpdatedOn"; fldx = fldx + ", UpdatedOn=" + valu;

            valu = "0";
            val = val + ", " + valu; fld += ", IsDeleted"; fldx = fldx + ", IsDeleted=" + valu;

            SqlDataReader sqlrdr = await Utils.I("tFleeVhicleCls", fld.Substring(2), val.Substring(2), fldx.Substring(2), wher.Substring(5).Replace(",", "','"));
            return DTO.VehicleClass(sqlrdr);
        }

        public static async Task<List<VehicleClass>> Edit(VehicleClass vehicleClass)
        {
            await BusinessLogic.ValidateBeforePost(vehicleClass, Utils.CrudAction.Edit);
            string fld = "", wher = "", valu = "", valo = "";
            var original = await GetOriginal(vehicleClass);

            valu = Utils.valNull(vehicleClass.EntryID.ToString(CultureInfo.InvariantCulture), true);
            wher = wher + " AND EntryID=" + valu;

            valu = Utils.valNull(vehicleClass.VehicleTypeFK.ToString(CultureInfo.InvariantCulture), true);
            valo = Utils.valNull(original.VehicleTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (valu != valo) fld = fld + ", VehicleTypeFK=" + valu;

            valu = Utils.valNull(vehicleClass.EngineCapacityRangeFrom);
            valo = Utils.valNull(original.EngineCapacityRangeFrom);
            if (valu != valo) fld = fld + ", EngineCapacityRangeFrom=" + valu;

            valu = Utils.valNull(vehicleClass.EngineCapacityRangeTo);
            valo = Utils.valNull(original.EngineCapacityRangeTo);
            if (valu != valo) fld = fld + ", EngineCapacityRangeTo=" + valu;

            valu = Utils.valNull(vehicleClass.IsPrivateUse.ToString(CultureInfo.InvariantCulture), true);
            valo = Utils.valNull(original.IsPrivateUse.ToString(CultureInfo.InvariantCulture), true);
            if (valu != valo) fld = fld + ", IsPrivateUse=" + valu;

            valu = Utils.valNull(vehicleClass.UpdatedBy.ToString(), true);
            valo = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (valu != valo) fld = fld + ", UpdatedBy=" + valu;

            valu = Utils.valNull(Utils.ToDateString(vehicleClass.UpdatedOn));
            valo = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (valu != valo) fld = fld + ", UpdatedOn=" + valu;

            valu = Utils.valNull(vehicleClass.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valo = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valu != valo) fld = fld + ", IsDeleted=" + valu;

            if (fld == "") return null;

            SqlDataReader sqlrdr = await Utils.K("tFleeVhicleCls", fld.Substring(2), wher.Substring(5).Replace(",", "','"));
            return DTO.VehicleClass(sqlrdr);
        }
    }
}
