/*
 * Holds two groups of CRUD methods. The payment reads select from
 * f112dt_VehicleLicenseFeePayments, either filtered by Status directly or paged through
 * VehicleLicenseFeePayments.ALL, optionally with checked filter text or a sort column matched
 * against the model's properties. The manufacturer methods create, edit and delete rows of
 * tbVehicleManufacturer, and each one validates through BusinessLogic.ValidateBeforePost first.
 * Edit and delete then load the stored row with the VehicleManufacturer(VehicleManufacturer)
 * overload, which throws on a missing row, a SysRowVersion mismatch or a failed ownership check.
 * The edit compares column texts and sends only the changed ones.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The table of VehicleManufacturer.</summary>
        private const string TABLE_VehicleManufacturer = "tbVehicleManufacturer";

        //get all listing
        public static async Task<List<VehicleLicenseFeePayments>> VehicleLicenseFeePayments(int userType)
        {
            // userType is matched against the Status column, joined in as an int.
            var reader = await MyCode.Utils.V("select * from f112dt_VehicleLicenseFeePayments where Status = "+userType);
            return DTO.VehicleLicenseFeePayments(reader);
        }

        public static async Task<List<VehicleLicenseFeePayments>> VehicleLicenseFeePaymentsByTypeForEdit(string data, string id)
        {
            // data is quoted with each ' doubled, and a null is read as an empty string. id is
            // parsed as a long with the invariant culture, so non-numeric text throws
            // FormatException and a value beyond the long range throws OverflowException before
            // any query runs. The row with that PaymentID is left out of the result.
            var reader = await MyCode.Utils.V("select * from f112dt_VehicleLicenseFeePayments where Status = '"+(data ?? "").Replace("'", "''")+"' and PaymentID <> "+long.Parse(id, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleLicenseFeePayments(reader);
        }

        public static async Task<List<VehicleLicenseFeePayments>> VehicleLicenseFeePaymentsPaging(string userType, int skip, int take)
        {
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleLicenseFeePayments.ALL(userType, skip, take));
            return DTO.VehicleLicenseFeePayments(reader);
        }
        
        public static async Task<List<VehicleLicenseFeePayments>> VehicleLicenseFeePaymentsPaging(string userType, int skip, int take, string where)
        {
            // The where text is checked by IsFilterCondition and then appended directly after
            // ALL's query, with no separator added.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleLicenseFeePayments.ALL(userType, skip, take)+where);
            return DTO.VehicleLicenseFeePayments(reader);
        }
        
        public static async Task<List<VehicleLicenseFeePayments>> VehicleLicenseFeePaymentsPaging(string userType, string column, int sort, int skip, int take)
        {
            // The column name goes through VehicleLicenseFeePaymentsSortColumn, and sort is
            // written out as an int after it.
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleLicenseFeePayments.ALL(userType, skip, take) + " order by "+VehicleLicenseFeePaymentsSortColumn(column)+" "+sort);
            return DTO.VehicleLicenseFeePayments(reader);
        }

        private static string VehicleLicenseFeePaymentsSortColumn(string column)
        {
            // Trims the name and looks up a public instance property of VehicleLicenseFeePayments,
            // ignoring case, then returns the property's declared spelling. This way only real
            // property names reach the ORDER BY, and a blank or unknown name throws
            // ArgumentException.
            var property = string.IsNullOrWhiteSpace(column) ? null : typeof(ErpWeb.Services.Models.VehicleLicenseFeePayments).GetProperty(column.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null) throw new ArgumentException("Unknown sort column.", nameof(column));
            return property.Name;
        }
        
        //Create
        public static async Task<List<VehicleManufacturer>> CreateVehicleManufacturer(VehicleManufacturer data)
        {
            //validation
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Create);
            //posting
            string columns = "", values = "", colV = "", colF = "", act = "";
            //optional
            colF = MyCode.Utils.valNull(data.ManufacturerName); colV += " and ManufacturerName = " + colF; values += ", " + colF; columns += ", ManufacturerName";
            // Only ManufacturerName goes into colV, so the uniqueness condition passed as the last
            // argument covers that column alone. values, columns and act grow in step, one entry
            // per column.
            act += ", ManufacturerName =  " + colF;
            colF = MyCode.Utils.valNull(data.CreatedBy.ToString(), true); values += ", " + colF; columns += ", CreatedBy";
            act += ", CreatedBy =  " + colF;
            colF = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.CreatedOn)); values += ", " + colF; columns += ", CreatedOn";
            act += ", CreatedOn =  " + colF;
            // UpdatedBy, UpdatedOn and IsDeleted are written as 0 on create, whatever the posted
            // object holds.
            colF = "0"; values += ", " + colF; columns += ", UpdatedBy";
            act += ", UpdatedBy =  " + colF;
            colF = "0"; values += ", " + colF; columns += ", UpdatedOn";
            act += ", UpdatedOn =  " + colF;
            colF = "0"; values += ", " + colF; columns += ", IsDeleted";
            act += ", IsDeleted =  " + colF;

            // Each list starts with a separator that is cut off here. Substring(2) drops ", " and
            // Substring(5) drops " and ", so " and ManufacturerName = x" becomes "ManufacturerName
            // = x".
            var reader = await MyCode.Utils.I(TABLE_VehicleManufacturer, columns.Substring(2), values.Substring(2), act.Substring(2), colV.Substring(5));
            return DTO.VehicleManufacturer(reader);

        }

        //Edit
        public static async Task<List<VehicleManufacturer>> EditVehicleManufacturer(VehicleManufacturer data)
        {
            //validation
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Edit);
            //posting
            string feild = "", values = "", v1 = "";

            string colV;
            VehicleManufacturer currentRow = null;
            // The VehicleManufacturer(VehicleManufacturer) overload throws on a missing row, a
            // SysRowVersion mismatch or a failed ownership check, so a stale edit stops here.
            currentRow = await VehicleManufacturer(data);
            // EntryID goes into values as the key condition and never into feild.
            colV = data.EntryID.ToString(); colV = MyCode.Utils.valNull(colV, true); values += " and EntryID = " + colV;
            colV = MyCode.Utils.valNull(data.ManufacturerName);      v1 = currentRow.ManufacturerName;      v1 = MyCode.Utils.valNull(v1);
 if (colV != v1) feild += ", ManufacturerName =  " + colV ;
                      // Each comparison uses the valNull text on both sides, and only columns
                      // whose texts differ are appended to feild.
                      colV = MyCode.Utils.valNull(data.UpdatedBy.ToString(), true);      v1 = currentRow.UpdatedBy.ToString();      v1 = MyCode.Utils.valNull(v1, true);
 if (colV != v1) feild += ", UpdatedBy =  " + colV ;
                      colV = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.UpdatedOn));      v1 = MyCode.Utils.ToDateString( currentRow.UpdatedOn);      v1 = MyCode.Utils.valNull(v1);
 if (colV != v1) feild += ", UpdatedOn =  " + colV ;
               colV = data.IsDeleted.ToString();     colV = MyCode.Utils.valNull(colV, true);      v1 = currentRow.IsDeleted.ToString();      v1 = MyCode.Utils.valNull(v1, true);
 if (colV != v1) feild += ", IsDeleted =  " + colV ;
// When no column changed, the method returns null instead of calling Utils.K, which also keeps
// feild.Substring(2) from running on an empty string.
if (feild == "") return null;

            // values.Substring(5) turns " and EntryID = 7" into "EntryID = 7", and any single
            // quotes are then stripped.
            var reader = await MyCode.Utils.K(TABLE_VehicleManufacturer, feild.Substring(2), values.Substring(5).Replace("'", ""));
            return DTO.VehicleManufacturer(reader);
        }

       
        //Delete
        public static async Task<int> DeleteVehicleManufacturer(VehicleManufacturer data)
        {
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Delete);
            string values = "";

            string colV;
            VehicleManufacturer currentRow = null;
            // currentRow is loaded only for the checks that overload makes: a missing, changed or
            // not-owned row throws before the delete call.
            currentRow = await VehicleManufacturer(data);
            colV = data.EntryID.ToString();
            if (string.IsNullOrEmpty(colV)) colV = "0";
            values += " and EntryID = " + colV;
            return await MyCode.Utils.M(TABLE_VehicleManufacturer, values.Substring(5).Replace("'", ""));
        }
    }
}
