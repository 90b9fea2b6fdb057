using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BilledVehicle>> BilledVehicle()
        {
            return DTO.BilledVehicle
            (
               await Utils.V (ErpWeb.Services.Models.BilledVehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
            );
        }


        public static async Task<List<BilledVehicle>> BilledVehicle(int EntryID)
        {
            return DTO.BilledVehicle
            (
               await Utils.V ("SELECT * FROM BilledVehicle WHERE EntryID = " + EntryID.ToString (CultureInfo.InvariantCulture))
            );
        }


        public static async Task<List<BilledVehicle>> BilledVehicle(string ID, int Page, int RPP)
        {
            return DTO.BilledVehicle
            (
               await Utils.V (ErpWeb.Services.Models.BilledVehicle.ALL(ID, Page, RPP))
            );
        }


        public static async Task<List<BilledVehicle>> BilledVehicle(string ID, string Filter, int FilterValue, int Page, int RPP)
        {
            return DTO.BilledVehicle
            (
               await Utils.V (ErpWeb.Services.Models.BilledVehicle.ALL(ID, Page, RPP) + " AND " + QuoteColumnName(Filter) + " = " + FilterValue.ToString (CultureInfo.InvariantCulture))
            );
        }


        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        #endif


        public static async Task<List<BilledVehicle>> BilledVehicle(string EntryID, string TrackerNo, string ImeiNo, string DateOfTransaction)
        {
            int intValue;
            DateTime dateValue;
            if (EntryID.ToLower() != "" && !int.TryParse(EntryID, out intValue))
            {
                throw new Exception("EntryID IS NOT VALID");
            }
            if (TrackerNo.ToLower() != "" && !int.TryParse(TrackerNo, out intValue))
            {
                throw new Exception("TrackerNo IS NOT VALID");
            }
            if (ImeiNo.ToLower() != "" && !int.TryParse(ImeiNo, out intValue))
            {
                throw new Exception("ImeiNo IS NOT VALID");
            }
            if (DateOfTransaction.ToLower() != "" && !DateTime.TryParse(DateOfTransaction, out dateValue))
            {
                throw new Exception("DateOfTransaction IS NOT VALID");
            }
            return DTO.BilledVehicle
            (
               await Utils.V ("SELECT * FROM fnBilledVehicle() WHERE EntryID = " + EntryID+ " AND TrackerNo = " + TrackerNo+ " AND ImeiNo = " + ImeiNo+ " AND DateOfTransaction = " + DateOfTransaction)
            );
        }


        private static async Task<BilledVehicle> GetBilledVehicleForChange(BilledVehicle BilledVehicle)
        {
            BilledVehicle _BilledVehicle;
            List<BilledVehicle> BilledVehicleList = await CRUD.BilledVehicle(BilledVehicle.EntryID);
            if (BilledVehicleList == null || BilledVehicleList.Count != 1)
            {
                throw new Exception("RECORD WAS NOT FOUND");
            }
            _BilledVehicle = BilledVehicleList[0];
            if (_BilledVehicle.SysRowVersion != BilledVehicle.SysRowVersion)
            {
                throw new Exception("RECORD LOCKED");
            }
            if (BilledVehicle.UpdatedBy.HasValue && _BilledVehicle.CreatedBy.HasValue && _BilledVehicle.CreatedBy.Value != BilledVehicle.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config("SELECT * FROM Config WHERE EntryID = " + BilledVehicle.UpdatedBy.Value.ToString() + " AND Datum = 'BilledVehicle'");
                if (Config == null || Config.Count == 0)
                {
                    List<UserData> UserData = await DTO.UserData("SELECT * FROM UserData WITH (NOLOCK) WHERE SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND EntryID = " + _BilledVehicle.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable DataTable = await Utils.GetDTAsync("EXEC spMayUpdate " + BilledVehicle.UpdatedBy.Value.ToString() + ", " + _BilledVehicle.CreatedBy.Value.ToString() + ", 'BilledVehicle'", false, "", "");
                        if (DataTable == null || DataTable.Rows.Count == 0 || DataTable.Rows[0][0].ToString() != "True")
                        {
                            throw new Exception("YOU CAN ONLY MODIFY RECORDS IF YOU CREATED THEM OR IF YOU ARE AN ADMIN");
                        }
                        DataTable = null;
                    }
                    UserData = null;
                }
                Config = null;
            }
            return _BilledVehicle;
        }


        public static async Task<List<BilledVehicle>> EditBilledVehicle(BilledVehicle BilledVehicle)
        {
            await BusinessLogic.ValidateBeforePost(BilledVehicle, CrudAction.Edit);
            string columnsToAudit = "";
            string valueToAudit = "";
            string DVF = "";
            string DVB = "";
            BilledVehicle _BilledVehicle = await CRUD.GetBilledVehicleForChange(BilledVehicle);
            DVF = Utils.valNull( BilledVehicle.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valueToAudit = valueToAudit + ";" + DVF;
            DVF = Utils.valNull( BilledVehicle.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            DVB = Utils.valNull( _BilledVehicle.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.BilledVehicleClassFK.ToString(), true);
            DVB = Utils.valNull( _BilledVehicle.BilledVehicleClassFK.ToString(), true);
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.BillGroupFK.ToString(CultureInfo.InvariantCulture), true);
            DVB = Utils.valNull( _BilledVehicle.BillGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.DateStarted.ToDateString());
            DVB = Utils.valNull( _BilledVehicle.DateStarted.ToDateString());
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.DateStopped.ToDateString());
            DVB = Utils.valNull( _BilledVehicle.DateStopped.ToDateString());
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.Notes);
            DVB = Utils.valNull( _BilledVehicle.Notes);
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.UpdatedBy.ToString(), true);
            DVB = Utils.valNull( _BilledVehicle.UpdatedBy.ToString(), true);
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.UpdatedOn.ToDateString());
            DVB = Utils.valNull( _BilledVehicle.UpdatedOn.ToDateString());
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            DVF = Utils.valNull( BilledVehicle.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DVB = Utils.valNull( _BilledVehicle.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (DVF != DVB)
            {
                columnsToAudit = columnsToAudit + "," + DVF;
            }
            if (columnsToAudit == "")
            {
                return null;
            }
            return DTO.BilledVehicle
            (
               await Utils.K ("spUpdateAudit", columnsToAudit.Substring(1), valueToAudit.Substring(5).Replace("null", "NULL"))
            );
        }


        public static async Task<int> DeleteBilledVehicle(BilledVehicle BilledVehicle)
        {
            await BusinessLogic.ValidateBeforePost(BilledVehicle, CrudAction.Delete);
            string valueToAudit = "";
            string DVF = "";
            await CRUD.GetBilledVehicleForChange(BilledVehicle);
            DVF = BilledVehicle.EntryID.ToString(CultureInfo.InvariantCulture);
            valueToAudit = valueToAudit + ";" + DVF;
            return await Utils.M ("spUpdateAudit", valueToAudit.Substring(5).Replace("null", "NULL"));
        }
    }
}
