/*
 * Loads VAT and vehicle records as typed lists. Each async method passes its uid string to
 * Utils.V, awaits the SqlDataReader that comes back, and hands that reader to the DTO overload of
 * the same name that takes a reader, which builds the list. The methods share no state and do not
 * call each other, so they can be used in any order.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Private, so only code inside the partial DTO class can call it, whereas wrappers such as
        /// VatIn and Vehicle are public.
        /// </summary>
        private static async Task<List<VatFilingAttachment>> VatFilingAttachment(string uid)
        {
            // The reader is awaited before any mapping starts, so an exception from Utils.V faults
            // the returned task and no list is built.
            SqlDataReader reader = await Utils.V(uid);

            // The argument is a SqlDataReader, not a string, so overload resolution picks the
            // reader overload and this method does not call itself. That overload returns the List
            // directly, and the async method wraps it in the task.
            return VatFilingAttachment(reader);
        }

        private static async Task<List<VatFilingAttachmentType>> VatFilingAttachmentType(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VatFilingAttachmentType(reader);
        }

        public static async Task<List<VatIn>> VatIn(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VatIn(reader);
        }

        public static async Task<List<VatOut>> VatOut(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VatOut(reader);
        }

        /// <summary>
        /// VatPayment is private like the attachment loaders, while VatIn and VatOut beside it are
        /// public.
        /// </summary>
        private static async Task<List<VatPayment>> VatPayment(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VatPayment(reader);
        }

        public static async Task<List<Vehicle>> Vehicle(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return Vehicle(reader);
        }

        public static async Task<List<VehicleAccidentReport>> VehicleAccidentReport(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAccidentReport(reader);
        }

        private static async Task<List<VehicleAccidentReportAttachment>> VehicleAccidentReportAttachment(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAccidentReportAttachment(reader);
        }

        private static async Task<List<VehicleAccidentReportAttachmentType>> VehicleAccidentReportAttachmentType(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAccidentReportAttachmentType(reader);
        }

        public static async Task<List<VehicleAccidentReportInvolving>> VehicleAccidentReportInvolving(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAccidentReportInvolving(reader);
        }

        public static async Task<List<VehicleAccidentReportVictims>> VehicleAccidentReportVictims(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAccidentReportVictims(reader);
        }

        public static async Task<List<VehicleAllocation>> VehicleAllocation(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAllocation(reader);
        }

        public static async Task<List<VehicleAttachment>> VehicleAttachment(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAttachment(reader);
        }

        public static async Task<List<VehicleAttachmentType>> VehicleAttachmentType(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleAttachmentType(reader);
        }

        public static async Task<List<VehicleClass>> VehicleClass(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            return VehicleClass(reader);
        }

        public static async Task<List<VehicleInspection>> VehicleInspection(string uid)
        {
            SqlDataReader reader = await Utils.V(uid);

            // Every loader follows the same two steps: get the reader, then map it. A new type
            // needs a wrapper of this shape plus a matching reader overload, or the call will not
            // compile.
            return VehicleInspection(reader);
        }
    }
}
