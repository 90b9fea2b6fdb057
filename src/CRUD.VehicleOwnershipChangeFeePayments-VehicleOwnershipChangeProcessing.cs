using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Web.Compilation;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Utils = ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        // Method to retrieve vehicle ownership change fee payments
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePayments()
        {
            // Retrieve data as a SqlDataReader and then convert it to List<VehicleOwnershipChangeFeePayments>
            var reader = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeFeePayments.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VehicleOwnershipChangeFeePayments(reader);
        }

        // Method to retrieve vehicle ownership change fee payments by entry ID
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePayments(int salesOrderQuotationEntryID)
        {
            // Query string to fetch vehicle ownership change fee payments based on the entry ID
            var strQ = $"SELECT VehicleOwnershipChangeFeePayments.* FROM VehicleOwnershipChangeFeePayments WHERE EntryID = {salesOrderQuotationEntryID.ToString(CultureInfo.InvariantCulture)}";

            // Retrieve data as a SqlDataReader and then convert it to List<VehicleOwnershipChangeFeePayments>
            var dt = await Utils.V(strQ);
            return DTO.VehicleOwnershipChangeFeePayments(dt);
        }

        // Method to retrieve vehicle ownership change fee payments by vehicle ownership change ID with an additional filter
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePaymentsByVehicleOwnershipChangeAsync(string vehicleOwnershipChangeID, string filter)
        {
            // Query string to fetch vehicle ownership change fee payments based on vehicleOwnershipChangeID
            var strQ = $"SELECT VehicleOwnershipChangeFeePayments.* FROM VehicleOwnershipChangeFeePayments WHERE VehicleOwnershipChange = '{(vehicleOwnershipChangeID ?? "").Replace("'", "''")}' {filter}";

            // Retrieve data as a SqlDataReader and then convert it to List<VehicleOwnershipChangeFeePayments>
            var dt = await Utils.V(strQ);
            return DTO.VehicleOwnershipChangeFeePayments(dt);
        }

        // Method to retrieve vehicle ownership change fee payments with filtering and pagination
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePaymentsAsync(string filter, int pageSize, int pageNumber)
        {
            // Retrieve data as a SqlDataReader and then convert it to List<VehicleOwnershipChangeFeePayments>
            var dt = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeFeePayments.ALL(filter, pageNumber, pageSize));
            return DTO.VehicleOwnershipChangeFeePayments(dt);
        }

        // Method to retrieve vehicle ownership change fee payments with pagination
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePaymentsAsync(string filter, string condition, int vehicleOwnershipChangeID, int pageSize, int pageNumber)
        {
            // Query string to fetch paginated vehicle ownership change fee payments based on vehicleOwnershipChangeID
            var strQ = $"{ErpWeb.Services.Models.VehicleOwnershipChangeFeePayments.ALL(filter, pageNumber, pageSize)} WHERE {condition} AND VehicleOwnershipChange = {vehicleOwnershipChangeID.ToString(CultureInfo.InvariantCulture)}";

            // Retrieve data as a SqlDataReader and then convert it to List<VehicleOwnershipChangeFeePayments>
            var dt = await Utils.V(strQ);
            return DTO.VehicleOwnershipChangeFeePayments(dt);
        }

        // Method to retrieve paginated vehicle ownership change fee payments with an extra clause appended
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePaymentsAsync(string filter, int pageSize, int pageNumber, string extraClause)
        {
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            // Retrieve data as a SqlDataReader and then convert it to List<VehicleOwnershipChangeFeePayments>
            var dt = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeFeePayments.ALL(filter, pageNumber, pageSize) + extraClause);
            return DTO.VehicleOwnershipChangeFeePayments(dt);
        }


        // Method to check a vehicle ownership change fee payment before it is updated
        public static async Task<VehicleOwnershipChangeFeePayments> UpdateVehicleOwnershipChangeFeePaymentAsync(VehicleOwnershipChangeFeePayments VehicleOwnershipChangeFeePaymentsParam)
        {
            // Check if record exists
            List<VehicleOwnershipChangeFeePayments> VehicleOwnershipChangeFeePaymentsList = await VehicleOwnershipChangeFeePayments(VehicleOwnershipChangeFeePaymentsParam.EntryID);

            // Ensure there is exactly one record
            if (VehicleOwnershipChangeFeePaymentsList == null || VehicleOwnershipChangeFeePaymentsList.Count != 1)
                throw new Exception($"Sorry, an error occurred. Please try again");

            VehicleOwnershipChangeFeePayments VehicleOwnershipChangeFeePaymentsInvalidState = VehicleOwnershipChangeFeePaymentsList[0];

            if (VehicleOwnershipChangeFeePaymentsInvalidState.SysRowVersion != VehicleOwnershipChangeFeePaymentsParam.SysRowVersion)
                throw new Exception($"Vehicle ownership change fee payment was modified after you opened it. Refresh and try again.");

            if (VehicleOwnershipChangeFeePaymentsParam.UpdatedBy.HasValue && VehicleOwnershipChangeFeePaymentsInvalidState.CreatedBy.HasValue && VehicleOwnershipChangeFeePaymentsInvalidState.CreatedBy.Value != VehicleOwnershipChangeFeePaymentsParam.UpdatedBy.Value)
            {
                List<UserData> loggedInUserValue = await DTO.UserData($"SELECT UserData.EntryID, UserData.* FROM UserData WHERE UserData.EntryID = '{Utils.GetSessionValue(Sessions.UserEntryID)}' AND UserData.SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'  AND EntryID = {VehicleOwnershipChangeFeePaymentsInvalidState.CreatedBy.Value.ToString()} AND (1 >= 0  AND UserData.LocationFK = 1)  AND IsDeleted = 0");

                bool creatorFound = loggedInUserValue != null && loggedInUserValue.Count > 0 && loggedInUserValue[0].IsActive && !loggedInUserValue[0].IsDeleted;

                if (creatorFound)
                {
                    DataTable dt = await Utils.GetDTAsync($"SELECT dbo.VehicleOwnershipChangeFeePaymentUpdateOwnCreation({VehicleOwnershipChangeFeePaymentsParam.UpdatedBy.Value.ToString()}, {VehicleOwnershipChangeFeePaymentsInvalidState.CreatedBy.Value.ToString()}, GETDATE())");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception($"You have no permission to update this VehicleOwnershipChangeFeePayment");
                    }
                    dt = null;
                }
                loggedInUserValue = null;
            }
            // Return the stored record.
            return VehicleOwnershipChangeFeePaymentsInvalidState;

        }

        // Method to add a new vehicle ownership change processing record
        public static async Task<List<VehicleOwnershipChangeProcessing>> AddVehicleOwnershipChangeFeePaymentAsync(VehicleOwnershipChangeProcessing VehicleOwnershipChangeProcessing)
        {

            //Performing rules and regualtions before creating the processing record
            await BusinessLogic.ValidateBeforePost(VehicleOwnershipChangeProcessing, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Default values for the processing record
            string strC = "", strV = "", valC = "", valN = "", strU = "";

            valC = ErpWeb.Services.MyCode.Utils.valNull(VehicleOwnershipChangeProcessing.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            strC += ", [VehicleOwnershipChange]"; valN += $", {valC}"; strV += $" AND [VehicleOwnershipChange] = {valC}"; strU += $", [VehicleOwnershipChange] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(VehicleOwnershipChangeProcessing.VehicleOwnershipChangeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            strC += ", [VehicleOwnershipChangeProcessingAction]"; valN += $", {valC}"; strV += $" AND [VehicleOwnershipChangeProcessingAction] = {valC}"; strU += $", [VehicleOwnershipChangeProcessingAction] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(VehicleOwnershipChangeProcessing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            strC += ", [ActionBy]"; valN += $", {valC}"; strV += $" AND [ActionBy] = {valC}"; strU += $", [ActionBy] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VehicleOwnershipChangeProcessing.DateStarted));
            strC += ", [DateStarted]"; valN += $", {valC}"; strV += $" AND [DateStarted] = {valC}"; strU += $", [DateStarted] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VehicleOwnershipChangeProcessing.DateCompleted));
            strC += ", [DateCompleted]"; valN += $", {valC}"; strU += $", [DateCompleted] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(VehicleOwnershipChangeProcessing.Notes);
            strC += ", [Notes]"; valN += $", {valC}"; strU += $", [Notes] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(VehicleOwnershipChangeProcessing.CreatedBy.ToString(), true);
            strC += ", [CreatedBy]"; valN += $", {valC}"; strU += $", [CreatedBy] = {valC}";

            valC = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(VehicleOwnershipChangeProcessing.CreatedOn));
            strC += ", [CreatedOn]"; valN += $", {valC}"; strU += $", [CreatedOn] = {valC}";

            valC = "1";
            strC += ", [IsActive]"; valN += $", {valC}"; strU += $", [IsActive] = {valC}";

            valC = "0";
            strC += ", [IsDeleted]"; valN += $", {valC}"; strU += $", [IsDeleted] = {valC}";

            valC = "0";
            strC += ", [SysRowVersion]"; valN += $", {valC}"; strU += $", [SysRowVersion] = {valC}";


            //Quering to Post the processing record unless an equal one exists
            var dd = await ErpWeb.Services.MyCode.Utils.I("VehicleOwnershipChangeProcessing", strC.Substring(2), valN.Substring(2), strU.Substring(2), strV.Substring(5).Replace("= NULL", "IS NULL"));


            //Mapping reader to strong typed collection
            var x = DTO.VehicleOwnershipChangeProcessing(dd);

            return x;


        }

    }
}
