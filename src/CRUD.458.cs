using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;
using System.Data.SqlClient;
using static ErpWeb.Services.Models.BusinessLogic;
using ErpWeb.Services.Controllers;
using System.Web.Http;
using static ErpWeb.Services.MyCode.Utils;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #region No_Discount_Class_CRUD
    public partial class CRUD
    {
        private static async Task<VehiclePlateNumber> makeOldRecordForUpdate(VehiclePlateNumber O)
        {
            VehiclePlateNumber objOld;
            List<VehiclePlateNumber> lstOld = await CRUD.VehiclePlateNumber(O.EntryID);
            if (lstOld == null || lstOld.Count != 1) throw new Exception(AI(1492669));
            objOld = lstOld[0];
            if (objOld.SysRowVersion != O.SysRowVersion) throw new Exception(AI(1492740));
            if (O.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != O.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config(AI(14533) + O.UpdatedBy.Value.ToString() + AI(14705));
                if (Config == null)
                {

                    List<UserData> UserData = await DTO.UserData(AI(393123) + GetSessionValue(Sessions.UserEntryID, AI(1525)) + AI(16392) + GetSessionValue(Sessions.SessionID, AI(1525)) + AI(393186) + objOld.CreatedBy.Value.ToString() + AI(16452) + 1.ToString() + AI(16477) + 1.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {


                        DataTable dt = await GetDTAsync(AI(1492892) + O.UpdatedBy.Value.ToString() + AI(2226) + objOld.CreatedBy.Value.ToString() + AI(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == AI(1534))
                        {
                            throw new Exception(AI(1492988));
                        }
                    }
                }
            }
            return objOld;
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL("", 1, 25));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(int ID)
        {
            SqlDataReader reader = await Utils.V(AI(1811667) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string PUN="", string number ="")
        {
            if (PUN.ToLower()!=AI(1525) && PUN.Length>50)
            {
                throw new Exception(AI(1811744));
            }
            int intTest;
            if (number.ToLower()!=AI(1525) && ! int.TryParse(number, out intTest))
            {
                throw new Exception(AI(1811865));
            }
            SqlDataReader reader = await Utils.V(AI(1811952) + SingleQuotesExceptNull(PUN) + AI(1812092) + number + AI(1508159));
            return DTO.VehiclePlateNumber(reader);

        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string Where, int PageNo, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL(Where, PageNo, PageSize));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string Where, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL(Where, PageNo, PageSize) + AI(1493668) + FieldName + AI(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string Where, int PageNo, int PageSize, string Suffix)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL(Where, PageNo, PageSize) + Suffix);
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<PrepaidParkingVehicle>> Create(PrepaidParkingVehicle O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);
            string W = "", G = "", i = "", Y = "", tot = "";
            i = valNull(O.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            Y = Y + AI(2226) + i; W = W + AI(1529957); tot = tot + AI(1529980) + i;
            i = valNull(O.PrepaidParkingFK.ToString(CultureInfo.InvariantCulture), true);
            G = G + AI(1797210) + i;
            Y = Y + AI(2226) + i; W = W + AI(1797259); tot = tot + AI(1797296) + i;
            i = valNull(Utils.ToDateString(O.DateRegistered));
            Y = Y + AI(2226) + i; W = W + AI(1685072); tot = tot + AI(1685105) + i;
            i = valNull(O.CreditBalance.ToString(), true);
            Y = Y + AI(2226) + i; W = W + AI(1779163); tot = tot + AI(1779194) + i;
            i = valNull(O.CreatedBy.ToString(), true);
            Y = Y + AI(2226) + i; W = W + AI(1492285); tot = tot + AI(1492308) + i;
            i = valNull(Utils.ToDateString(O.CreatedOn));
            Y = Y + AI(2226) + i; W = W + AI(1492337); tot = tot + AI(1492360) + i;
            i = AI(1525);
            Y = Y + AI(2226) + i; W = W + AI(1492389); tot = tot + AI(1492412) + i;
            i = AI(1525);
            Y = Y + AI(2226) + i; W = W + AI(1492441); tot = tot + AI(1492464) + i;
            i = AI(1534);
            Y = Y + AI(2226) + i; W = W + AI(1492493); tot = tot + AI(1492516) + i;
            i = valNull(O.IsInactive.ToString(CultureInfo.InvariantCulture), true);
            Y = Y + AI(2226) + i; W = W + AI(1812161); tot = tot + AI(1812186) + i;

            SqlDataReader reader = await Utils.I(AI(1812217), W.Substring(2), Y.Substring(2), tot.Substring(2), G.Substring(5).Replace(AI(1492606), AI(1492621)));
            return DTO.PrepaidParkingVehicle(reader);

        }
}
#endregion
}
