/*
 * Extends Currency with asynchronous lookups of other entities' records whose CurrencyID matches
 * this currency's EntryID. Every method follows the same path. It normalises the caller's optional
 * join, builds one pipe-separated request string that starts with the user placeholder and the
 * fixed currency filter, and passes it to the DTO method named after the element type. The only
 * state read is EntryID, so it must be set before any call. The methods share nothing else and may
 * be called in any order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class Currency
    {
        /// <summary>
        /// Returns the donation requests whose CurrencyID equals this currency's EntryID. The
        /// optional join narrows the lookup further. It may be empty, a bare filter expression, or
        /// a segment already starting with "filter=" or "take=".
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<DonationRequest>> FetchDonationRequestAsync(string join)
        {            
            // A null join throws NullReferenceException here, before any lookup. A blank or
            // whitespace-only join is passed through unchanged. The prefix test trims and
            // lower-cases, so "Take=10" or " FILTER=x" are also left as they are.
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                // The prefix goes on the untrimmed value, so leading spaces stay. For example,
                // "Amount_GT_0" becomes "filter=Amount_GT_0".
                join = "filter=" + join;
            }
            // The currency restriction always comes first and cannot be dropped by the caller;
            // join only adds to it. "@UserID" is sent as literal text. With EntryID 7 and an empty
            // join the string is "UserID=@UserID|filter=CurrencyID_EQ_7|WebMode!join=".
            return await DTO.DonationRequest("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        /// <summary>
        /// This method and every fetch method below follow FetchDonationRequestAsync exactly. They
        /// share its join normalisation, null handling and currency filter; only the DTO call and
        /// the element type differ. Changes to the query format must be made in all of them.
        /// </summary>
        public async System.Threading.Tasks.Task<ICollection<EmployeeBankAccount>> FetchEmployeeBankAccountAsync(string join)
        {            
            // The && chain short-circuits, so for a blank join the two StartsWith tests never run.
            // Trim is applied afresh in each test because the trimmed value is never stored.
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                // Only the local parameter is rebuilt, and the caller's string is left as it was.
                // A join such as "filters=a" does not start with "filter=", so it becomes
                // "filter=filters=a".
                join = "filter=" + join;
            }
            // No result is cached on the currency, so each call sends a new request. Callers that
            // need the list twice should keep the returned collection.
            return await DTO.EmployeeBankAccount("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<EventsFare>> FetchEventsFareAsync(string join)
        {            
            // ToLower uses the current culture, so the prefix test follows that culture's casing
            // rules. In most cultures "TAKE=5" and "take=5" are both passed on untouched.
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // An EntryID of 0, as on a currency not yet saved, is not rejected, and the request
            // then asks for CurrencyID_EQ_0.
            return await DTO.EventsFare("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<ExchangeRate>> FetchExchangeRateAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // The closing "|WebMode!join=" segment is always placed after the caller's join, so a
            // join cannot replace it.
            return await DTO.ExchangeRate("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<FADisposals>> FetchFADisposalsAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // Formatting EntryID with ToString gives plain digits for any non-negative id; for
            // example, 42 becomes "CurrencyID_EQ_42".
            return await DTO.FADisposals("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<Formq>> FetchFormqAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // The awaited DTO result is returned directly as the method's ICollection, with no
            // copy or further filtering.
            return await DTO.Formq("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<GLTrans>> FetchGLTransAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // Nothing here catches exceptions. As in every async method, a failed DTO call or a
            // null join surfaces when the returned task is awaited, not at the call itself.
            return await DTO.GLTrans("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<IceCheck>> FetchIceCheckAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // Only the element type and the DTO method change from method to method. Every target
            // is queried on a field named CurrencyID.
            return await DTO.IceCheck("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<IcePayment>> FetchIcePaymentAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // Whitespace-only joins reach this line unchanged; with EntryID 7, "  " yields
            // "...CurrencyID_EQ_7  |WebMode!join=".
            return await DTO.IcePayment("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<InspectionTypeFees>> FetchInspectionTypeFeesAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                // A join that starts with "filter=" after trimming keeps its leading spaces, since
                // only the test trims, not the value.
                join = "filter=" + join;
            }
            return await DTO.InspectionTypeFees("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<Invoice>> FetchInvoiceAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            return await DTO.Invoice("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<InvoiceRequest>> FetchInvoiceRequestAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            return await DTO.InvoiceRequest("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<InvoiceRequestQuotes>> FetchInvoiceRequestQuotesAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // The user placeholder always leads the request, so the DTO side receives it whether
            // or not a join is given.
            return await DTO.InvoiceRequestQuotes("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<ItemShipment>> FetchItemShipmentAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            return await DTO.ItemShipment("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<JobAccountingTaxFees>> FetchJobAccountingTaxFeesAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            return await DTO.JobAccountingTaxFees("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }

        public async System.Threading.Tasks.Task<ICollection<JobAdvancePayment>> FetchJobAdvancePaymentAsync(string join)
        {            
            if (join.Trim() != "" && !join.Trim().ToLower().StartsWith("filter=") && !join.Trim().ToLower().StartsWith("take="))
            {
                join = "filter=" + join;
            }
            // A new fetch method must copy the same three steps, keeping the placeholder, the
            // currency filter, the join and the WebMode segment in this order.
            return await DTO.JobAdvancePayment("UserID=@UserID|filter=CurrencyID_EQ_" + this.EntryID.ToString() + join + "|WebMode!join=");
        }
    }
}
