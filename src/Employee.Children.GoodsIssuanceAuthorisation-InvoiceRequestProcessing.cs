/*
 * Builds look-up text for the records tied to one Employee and passes it to DTO loaders, which
 * return typed collections. Every method follows the same path. It normalises the caller's
 * optional condition, then joins a per-method leading string from OTWB.B, the employee's EntryID,
 * the condition and a closing string, and awaits the matching DTO call. EntryID is the only
 * instance state read, so it must be set before any call.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class Employee
    {
        /// <summary>
        /// Returns what DTO.GoodsIssuanceAuthorisation yields for this employee. The condition may
        /// be empty but not null, because Trim on null throws NullReferenceException.
        /// </summary>
        public async Task<ICollection<GoodsIssuanceAuthorisation>> GetGoodIssuanceAuthorisations(string condition)
        {
            // A non-blank condition gets the OTWB.B(1479106) text prepended unless its trimmed,
            // lower-cased form already starts with the OTWB.B(1490789) text, so either form can be
            // passed without doubling the prefix. The untrimmed original is kept, and a
            // whitespace-only condition passes through unchanged.
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            // Order is fixed: leading text, then EntryID, then condition, then the closing
            // OTWB.B(1490921) text, so the condition always lands between the EntryID and the
            // closing text.
            return await DTO.GoodsIssuanceAuthorisation((((OTWB.B(4020451) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        /// <summary>
        /// Identical normalisation, but the leading key 4020595 differs while the same
        /// DTO.GoodsIssuanceAuthorisation loader is used, so both methods return the same element
        /// type.
        /// </summary>
        public async Task<ICollection<GoodsIssuanceAuthorisation>> GetGoodIssuanceAuthorisationStudent(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.GoodsIssuanceAuthorisation((((OTWB.B(4020595) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        /// <summary>
        /// Same steps, with leading key 4020735 and results from DTO.GoodsReceivedNotes.
        /// </summary>
        public async Task<ICollection<GoodsReceivedNotes>> GetGoodsReceivedNotes(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.GoodsReceivedNotes((((OTWB.B(4020735) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        public async Task<ICollection<TalviniaApplicationProcessing>> GetTalviniaApplicationProcessing(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.TalviniaApplicationProcessing((((OTWB.B(4020858) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        public async Task<ICollection<Interview>> GetInterviews(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.Interview((((OTWB.B(4021224) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        /// <summary>
        /// Same steps, with leading key 4021331 and results from DTO.Invoice.
        /// </summary>
        public async Task<ICollection<Invoice>> GetInvoices(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.Invoice((((OTWB.B(4021331) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        public async Task<ICollection<InvoiceAdvancePayment>> GetInvoiceAdvancePayments(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.InvoiceAdvancePayment((((OTWB.B(4021444) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        public async Task<ICollection<InvoiceDetails>> GetInvoiceDetails(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.InvoiceDetails((((OTWB.B(4021592) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        public async Task<ICollection<InvoiceProcessing>> GetInvoiceProcessings(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.InvoiceProcessing((((OTWB.B(4021707) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        public async Task<ICollection<InvoiceRequest>> GetInvoiceRequests(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.InvoiceRequest((((OTWB.B(4021824) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        /// <summary>
        /// Returns InvoiceRequestLpo records built from leading key 4021941.
        /// </summary>
        public async Task<ICollection<InvoiceRequestLpo>> GetInvoiceRequestLpos(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.InvoiceRequestLpo((((OTWB.B(4021941) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        /// <summary>
        /// Differs from GetInvoiceRequestLpos only in the leading key 4022066, and it calls the
        /// same DTO.InvoiceRequestLpo loader.
        /// </summary>
        public async Task<ICollection<InvoiceRequestLpo>> GetInvoiceRequestLpoStudents(string condition)
        {
            if (((condition.Trim() != "") && (!condition.Trim().ToLower().StartsWith(OTWB.B(1490789)))))
                condition = (OTWB.B(1479106) + condition);

            return await DTO.InvoiceRequestLpo((((OTWB.B(4022066) + EntryID.ToString()) + condition) + OTWB.B(1490921)));
        }

        /// <summary>
        /// Uses a different key set from every other method in this class, so its condition rules
        /// are not interchangeable with theirs.
        /// </summary>
        public async Task<ICollection<InvoiceRequestProcessing>> GetInvoiceRequestProcessings(string condition)
        {
            // Blankness is tested against OTWB.B(0) rather than a literal empty string, and the
            // already-prefixed test uses OTWB.B(1489493). The text prepended here is
            // OTWB.B(1490789), which the other methods only test for.
            if (((condition.Trim() != OTWB.B(0)) && (!condition.Trim().ToLower().StartsWith(OTWB.B(1489493)))))
                condition = (OTWB.B(1490789) + condition);

            // Closes with OTWB.B(1491205) rather than the OTWB.B(1490921) text the other methods
            // append.
            return await DTO.InvoiceRequestProcessing((((OTWB.B(4020677) + EntryID.ToString()) + condition) + OTWB.B(1491205)));
        }
    }
}
