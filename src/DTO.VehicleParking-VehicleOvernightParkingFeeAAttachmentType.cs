using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every loader below does the same two steps: await the query, then map the reader
        /// synchronously. An exception from either step faults the returned task instead of
        /// throwing at the call, so callers must await the task to see it.
        /// </summary>
        public static async Task<List<VehicleParking>> VehicleParking(string sql)
        {
            // The sql text is run exactly as given, so the caller decides which rows and columns
            // come back.
            SqlDataReader rdr = await Utils.V(sql);
            // rdr is declared as SqlDataReader, so this call binds to the reader overload and does
            // not recurse into this string one. Changing its declared type would change which
            // overload is chosen.
            return VehicleParking(rdr);
        }
        #if REPEAT // built in DTO.Vendor-ViolationType.cs
        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleParkingPayments(rdr);
        }
        #endif
        public static async Task<List<VehicleParkingFee>> VehicleParkingFee(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleParkingFee(rdr);
        }
        public static async Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleParkingAttachment(rdr);
        }
        public static async Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleParkingAttachmentType(rdr);
        }
        public static async Task<List<VehicleOwnershipChange>> VehicleOwnershipChange(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChange(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChangeProcessing(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingAction(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChangeProcessingAction(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeAttachment>> VehicleOwnershipChangeAttachment(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChangeAttachment(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChangeAttachmentType(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeFee>> VehicleOwnershipChangeFee(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChangeFee(rdr);
        }
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePayments(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOwnershipChangeFeePayments(rdr);
        }
        public static async Task<List<VehicleOvernightParkingFee>> VehicleOvernightParkingFee(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOvernightParkingFee(rdr);
        }
        public static async Task<List<VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOvernightParkingFeePayments(rdr);
        }
        public static async Task<List<VehicleOvernightParkingFeeAttachment>> VehicleOvernightParkingFeeAttachment(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOvernightParkingFeeAttachment(rdr);
        }
        /// <summary>
        /// The method and its reader overload share the doubled "AA" spelling with the type.
        /// Renaming one without the others breaks this call.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehicleOvernightParkingFeeAAttachmentType(rdr);
        }
	}
}
