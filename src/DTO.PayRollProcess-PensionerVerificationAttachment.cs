/*
 * Gives awaitable entry points that load lists of payroll-process, payroll-filing and pension
 * records from a SQL string. Each method awaits Utils.V with the caller's text, passes what comes
 * back to the synchronous DTO overload of the same name, and returns that overload's list
 * unchanged. The methods share no fields or other state, so they can be called in any order or
 * side by side. The row-to-object mapping happens in the synchronous overloads, so a change to how
 * a record is built belongs there, not in these wrappers.
 */
using System;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The Sql text goes to Utils.V exactly as given; nothing here builds, checks or escapes
        /// it, so callers own the whole query string.
        /// </summary>
        public static async Task<List<PayRollProcess>> PayRollProcessAsync(string Sql = "")
        {

            // Any exception from Utils.V is not caught here, so it surfaces to whoever awaits the
            // returned task.
            var dtr = await Utils.V(Sql);

            // The mapping runs only after the await finishes, so the synchronous overload never
            // receives an unfinished result.
            var result = DTO.PayRollProcess(dtr);

            return result;
        }
        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetailsAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayRollProcessDetails(dtr);

            return result;
        }
        public static async Task<List<PayrollFiling>> PayrollFilingAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayrollFiling(dtr);

            return result;
        }
        public static async Task<List<PayrollFilingAttachment>> PayrollFilingAttachmentAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayrollFilingAttachment(dtr);

            return result;
        }
        public static async Task<List<PayrollFilingAttachmentType>> PayrollFilingAttachmentTypeAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayrollFilingAttachmentType(dtr);

            return result;
        }
        public static async Task<List<PayrollFilingDetail>> PayrollFilingDetailAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayrollFilingDetail(dtr);

            return result;
        }
        public static async Task<List<PayrollFilingPayment>> PayrollFilingPaymentAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayrollFilingPayment(dtr);

            return result;
        }
        public static async Task<List<PayrollItem>> PayrollItemAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PayrollItem(dtr);

            return result;
        }



        /// <summary>
        /// The pension loaders below keep the same two steps as the payroll ones: await Utils.V,
        /// then call the overload that shares the method's name.
        /// </summary>
        public static async Task<List<PensionEntitlement>> PensionEntitlementAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PensionEntitlement(dtr);

            return result;
        }
        public static async Task<List<PensionGroup>> PensionGroupAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PensionGroup(dtr);

            return result;
        }
        public static async Task<List<PensionPayment>> PensionPaymentAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PensionPayment(dtr);

            return result;
        }
        public static async Task<List<Pensioner>> PensionerAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.Pensioner(dtr);

            return result;
        }
        public static async Task<List<PensionerAttachment>> PensionerAttachmentAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PensionerAttachment(dtr);

            return result;
        }
        /// <summary>
        /// The default argument is split across two lines, but the signature is the same shape as
        /// its neighbours.
        /// </summary>
        public static async Task<List<PensionerAttachmentType>> PensionerAttachmentTypeAsync(string Sql = 
        "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PensionerAttachmentType(dtr);

            return result;
        }
        public static async Task<List<PensionerVerification>> PensionerVerificationAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            var result = DTO.PensionerVerification(dtr);

            return result;
        }
        /// <summary>
        /// The return type comes from the synchronous overload, so a change to that overload's
        /// signature must be matched here.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachmentAsync(string Sql = "")
        {

            var dtr = await Utils.V(Sql);

            // The list is returned as the overload built it, with no filtering, sorting or copying
            // added in this method.
            var result = DTO.PensionerVerificationAttachment(dtr);

            return result;
        }
    }
}
