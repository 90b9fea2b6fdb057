using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Net.Mail;
using System.Net.Mime;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every loader below follows one pattern: await a SqlDataReader for the command text in
        /// cs, then hand it to the overload of the same name that takes the reader. Mapping rows to
        /// records therefore runs synchronously after the await, so only getting the reader is
        /// asynchronous.
        /// </summary>
        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            // The method shares its name with the record type it returns. This call binds to the
            // SqlDataReader overload, not to a constructor, so renaming one overload without the
            // other breaks the pairing.
            return TaxAuditProcessingException(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<TaxFilingProcessingException>> TaxFilingProcessingException(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return TaxFilingProcessingException(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return TaxRegistrationProcessing(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return TaxRegistrationProcessingAction(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<TaxRegistrationProcessingException>> TaxRegistrationProcessingException(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return TaxRegistrationProcessingException(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return VacancyProcessingException(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return VehicleOwnershipChangeProcessingException(dr);
        }
        #endif

        #if REPEAT // built in DTO.ReversalRequestProcessingException-InvoiceItemAttachment.cs
        public static async Task<List<InvoiceItemAttachment>> InvoiceItemAttachment(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return InvoiceItemAttachment(dr);
        }
        #endif

        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<InvoiceItemAttachmentType>> InvoiceItemAttachmentType(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return InvoiceItemAttachmentType(dr);
        }
        #endif

        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return InvoiceItemCategory(dr);
        }
        #endif

        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<LicensedActivityRate>> LicensedActivityRate(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return LicensedActivityRate(dr);
        }
        #endif

        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<AlertType>> AlertType(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return AlertType(dr);
        }
        #endif

        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<BankAccountBalanceAttachment>> BankAccountBalanceAttachment(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return BankAccountBalanceAttachment(dr);
        }
        #endif

        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<BankAccountBalanceAttachmentType>> BankAccountBalanceAttachmentType(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return BankAccountBalanceAttachmentType(dr);
        }
        #endif

        /// <summary>
        /// BankReconciliation and BankReconcilingItems load independently. Nothing here links the
        /// items to their reconciliation, so a caller needing both runs two separate loads.
        /// </summary>
        #if REPEAT // built in DTO.InvoiceItemAttachment-BankReconcilingItemsAttachmentType.cs
        public static async Task<List<BankReconciliation>> BankReconciliation(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return BankReconciliation(dr);
        }
        #endif

        #if REPEAT // built in DTO.BankReconcilingItems-BiometricFingerAttachmentType.cs
        public static async Task<List<BankReconcilingItems>> BankReconcilingItems(string cs)
        {
            SqlDataReader dr = await Utils.V(cs);
            return BankReconcilingItems(dr);
        }
        #endif
    }
}
