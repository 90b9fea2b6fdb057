/*
 * Inserts a user-device motion row. After create validation, it renders each field once with
 * valNull and appends it to four parallel strings: column names (FDN), values (IDM), a name =
 * value list (QRS) and an AND-joined condition (UF) on UserDeviceFK, lat, lng and PosDate. Utils.I
 * receives them with the separators trimmed, and DTO.UserDeviceMotion maps its reader.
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
        public static async Task<List<UserDeviceMotion>> Post(UserDeviceMotion item)
        {
            string IDM;
            string FDN;
            string FDV;
            string QRS;
            string UF;
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            IDM = "";
            FDN = "";
            FDV = "";
            QRS = "";
            UF = "";

            // Invariant culture keeps a dot as the decimal separator for lat and lng, so 51.5
            // never becomes 51,5 inside the SQL text.
            FDV = Utils.valNull(item.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            UF += " AND UserDeviceFK = " + FDV;
            FDN += ", UserDeviceFK";
            QRS += ", UserDeviceFK = " + FDV;
            IDM += ", " + FDV;


            FDV = Utils.valNull(item.GoogleStreetName);
            FDN += ", GoogleStreetName";
            QRS += ", GoogleStreetName = " + FDV;
            IDM += ", " + FDV;


            FDV = Utils.valNull(item.lat.ToString(CultureInfo.InvariantCulture), true);
            UF += " AND lat = " + FDV;
            FDN += ", lat";
            QRS += ", lat = " + FDV;
            IDM += ", " + FDV;


            FDV = Utils.valNull(item.lng.ToString(CultureInfo.InvariantCulture), true);
            UF += " AND lng = " + FDV;
            FDN += ", lng";
            QRS += ", lng = " + FDV;
            IDM += ", " + FDV;


            FDV = Utils.valNull(Utils.ToDateString(item.PosDate));
            UF += " AND PosDate = " + FDV;
            FDN += ", PosDate";
            QRS += ", PosDate = " + FDV;
            IDM += ", " + FDV;


            FDV = Utils.valNull(item.CreatedBy.ToString(), true);
            FDN += ", CreatedBy";
            QRS += ", CreatedBy = " + FDV;
            IDM += ", " + FDV;


            FDV = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            FDN += ", CreatedOn";
            QRS += ", CreatedOn = " + FDV;
            IDM += ", " + FDV;


            // Every insert starts UpdatedBy and UpdateDevice as NULL and SysMod as 'I', whatever
            // the item holds.
            FDV = "NULL";
            FDN += ", UpdatedBy";
            QRS += ", UpdatedBy = " + FDV;
            IDM += ", " + FDV;


            FDV = "NULL";
            FDN += ", UpdateDevice";
            QRS += ", UpdateDevice = " + FDV;
            IDM += ", " + FDV;


            FDV = "'I'";
            FDN += ", SysMod";
            QRS += ", SysMod = " + FDV;
            IDM += ", " + FDV;


            // Substring(2) drops each leading ", " and Substring(5) drops the leading " AND ".
            // Then "= NULL" becomes "IS NULL", so " AND UserDeviceFK = 5 AND lat = NULL" turns
            // into "UserDeviceFK = 5 AND lat IS NULL".
            return DTO.UserDeviceMotion(await Utils.I("dbo.app_UserDeviceMotions", FDN.Substring(2), IDM.Substring(2), QRS.Substring(2), UF.Substring(5).Replace("= NULL", "IS NULL")));
        }
    }
}
