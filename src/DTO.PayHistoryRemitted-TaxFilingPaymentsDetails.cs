using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Every helper below follows one pattern: await a SqlDataReader for the given SQL, then
        /// pass it to the same-named overload that takes a reader and builds the typed list. The
        /// method, the record type and that overload all share one name.
        /// </summary>
        public static  async Task<List<PayHistoryRemitted>> PayHistoryRemitted(string sql)
        {
            // The sql text is passed through unchanged, so the caller supplies the whole query and
            // its columns must match what the reader overload expects.
            SqlDataReader reader = await MyCode.Utils.V(sql);
            // The argument is a SqlDataReader, so this resolves to the reader overload, not back
            // to this string method. Passing a string here would make the method call itself
            // without end. Rows are read synchronously after the await.
            return PayHistoryRemitted(reader);
        }
        #if REPEAT // built in DTO.Items.cs
        public static  async Task<List<PayHistoryUnremitted>> PayHistoryUnremitted(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return PayHistoryUnremitted(reader);
        }
        public static  async Task<List<PayHistoryRemittance>> PayHistoryRemittance(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return PayHistoryRemittance(reader);
        }
        public static  async Task<List<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrears(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return PayHistoryPreviousYearsArrears(reader);
        }
        #endif
      
        #if REPEAT // built in DTO.Items.cs
        public static  async Task<List<EmployeeStaging>> EmployeeStaging(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return EmployeeStaging(reader);
        }
        public static  async Task<List<PayHistoryStaging>> PayHistoryStaging(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return PayHistoryStaging(reader);
        }
        public static  async Task<List<IssueCategory>> IssueCategory(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return IssueCategory(reader);
        }
        public static  async Task<List<IssueCategoryAssignment>> IssueCategoryAssignment(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return IssueCategoryAssignment(reader);
        }
        public static  async Task<List<Priority>> Priority(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return Priority(reader);
        }
        public static  async Task<List<SavedDataDraft>> SavedDataDraft(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return SavedDataDraft(reader);
        }
        #endif
        #if REPEAT // built in DTO.StaffLoanRepayment.cs
        public static  async Task<List<StaffLoanRepayment>> StaffLoanRepayment(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return StaffLoanRepayment(reader);
        }
        #endif
        #if REPEAT // built in DTO.SupportKb.cs
        public static  async Task<List<SupportKb>> SupportKb(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return SupportKb(reader);
        }
        #endif
        public static  async Task<List<SupportKbAttachment>> SupportKbAttachment(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return SupportKbAttachment(reader);
        }
        public static  async Task<List<SupportKbAttachmentType>> SupportKbAttachmentType(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return SupportKbAttachmentType(reader);
        }
        public static  async Task<List<SupportActions>> SupportActions(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return SupportActions(reader);
        }
        public static  async Task<List<TaxFilingPaymentsDetails>> TaxFilingPaymentsDetails(string sql)
        {
            SqlDataReader reader = await MyCode.Utils.V(sql);
            return TaxFilingPaymentsDetails(reader);
        }

    }
}
