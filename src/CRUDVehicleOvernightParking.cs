using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleOvernightParking>> VehicleOvernightParking(string CompanyBranchFK, Int32 yr, Int32 mnth)
        {
            return DTO.VehicleOvernightParking(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParking.ALL(CompanyBranchFK, yr, mnth)));
        }

        public static async Task<List<VehicleOvernightParking>> VehicleOvernightParking(string CompanyBranchFK, string fieldName, Int32 fieldValue, Int32 yr, Int32 mnth)
        {
            return DTO.VehicleOvernightParking(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParking.ALL(CompanyBranchFK, yr, mnth) + " AND CW." + QuoteColumnName(fieldName) + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string name)
        {
            if (String.IsNullOrWhiteSpace(name)) throw new ArgumentException("A column name is required.", nameof(name));
            return "[" + name.Trim().Trim('[', ']').Replace("]", "]]") + "]";
        }
        #endif

        public static async Task<List<VehicleOvernightParking>> UnclosedVehicleOvernightParking(string CompanyBranchFK, Int32 yr, Int32 mnth, string customerSelect)
        {
            if (!IsFilterCondition(customerSelect)) throw new Exception("Invalid filter");
            return DTO.VehicleOvernightParking(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParking.ALL(CompanyBranchFK, yr, mnth) + customerSelect));
        }

        public static async Task<List<VehicleOvernightParkingFee>> CreateVehicleOvernightParkingFee(VehicleOvernightParkingFee obj)
        {
            string cols = "", id = "", val = "", vals = "", setter = "";

            val = Utils.valNull(obj.VehicleOvernightParkingFK.ToString(CultureInfo.InvariantCulture), true);
            id += " AND VehicleOvernightParkingFK = " + val;
            vals += ", " + val; cols += ", VehicleOvernightParkingFK"; setter += ", VehicleOvernightParkingFK = " + val;

            val = Utils.valNull(obj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            id += " AND CustomerFK = " + val;
            vals += ", " + val; cols += ", CustomerFK"; setter += ", CustomerFK = " + val;

            val = Utils.valNull(obj.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            vals += ", " + val; cols += ", AmountDue"; setter += ", AmountDue = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.DueDate));
            id += " AND DueDate = " + val;
            vals += ", " + val; cols += ", DueDate"; setter += ", DueDate = " + val;

            val = Utils.valNull(obj.WebGUID);
            vals += ", " + val; cols += ", WebGUID"; setter += ", WebGUID = " + val;

            val = Utils.valNull(obj.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            vals += ", " + val; cols += ", IsFullyPaid"; setter += ", IsFullyPaid = " + val;

            val = Utils.valNull(obj.CreatedBy.ToString(), true);
            vals += ", " + val; cols += ", CreatedBy"; setter += ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            vals += ", " + val; cols += ", CreatedOn"; setter += ", CreatedOn = " + val;

            val = "0";
            vals += ", " + val; cols += ", UpdatedBy"; setter += ", UpdatedBy = " + val;

            val = "0";
            vals += ", " + val; cols += ", UpdatedOn"; setter += ", UpdatedOn = " + val;

            val = "0";
            vals += ", " + val; cols += ", IsDeleted"; setter += ", IsDeleted = " + val;

            return DTO.VehicleOvernightParkingFee(await Utils.I("tabVehicleOvernightParkingFee", cols.Substring(2), vals.Substring(2), setter.Substring(2), id.Substring(5).Replace(". . FIELD .", "..")));
        }


        public static async Task<List<VehicleOvernightParkingFee>> UpdateVehicleOvernightParkingFee(VehicleOvernightParkingFee obj)
        {
            string setter = "", id = "", val = "", existingVal = "";

            var existingObj = await GetExistingVehicleOvernightParkingFee(obj);

            val = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            id += " AND EntryID = " + val;

            val = Utils.valNull(obj.VehicleOvernightParkingFK.ToString(CultureInfo.InvariantCulture), true);
            existingVal = Utils.valNull(existingObj.VehicleOvernightParkingFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != existingVal) setter += ", VehicleOvernightParkingFK = " + val;

            val = Utils.valNull(obj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            existingVal = Utils.valNull(existingObj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != existingVal) setter += ", CustomerFK = " + val;

            val = Utils.valNull(obj.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            existingVal = Utils.valNull(existingObj.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (val != existingVal) setter += ", AmountDue = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.DueDate));
            existingVal = Utils.valNull(Utils.ToDateString(existingObj.DueDate));
            if (val != existingVal) setter += ", DueDate = " + val;

            val = Utils.valNull(obj.WebGUID);
            existingVal = Utils.valNull(existingObj.WebGUID);
            if (val != existingVal) setter += ", WebGUID = " + val;

            val = Utils.valNull(obj.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            existingVal = Utils.valNull(existingObj.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            if (val != existingVal) setter += ", IsFullyPaid = " + val;

            val = Utils.valNull(obj.UpdatedBy.ToString(), true);
            existingVal = Utils.valNull(existingObj.UpdatedBy.ToString(), true);
            if (val != existingVal) setter += ", UpdatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            existingVal = Utils.valNull(Utils.ToDateString(existingObj.UpdatedOn));
            if (val != existingVal) setter += ", UpdatedOn = " + val;

            val = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            existingVal = Utils.valNull(existingObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != existingVal) setter += ", IsDeleted = " + val;

            if (setter == "")
            {
                return null;
            }

            return DTO.VehicleOvernightParkingFee(await Utils.K("tabVehicleOvernightParkingFee", setter.Substring(2), id.Substring(5).Replace(". . FIELD .", "..")));
        }


        public static async Task<int> DeleteVehicleOvernightParkingFee(VehicleOvernightParkingFee obj)
        {
            string id = "", val = "";

            await GetExistingVehicleOvernightParkingFee(obj);

            val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(val)) { val = "0"; }
            id += " AND EntryID = " + val;

            return await Utils.M("tabVehicleOvernightParkingFee", id.Substring(5).Replace(". . FIELD .", ".."));
        }


        public static async Task<List<VehicleOvernightParkingFee>> VehicleOvernightParkingFee(int entryID) // the row of this entry ID
        {
            return DTO.VehicleOvernightParkingFee(await Utils.V("SELECT * FROM tabVehicleOvernightParkingFee WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", entryID)));
        }

        public static async Task<VehicleOvernightParkingFee> GetExistingVehicleOvernightParkingFee(VehicleOvernightParkingFee obj) //  get the object if it already exists - for UPDATE scenario
        {
            var rows = await VehicleOvernightParkingFee(obj.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("The record could not be found.");

            var existingObj = rows[0];
            if (existingObj.SysRowVersion != obj.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (obj.UpdatedBy.HasValue && existingObj.CreatedBy.HasValue && existingObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var users = await DTO.UserData("@LoggedInUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "0") + ", @EntryID = " + existingObj.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var permission = await Utils.GetDTAsync("SELECT dbo.fnCanEditRecordOf(" + obj.UpdatedBy.Value.ToString() + ", " + existingObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return existingObj;
        }
    }
}
