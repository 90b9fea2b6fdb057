/*
 * Gives each tax-related model list an asynchronous entry point. Every method takes a connection
 * string, awaits Utils.V with it, and passes the awaited result to the synchronous method of the
 * same name, returning that method's list unchanged. The methods share no state and need no call
 * order, and each makes its own call to Utils.V.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static async Task<List<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessmentAsync(string conn)
        {
            // Exceptions from Utils.V are not caught here. They surface when the caller
            // awaits the returned task, and no mapping is attempted.
            var r = await Utils.V(conn);
            // No ConfigureAwait call is made, so this mapping runs on whatever context the await
            // resumes on, and the list it builds is returned as is.
            return TaxFilingProcessingAssessment(r);
        }
        public static async Task<List<TaxFilingProcessingPayments>> TaxFilingProcessingPaymentsAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxFilingProcessingPayments(r);
        }
        /// <summary>
        /// This name and TaxFilingsProcessingPaymentsBeneficiaries differ only by the word
        /// Processing, and each wrapper calls the overload that matches its own name, so a rename
        /// must keep each pair aligned.
        /// </summary>
        public static async Task<List<TaxFilingsPaymentsBeneficiaries>> TaxFilingsPaymentsBeneficiariesAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxFilingsPaymentsBeneficiaries(r);
        }
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiariesAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxFilingsProcessingPaymentsBeneficiaries(r);
        }
        public static async Task<List<TaxNotice>> TaxNoticeAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxNotice(r);
        }
        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachmentAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxNoticeAttachment(r);
        }
        public static async Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentTypeAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxNoticeAttachmentType(r);
        }
        public static async Task<List<TaxNoticeDelivery>> TaxNoticeDeliveryAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxNoticeDelivery(r);
        }
        /// <summary>
        /// Each wrapper's return type is the list type of the overload it calls, so a new model
        /// needs both a synchronous overload and a wrapper in this same form.
        /// </summary>
        public static async Task<List<TaxPayer>> TaxPayerAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxPayer(r);
        }
        public static async Task<List<TaxPayerCategory>> TaxPayerCategoryAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxPayerCategory(r);
        }
        public static async Task<List<TaxPayerIdentification>> TaxPayerIdentificationAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxPayerIdentification(r);
        }
        public static async Task<List<TaxRate>> TaxRateAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxRate(r);
        }
        public static async Task<List<TaxRemittanceAccount>> TaxRemittanceAccountAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxRemittanceAccount(r);
        }
        public static async Task<List<TaxTable>> TaxTableAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxTable(r);
        }
        public static async Task<List<TaxType>> TaxTypeAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxType(r);
        }
        /// <summary>
        /// Like every wrapper here, this one does not check conn and passes a null or empty value
        /// straight to Utils.V.
        /// </summary>
        public static async Task<List<TaxableItem>> TaxableItemAsync(string conn)
        {
            var r = await Utils.V(conn);
            return TaxableItem(r);
        }
    }
}
