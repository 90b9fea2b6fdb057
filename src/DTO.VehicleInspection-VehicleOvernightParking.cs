using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every method here follows one pattern: await Utils.V on the query text, then pass the
        /// awaited result to the overload of the same name that takes that result's type, which
        /// builds the typed list. Adding a record type means adding that overload and a wrapper
        /// like this one.
        /// </summary>
        #if REPEAT // built in DTO.VatFilingAttachment-VehicleInspection.cs
        public static async Task<List<VehicleInspection>> VehicleInspection(string query)
        {
            // Any exception from the awaited call surfaces through this method's Task, so callers
            // see it when they await the wrapper, not when they call it.
            return VehicleInspection(await Utils.V(query));
        }
        #endif
        /// <summary>
        /// Method names match the model type names. In a return type the name means the type, and
        /// in a call it means the method.
        /// </summary>
        public static async Task<List<VehicleInspectionType>> VehicleInspectionType(string query)
        {
            return VehicleInspectionType(await Utils.V(query));
        }
        public static async Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(string query)
        {
            return VehicleInspectionFrequency(await Utils.V(query));
        }
        public static async Task<List<VehicleInspectionAttachment>> VehicleInspectionAttachment(string query)
        {
            return VehicleInspectionAttachment(await Utils.V(query));
        }
        public static async Task<List<VehicleInspectionAttachmentType>> VehicleInspectionAttachmentType(string query)
        {
            return VehicleInspectionAttachmentType(await Utils.V(query));
        }
        public static async Task<List<VehicleInspectionPayments>> VehicleInspectionPayments(string query)
        {
            return VehicleInspectionPayments(await Utils.V(query));
        }
        #if REPEAT // built in DTO.VehicleInspectionPayments-VehicleModel.cs
        public static async Task<List<VehicleManufacturer>> VehicleManufacturer(string query)
        {
            return VehicleManufacturer(await Utils.V(query));
        }
        #endif
        public static async Task<List<VehicleModel>> VehicleModel(string query)
        {
            return VehicleModel(await Utils.V(query));
        }
        #if REPEAT // built in DTO.VehicleInspectionPayments-VehicleModel.cs
        public static async Task<List<VehicleLicense>> VehicleLicense(string query)
        {
            return VehicleLicense(await Utils.V(query));
        }
        public static async Task<List<VehicleInsurance>> VehicleInsurance(string query)
        {
            return VehicleInsurance(await Utils.V(query));
        }
        public static async Task<List<VehicleInsurancePayments>> VehicleInsurancePayments(string query)
        {
            return VehicleInsurancePayments(await Utils.V(query));
        }
        public static async Task<List<VehicleLicenseFee>> VehicleLicenseFee(string query)
        {
            return VehicleLicenseFee(await Utils.V(query));
        }
        public static async Task<List<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachment(string query)
        {
            return VehicleLicenseFeeAttachment(await Utils.V(query));
        }
        public static async Task<List<VehicleLicenseFeeAttachmentType>> VehicleLicenseFeeAttachmentType(string query)
        {
            return VehicleLicenseFeeAttachmentType(await Utils.V(query));
        }
        public static async Task<List<VehicleLicenseFeePayments>> VehicleLicenseFeePayments(string query)
        {
            return VehicleLicenseFeePayments(await Utils.V(query));
        }
        #endif
        public static async Task<List<VehicleOvernightParking>> VehicleOvernightParking(string query)
        {
            return VehicleOvernightParking(await Utils.V(query));
        }
    }
}
