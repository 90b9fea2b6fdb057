/*
 * Gives each model type an async entry point that takes a query string, awaits Utils.V for a
 * SqlDataReader, and passes that reader to the overload of the same name that takes a
 * SqlDataReader, which builds the returned list. The methods share no state and need no call
 * order. Each does one await and then one synchronous conversion, so callers must await the Task
 * before using the list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Because reader is typed SqlDataReader and not string, overload resolution picks the
        /// reader version of Vessel here, so this call does not recurse into itself.
        /// </summary>
        public static async Task<List<Vessel>> Vessel(string query)
        {
            // The conversion runs only after this await completes, and no exception is caught
            // here, so an exception from Utils.V comes back through the returned Task rather than
            // as an empty list.
            SqlDataReader reader = await Utils.V(query);
            return Vessel(reader);
        }

        public static async Task<List<VesselAttachmentType>> VesselAttachmentType(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return VesselAttachmentType(reader);
        }

        public static async Task<List<VesselAttachment>> VesselAttachment(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return VesselAttachment(reader);
        }

        public static async Task<List<VesselClass>> VesselClass(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return VesselClass(reader);
        }

        public static async Task<List<VesselClassification>> VesselClassification(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return VesselClassification(reader);
        }

        public static async Task<List<EngineType>> EngineType(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return EngineType(reader);
        }

        public static async Task<List<OperationalArea>> OperationalArea(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return OperationalArea(reader);
        }

        #region Billing

        /// <summary>
        /// Same pattern as the vessel methods. The element type of the returned list follows from
        /// which reader overload is chosen, so a new type needs both a string overload and a reader
        /// overload.
        /// </summary>
        public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaCorporatePhone(reader);
        }

        public static async Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmail(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaCorporateEmail(reader);
        }

        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaSignatoryPhone(reader);
        }

        public static async Task<List<AllatiaSignatoryEmail>> AllatiaSignatoryEmail(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaSignatoryEmail(reader);
        }

        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return AllatiaSignatoryAddress(reader);
        }
        #endregion


        #region Taxation

        /// <summary>
        /// The taxation methods have the same await-then-convert shape, and the query text reaches
        /// Utils.V unchanged, so any filtering must already be in the string.
        /// </summary>
        public static async Task<List<TaxTransBills>> TaxTransBills(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransBills(reader);
        }

        public static async Task<List<TaxTransBillsPayments>> TaxTransBillsPayments(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransBillsPayments(reader);
        }

        public static async Task<List<TaxTransDeductions>> TaxTransDeductions(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransDeductions(reader);
        }

        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(string query)
        {
            SqlDataReader reader = await Utils.V(query);
            return TaxTransDeposit(reader);
        }
        #endregion
    }
}
