using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Tax file payment details grid
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<TaxFilingPaymentsDetails>> GetTaxFilePaymentDetailsAsync(string sql)
        {
            // The query string goes to V exactly as the caller supplied it. Nothing here adds
            // parameters, checks it for null or empty, or catches failures, so any exception
            // reaches the caller through the returned task.
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            // Inside DTO this name binds to a DTO method with the same name as the record type,
            // not to the type itself, because C# looks up members of the enclosing class first.
            // Renaming either the method or the type can break this call or change what it binds
            // to.
            return TaxFilingPaymentsDetails(reader);
        }

        /// <summary>
        /// Affidavit payment history
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<AffidavitPayment>> GetAffidavitPaymentAsync(string sql)
        {
            // This loader has the same two steps as the tax file loader: await V, then convert.
            // Conversion only runs once V's task has completed without an exception.
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return AffidavitPayment(reader);
        }

        /// <summary>
        /// Affidavit charges (fees) details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<AffidavitFee>> GetAffidavitChargesAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return AffidavitFee(reader);
        }

        /// <summary>
        /// Birth registration file payments
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<BirthRegistrationPayment>> GetBirthRegistrationPaymentAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BirthRegistrationPayment(reader);
        }

        /// <summary>
        /// Birth registration file fees charges
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<BirthRegistrationFee>> GetBirthRegistrationFeesAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BirthRegistrationFee(reader);
        }

        /// <summary>
        /// Divorce Registration Payment details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<DivorceRegistrationPayment>> GetDivorceRegistrationPaymentAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DivorceRegistrationPayment(reader);
        }

        /// <summary>
        ///Divorce registration fee file details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<DivorceRegistrationFee>> GetDivorceRegistrationFeesAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DivorceRegistrationFee(reader);
        }

        /// <summary>
        /// Death Registration Payment details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<DeathRegistrationPayment>> GetDeathRegistrationPaymentAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DeathRegistrationPayment(reader);
        }

        /// <summary>
        ///Death registration fee file details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<DeathRegistrationFee>> GetDeathRegistrationFeesAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return DeathRegistrationFee(reader);
        }

        /// <summary>
        /// Vehicle Test details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<VehicleTest>> GetVehicleTestAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return VehicleTest(reader);
        }

        /// <summary>
        /// Vehicle Test Fee details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<VehicleTestFee>> GetVehicleTestFeesAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return VehicleTestFee(reader);
        }

        /// <summary>
        /// Vehicle Test Attachments details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<VehicleTestAttachment>> GetVehicleTestAttachmentsAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            // The element type and converter are the singular VehicleTestAttachment, while the
            // method name is plural. Keep the converter name matched to the type when editing.
            return VehicleTestAttachment(reader);
        }

        /// <summary>
        /// Vehicle Test Attachment types
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<VehicleTestAttachmentType>> GetVehicleTestAttachmentsTypeAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return VehicleTestAttachmentType(reader);
        }

        /// <summary>
        /// Address details for group
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<AddressGroup>> GetAddressGroupAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return AddressGroup(reader);
        }

        /// <summary>
        /// Traffic Violation Charges details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<TrafficViolationCharge>> GetTrafficViolationChargeAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            return TrafficViolationCharge(reader);
        }

        /// <summary>
        /// Taxable Item Rate Details
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static async Task<List<TaxableItemRate>> GetTaxableItemRateAsync(string sql)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(sql);
            // Every loader in this class returns the converter's list as it is, without trimming,
            // sorting or caching it. Two calls with the same query therefore call V twice.
            return TaxableItemRate(reader);
        }
    }
}
