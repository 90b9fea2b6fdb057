/*
 * Holds optional filter values for invoice discounts and turns them into a single EXEC of
 * sp_tbInvoiceDiscount_ALL. Search always starts with the session user and session IDs. It then
 * adds a named parameter only for each filter value that is set, in a fixed order. Null filters
 * add nothing to the command.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    public class InvoiceDiscount_Search
    {

        #region Search Parameters

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InvoiceFK_1 { get; set; }
        public int? InvoiceFK_2 { get; set; }
        public int? DiscountTypeFK_1 { get; set; }
        public int? DiscountTypeFK_2 { get; set; }
        public decimal? DiscountAmount_1 { get; set; }
        public decimal? DiscountAmount_2 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }

        /// <summary>
        /// An instance field naming the same procedure as the static field in InvoiceDiscount.
        /// </summary>
        private String SysDataSP = "sp_tbInvoiceDiscount_ALL";

        #endregion


        /// <summary>
        /// All filters start as null, so Search on a new object returns only the procedure name and
        /// the session parameters.
        /// </summary>
        public InvoiceDiscount_Search() { }



        public string Search()
        {
            // DiscountAmount values use the invariant culture, so 12.5 is written as "12.5" and
            // not "12,5" on any server. Numeric values pass true to valNull, while Notes passes
            // false.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                  + (EntryID_1 != null ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "")
                  + (EntryID_2 != null ? "" + Utils.valNull(EntryID_2.ToString(), true) + "" : "")
                  + (InvoiceFK_1 != null ? ", @InvoiceFK=" + Utils.valNull(InvoiceFK_1.ToString(), true) + "" : "")
                 + (InvoiceFK_2 != null ? "" + Utils.valNull(InvoiceFK_2.ToString(), true) + "" : "")
                  + (DiscountTypeFK_1 != null ? ", @DiscountTypeFK=" + Utils.valNull(DiscountTypeFK_1.ToString(), true) + "" : "")
                 + (DiscountTypeFK_2 != null ? "" + Utils.valNull(DiscountTypeFK_2.ToString(), true) + "" : "")
                  + (DiscountAmount_1 != null ? ", @DiscountAmount=" + Utils.valNull(DiscountAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
                 + (DiscountAmount_2 != null ? "" + Utils.valNull(DiscountAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
                  + (PostingChartFK_1 != null ? ", @PostingChartFK=" + Utils.valNull(PostingChartFK_1.ToString(), true) + "" : "")
                 + (PostingChartFK_2 != null ? "" + Utils.valNull(PostingChartFK_2.ToString(), true) + "" : "")
                  + (Notes_1 != null ? ", @Notes=" + Utils.valNull(Notes_1, false) + "" : "")
                + "";
        }

    }

}
