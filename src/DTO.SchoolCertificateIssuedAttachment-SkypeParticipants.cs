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
        /// Each method awaits a reader for xSQL and hands it to the overload of the same name that
        /// takes a SqlDataReader. The row-to-record mapping lives in that overload, not here.
        /// </summary>
        public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachment(string xSQL)
        {
            // Only the wait for the reader is asynchronous. The overload returns a List rather
            // than a Task, so the rows are mapped synchronously on the continuation.
            SqlDataReader reader = await Utils.V(xSQL);
            // This call is not recursive. A SqlDataReader argument cannot bind to the string
            // parameter, so it binds to the reader overload. Removing or retyping that overload
            // makes this line fail to compile instead of looping.
            return SchoolCertificateIssuedAttachment(reader);
        }

        public static async Task<List<SchoolCertificateIssuedAttachmentType>> SchoolCertificateIssuedAttachmentType(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return SchoolCertificateIssuedAttachmentType(reader);
        }



        public static async Task<List<SecurityTpe>> SecurityTpe(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return SecurityTpe(reader);
        }



        public static async Task<List<SettlementType>> SettlementType(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return SettlementType(reader);
        }

        public static async Task<List<Setup>> Setup(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return Setup(reader);
        }

        /// <summary>
        /// Shipments, their items, charges, attachments and tracking each come from a separate
        /// query, and nothing here joins them.
        /// </summary>
        public static async Task<List<Shipment>> Shipment(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return Shipment(reader);
        }
        public static async Task<List<ShipmentAttachment>> ShipmentAttachment(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentAttachment(reader);
        }
        public static async Task<List<ShipmentAttachmentType>> ShipmentAttachmentType(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentAttachmentType(reader);
        }

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<ShipmentChargesPayment>> ShipmentChargesPayment(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentChargesPayment(reader);
        }
        #endif

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<ShipmentItems>> ShipmentItems(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentItems(reader);
        }
        #endif


        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachment(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentItemsAttachment(reader);
        }
        #endif

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<ShipmentItemsAttachmentType>> ShipmentItemsAttachmentType(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentItemsAttachmentType(reader);
        }
        #endif

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentItemsCharges(reader);
        }
        #endif

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<ShipmentTracking>> ShipmentTracking(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return ShipmentTracking(reader);
        }
        #endif

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<SkypeMessage>> SkypeMessage(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return SkypeMessage(reader);
        }
        #endif

        #if REPEAT // built in DTO.ShipmentChargesPayment-StaffActivityReport.cs
        public static async Task<List<SkypeParticipants>> SkypeParticipants(string xSQL)
        {
            SqlDataReader reader = await Utils.V(xSQL);
            return SkypeParticipants(reader);
        }
        #endif
    }
}
