/*
 * Reads VehiclePlateNumber rows in several shapes, checks whether a stored VehiclePlateNumber may
 * be overwritten, and inserts PrepaidParkingVehicle rows. Each read passes query text to Utils.V
 * and maps the returned SqlDataReader with DTO.VehiclePlateNumber. makeOldRecordForUpdate reloads
 * the record by EntryID, compares row versions, and for an editor other than the creator runs
 * config, user and hierarchy lookups that can reject the edit. Create validates through
 * BusinessLogic.ValidateBeforePost, then assembles parallel column, value and assignment lists
 * plus a key condition for Utils.I.
 */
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
        /// <summary>
        /// Returns the stored copy. It throws when the lookup doesn't yield exactly one row, when
        /// SysRowVersion differs from the caller's, or when the checks below reject the editor.
        /// </summary>
        private static async Task<VehiclePlateNumber> makeOldRecordForUpdate(VehiclePlateNumber O)
        {
            VehiclePlateNumber objOld;
            List<VehiclePlateNumber> lstOld = await CRUD.VehiclePlateNumber(O.EntryID);
            if (lstOld == null || lstOld.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            objOld = lstOld[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // update is refused.
            if (objOld.SysRowVersion != O.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // These checks run only when UpdatedBy and CreatedBy are both set and name different
            // users. A creator editing their own record skips them.
            if (O.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != O.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config(global::A.OTWB.B(14533) + O.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found for the editor ends the checks. Only an editor with none
                // goes on to the user and hierarchy lookups.
                if (Config == null || Config.Count == 0)
                {

                    // The lookup carries the session's user and session ids, each falling back to
                    // the OTWB.B(1525) text when absent, plus the creator's id and two 1 values.
                    List<UserData> UserData = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + objOld.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // A creator who is missing, inactive or deleted skips the hierarchy query, and
                    // the old record is returned.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {


                        DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + O.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + objOld.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // An empty result and a first cell equal to the OTWB.B(1534) text both
                        // reject the edit.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return objOld;
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(int ID)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1811667) + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string PUN="", string number ="")
        {
            // PUN must equal the OTWB.B(1525) text in any case or be at most 50 characters. number
            // must equal that text or parse as an int.
            if (PUN.ToLower()!=global::A.OTWB.B(1525) && PUN.Length>50)
            {
                throw new Exception(global::A.OTWB.B(1811744));
            }
            int intTest;
            if (number.ToLower()!=global::A.OTWB.B(1525) && ! int.TryParse(number, out intTest))
            {
                throw new Exception(global::A.OTWB.B(1811865));
            }
            // PUN goes through SingleQuotesExceptNull, while number is inserted as passed.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1811952) + SingleQuotesExceptNull(PUN) + global::A.OTWB.B(1812092) + number + global::A.OTWB.B(1508159));
            return DTO.VehiclePlateNumber(reader);

        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string Where, int PageNo, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL(Where, PageNo, PageSize));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string Where, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName is appended raw, so IsColumnName must accept it first. FieldValue is an
            // int in invariant format.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL(Where, PageNo, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string Where, int PageNo, int PageSize, string Suffix)
        {
            // Suffix follows the ALL text unchanged once IsFilterCondition accepts it.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumber.ALL(Where, PageNo, PageSize) + Suffix);
            return DTO.VehiclePlateNumber(reader);
        }

        public static async Task<List<PrepaidParkingVehicle>> Create(PrepaidParkingVehicle O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);
            // W gathers column texts, Y the values, tot the assignments and G the key condition. i
            // holds the current formatted value and is reused for every column.
            string W = "", G = "", i = "", Y = "", tot = "";
            i = valNull(O.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1529957); tot = tot + global::A.OTWB.B(1529980) + i;
            i = valNull(O.PrepaidParkingFK.ToString(CultureInfo.InvariantCulture), true);
            // Only PrepaidParkingFK enters the key condition G. VehicleFK goes into the three
            // lists alone.
            G = G + global::A.OTWB.B(1797210) + i;
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1797259); tot = tot + global::A.OTWB.B(1797296) + i;
            i = valNull(Utils.ToDateString(O.DateRegistered));
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1685072); tot = tot + global::A.OTWB.B(1685105) + i;
            // A null CreditBalance becomes an empty string before valNull formats it.
            i = valNull(O.CreditBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1779163); tot = tot + global::A.OTWB.B(1779194) + i;
            i = valNull(O.CreatedBy.ToString(), true);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1492285); tot = tot + global::A.OTWB.B(1492308) + i;
            i = valNull(Utils.ToDateString(O.CreatedOn));
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1492337); tot = tot + global::A.OTWB.B(1492360) + i;
            // The next three entries take fixed texts rather than fields of O.
            i = global::A.OTWB.B(1525);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1492389); tot = tot + global::A.OTWB.B(1492412) + i;
            i = global::A.OTWB.B(1525);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1492441); tot = tot + global::A.OTWB.B(1492464) + i;
            i = global::A.OTWB.B(1534);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1492493); tot = tot + global::A.OTWB.B(1492516) + i;
            i = valNull(O.IsInactive.ToString(CultureInfo.InvariantCulture), true);
            Y = Y + global::A.OTWB.B(2226) + i; W = W + global::A.OTWB.B(1812161); tot = tot + global::A.OTWB.B(1812186) + i;

            // Each Substring drops what a list gained ahead of its first entry, and G has one
            // fixed text replaced by another before Utils.I receives the table text and the four
            // strings.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1812217), W.Substring(2), Y.Substring(2), tot.Substring(2), G.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PrepaidParkingVehicle(reader);

        }
}
#endregion
}
