/*
 * Builds the text of one call to the StockSharesHolding_SEARCH_SP procedure, prefixed by
 * SysDataSP, from the filter values held on this instance. The current user's entry ID and session
 * ID are read from the session store on every call and always lead the argument list. Each filter
 * is then added as a named argument only when it carries a value. An instance with no filters set
 * therefore yields just those two arguments. Nothing is executed here; only the command string is
 * returned.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    public partial class StockSharesHolding_Search
    {

        //CONSTRUCTOR
        public StockSharesHolding_Search()
        {
        }

        /// <summary>
        /// Each call re-reads the session, so the result reflects the session at call time, not at
        /// construction. A missing session entry falls back to "0". The session ID is passed
        /// through SingleQuotesExceptNull, while the user entry ID is inserted as it stands.
        /// </summary>
        public string Search()
        {
            // Order and separators matter: @UserEntryID follows the procedure name with no comma,
            // and every later argument begins with ", ". The two session arguments must therefore
            // stay first, or the list would open with a stray comma. Nullable numeric and date
            // filters are skipped when HasValue is false; text filters are skipped only when null,
            // so an empty string is still sent. Each _1 and _2 member is added on its own, so
            // either may appear alone. Decimal amounts use the invariant culture: a UnitPrice_1 of
            // 12.5 is written 12.5 even where the thread culture would print 12,5.
            return SysDataSP + @"StockSharesHolding_SEARCH_SP "
                                + @"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                                + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                + (!EntryID_1.HasValue ? "" : @", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                                + (!EntryID_2.HasValue ? "" : @", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                                + (!Buyer_1.HasValue ? "" : @", @Buyer_1 = " + Utils.valNull(Buyer_1.ToString(), true))
                                + (!Buyer_2.HasValue ? "" : @", @Buyer_2 = " + Utils.valNull(Buyer_2.ToString(), true))
                                + (!Seller_1.HasValue ? "" : @", @Seller_1 = " + Utils.valNull(Seller_1.ToString(), true))
                                + (!Seller_2.HasValue ? "" : @", @Seller_2 = " + Utils.valNull(Seller_2.ToString(), true))
                                + (!StockSharesFK_1.HasValue ? "" : @", @StockSharesFK_1 = " + Utils.valNull(StockSharesFK_1.ToString(), true))
                                + (!StockSharesFK_2.HasValue ? "" : @", @StockSharesFK_2 = " + Utils.valNull(StockSharesFK_2.ToString(), true))
                                + (!TransDate_1.HasValue ? "" : @", @TransDate_1 = " + Utils.valNull(TransDate_1.ToDateString()))
                                + (!TransDate_2.HasValue ? "" : @", @TransDate_2 = " + Utils.valNull(TransDate_2.ToDateString()))
                                + (TransRef_1 == null ? "" : @", @TransRef_1 = " + Utils.valNull(TransRef_1, false))
                                + (!Quantity_1.HasValue ? "" : @", @Quantity_1 = " + Utils.valNull(Quantity_1.ToString(), true))
                                + (!Quantity_2.HasValue ? "" : @", @Quantity_2 = " + Utils.valNull(Quantity_2.ToString(), true))
                                + (!UnitPrice_1.HasValue ? "" : @", @UnitPrice_1 = " + Utils.valNull(UnitPrice_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                + (!UnitPrice_2.HasValue ? "" : @", @UnitPrice_2 = " + Utils.valNull(UnitPrice_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                + (!StockBrokerFK_1.HasValue ? "" : @", @StockBrokerFK_1 = " + Utils.valNull(StockBrokerFK_1.ToString(), true))
                                + (!StockBrokerFK_2.HasValue ? "" : @", @StockBrokerFK_2 = " + Utils.valNull(StockBrokerFK_2.ToString(), true))
                                + (!ExchangeFK_1.HasValue ? "" : @", @ExchangeFK_1 = " + Utils.valNull(ExchangeFK_1.ToString(), true))
                                + (!ExchangeFK_2.HasValue ? "" : @", @ExchangeFK_2 = " + Utils.valNull(ExchangeFK_2.ToString(), true))
                                + (!TotalAmount_1.HasValue ? "" : @", @TotalAmount_1 = " + Utils.valNull(TotalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                + (!TotalAmount_2.HasValue ? "" : @", @TotalAmount_2 = " + Utils.valNull(TotalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                + (!TransactionCharges_1.HasValue ? "" : @", @TransactionCharges_1 = " + Utils.valNull(TransactionCharges_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                + (!TransactionCharges_2.HasValue ? "" : @", @TransactionCharges_2 = " + Utils.valNull(TransactionCharges_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                + (Notes_1 == null ? "" : @", @Notes_1 = " + Utils.valNull(Notes_1, false))
                                + (!DateExecuted_1.HasValue ? "" : @", @DateExecuted_1 = " + Utils.valNull(DateExecuted_1.ToDateString()))
                                + (!DateExecuted_2.HasValue ? "" : @", @DateExecuted_2 = " + Utils.valNull(DateExecuted_2.ToDateString()))
                                + (ExchangeRef_1 == null ? "" : @", @ExchangeRef_1 = " + Utils.valNull(ExchangeRef_1, false))
                                + (StockBrokerRef_1 == null ? "" : @", @StockBrokerRef_1 = " + Utils.valNull(StockBrokerRef_1, false))
                                + (!BuyerBankAcount_1.HasValue ? "" : @", @BuyerBankAcount_1 = " + Utils.valNull(BuyerBankAcount_1.ToString(), true))
                                + (!BuyerBankAcount_2.HasValue ? "" : @", @BuyerBankAcount_2 = " + Utils.valNull(BuyerBankAcount_2.ToString(), true))
                                + (!SellerBankAcount_1.HasValue ? "" : @", @SellerBankAcount_1 = " + Utils.valNull(SellerBankAcount_1.ToString(), true))
                                + (!SellerBankAcount_2.HasValue ? "" : @", @SellerBankAcount_2 = " + Utils.valNull(SellerBankAcount_2.ToString(), true))
                                + (!StockSharesSplitFK_1.HasValue ? "" : @", @StockSharesSplitFK_1 = " + Utils.valNull(StockSharesSplitFK_1.ToString(), true))
                                + (!StockSharesSplitFK_2.HasValue ? "" : @", @StockSharesSplitFK_2 = " + Utils.valNull(StockSharesSplitFK_2.ToString(), true))
                                + (!StockSharesBonusFK_1.HasValue ? "" : @", @StockSharesBonusFK_1 = " + Utils.valNull(StockSharesBonusFK_1.ToString(), true))
                                + (!StockSharesBonusFK_2.HasValue ? "" : @", @StockSharesBonusFK_2 = " + Utils.valNull(StockSharesBonusFK_2.ToString(), true))
                                + (!StockSharesDividendFK_1.HasValue ? "" : @", @StockSharesDividendFK_1 = " + Utils.valNull(StockSharesDividendFK_1.ToString(), true))
                                + (!StockSharesDividendFK_2.HasValue ? "" : @", @StockSharesDividendFK_2 = " + Utils.valNull(StockSharesDividendFK_2.ToString(), true))
                                ;
        }


    }

}
