/*
 * Extension methods on string that turn SQL query text into a typed list of records, with one
 * method per record type. Each one awaits Utils.V with the query and takes the SqlDataReader it
 * yields. It passes that reader to a static method of DTO named after the record type and returns
 * that method's list unchanged. The methods share no state; within each, the only ordering is that
 * the reader is obtained before it is converted.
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
        /// <summary>
        /// The receiver is the query text itself, so callers write
        /// query.GetBilledStockItemsAsync(). The task completes only after both V and the
        /// conversion have finished, and any exception from either step surfaces when the task is
        /// awaited.
        /// </summary>
        public static async Task<List<BilledStockItem>> GetBilledStockItemsAsync(this string query)
        {
            // Because of the await, the conversion on the next line never starts until V's result
            // is available. The reader is used exactly once and goes straight into the converter.
            SqlDataReader reader = await MyCode.Utils.V(query);
            // Nothing is filtered or copied here; the returned list is the converter's own object.
            return (BilledStockItem(reader));
        }



        /// <summary>
        /// Same pattern as the method above. Like every sibling in this class, it differs only in
        /// the record type and the converter it routes the reader to.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> GetPlotOwnerShipProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (PlotOwnerShipProcessingException(reader));
        }


        public static async Task<List<PlotEncumberanceProcessingException>> GetPlotEncumberanceProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (PlotEncumberanceProcessingException(reader));
        }


        public static async Task<List<OverTimeProcessingException>> GetOverTimeProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (OverTimeProcessingException(reader));
        }
        public static async Task<List<LicenseApplicationProcessingException>> GetLicenseApplicationProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (LicenseApplicationProcessingException(reader));
        }

        public static async Task<List<LeaveScheduleProcessingException>> GetLeaveScheduleProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (LeaveScheduleProcessingException(reader));
        }
        public static async Task<List<StaffLoanRequestProcessingException>> GetStaffLoanRequestProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (StaffLoanRequestProcessingException(reader));
        }

        public static async Task<List<InvoiceRequestProcessingException>> GetInvoiceRequestProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (InvoiceRequestProcessingException(reader));
        }
        public static async Task<List<InvoiceProcessingException>> GetInvoiceProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (InvoiceProcessingException(reader));
        }
        /// <summary>
        /// Although this record type is not an exception record, it follows the identical path from
        /// query to reader to converter.
        /// </summary>
        public static async Task<List<IndustryClassificationManagement>> GetIndustryClassificationManagementsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (IndustryClassificationManagement(reader));
        }
        public static async Task<List<ReversalRequestProcessingException>> GetReversalRequestProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (ReversalRequestProcessingException(reader));
        }
        /// <summary>
        /// The query reaches V without any check in this method, so handling of null or empty text
        /// rests entirely on V.
        /// </summary>
        public static async Task<List<ExceptionType>> GetExceptionTypesAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (ExceptionType(reader));
        }
        public static async Task<List<CustomerTaxAuthorityAttachment>> GetCustomerTaxAuthorityAttachmentsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (CustomerTaxAuthorityAttachment(reader));
        }
        public static async Task<List<CustomerIdentification>> GetCustomerIdentificationsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (CustomerIdentification(reader));
        }
        public static async Task<List<CustomerTaxAuthorityAttachmentType>> GetCustomerTaxAuthorityAttachmentTypesAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (CustomerTaxAuthorityAttachmentType(reader));
        }
        /// <summary>
        /// Adding another record type means writing one more method of this same shape.
        /// </summary>
        public static async Task<List<ApplicationSubmittedProcessingException>> GetApplicationSubmittedProcessingExceptionsAsync(this string query)
        {
            SqlDataReader reader = await MyCode.Utils.V(query);
            return (ApplicationSubmittedProcessingException(reader));
        }
    }
}
