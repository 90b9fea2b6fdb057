/*
 * Fetches sixteen kinds of invoice-related records through one asynchronous two-step pattern. Each
 * method awaits Utils.V with the caller's command-parameter string, passes the awaited result to
 * the same-named overload of the partial DTO class, and returns that overload's list unchanged.
 * These methods keep no fields of their own, so they can be called independently. Adding a record
 * kind means adding both this string wrapper and an overload that accepts V's result.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The string overload is the entry point for callers; the overload taking the awaited
        /// result does the actual conversion into a list.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<InvoiceRequest>> InvoiceRequest(string cmdParameters)
        {
            // cmdParameters reaches V unchecked, so a null or empty string is V's to handle.
            // Because the method is async, any exception V throws is stored in the returned task
            // and surfaces when the caller awaits it, not at the call itself.
            var reader = await Utils.V(cmdParameters);
            // This runs after the await resumes without ConfigureAwait(false), so under a captured
            // synchronization context the conversion happens back on that context.
            return InvoiceRequest(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceSettlement>> InvoiceSettlement(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceSettlement(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestProcessing>> InvoiceRequestProcessing(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestProcessing(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceItem>> InvoiceItem(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceItem(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestAttachmentType>> InvoiceRequestAttachmentType(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestAttachmentType(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestDetails>> InvoiceRequestDetails(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestDetails(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestAttachment>> InvoiceRequestAttachment(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestAttachment(reader);
        }

        /// <summary>
        /// From here on, the Quotes wrappers take the same shape as the Request ones above, each
        /// paired with its own overload and element type.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessing(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestQuotesProcessing(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestQuotesAttachmentType(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestQuotesDetails>> InvoiceRequestQuotesDetails(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestQuotesDetails(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestQuotesAttachment>> InvoiceRequestQuotesAttachment(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestQuotesAttachment(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceProcessing>> InvoiceProcessing(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceProcessing(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceProcessingAction>> InvoiceProcessingAction(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceProcessingAction(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingAction(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestQuotesProcessingAction(reader);
        }

        public async static System.Threading.Tasks.Task<List<InvoiceRequestProcessingAction>> InvoiceRequestProcessingAction(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestProcessingAction(reader);
        }

        /// <summary>
        /// Returns whatever list the overload builds, with no filtering, sorting or caching added
        /// here, so an empty list reaches the caller as is.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<InvoiceRequestQuotes>> InvoiceRequestQuotes(string cmdParameters)
        {
            var reader = await Utils.V(cmdParameters);
            return InvoiceRequestQuotes(reader);
        }
    }
}
