/*
 * Represents one row of tbStockSharesHolding and turns it into text in several forms.
 * ToStringUrlParameters is the single serializer: it joins the columns into an ampersand-delimited
 * key=value string, and ToString, ToStringJson and ToStringUrl each post-process that output with
 * string replacements. The navigation getters load each parent record on first access through a
 * DTO query keyed by the matching foreign-key column, then cache it in a private field.
 * Serializing with parents calls those getters, so it can query the database once per parent. The
 * static methods only build exec text for the procedure held in SysDataSP, which must be set
 * before they run or the command has no procedure name.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbStockSharesHolding", Schema = "dbo")]
    public partial class StockSharesHolding
    {
        /// <summary>
        /// These three properties return fixed text. _TableName matches the Table attribute on the
        /// class, and _SelectSQL reads every row and column of that table with no filter.
        /// </summary>
        public string _ModelName => "StockSharesHolding";
        public string _TableName => "tbStockSharesHolding";
        public string _SelectSQL => @"SELECT * FROM tbStockSharesHolding";

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("~~", ",")
                .Replace("@Comma", "'")
                .Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("~~", ",")
                .Replace("@Comma", "'")
                .Replace("\"", @"\""")
                .Replace("[", "@LeftBrace")
                .Replace("]", "@RightBrace");
        }
        /// <summary>
        /// Builds the string field by field in a fixed order, starting with Sys_Op=EditSave. Most
        /// segments begin and end with an ampersand, so neighbours are split by a doubled
        /// ampersand; for example, EntryID 7 and Buyer 3 give &amp;EntryID=7&amp;&amp;Buyer=3&amp;.
        /// An EntryID below 1 is written as &amp;EntryID=0 with no trailing ampersand. Numbers and
        /// dates use ToString without a culture, so their format follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        { 
            // Absent values are handled in three ways: an unset foreign key drops its whole
            // segment, an unset scalar still writes its key with an empty value, and TransDate,
            // IsDeleted and SysRowVersion are always written. With withParents true, each set key
            // is replaced by the parent's own serialization in square brackets under the
            // navigation property name. That loads the parent through its getter and recurses with
            // the same flag. TransRef, Notes, ExchangeRef and StockBrokerRef are URI-escaped,
            // while SysRef is written as is.
            string Results =
                   "&Sys_Op=EditSave"
                   + (EntryID < 1 ? "&EntryID=0" : "&EntryID=" + EntryID.ToString() + "&")
                   + (Buyer == null ? "" : withParents ? "&CustomerBuyer=[" + CustomerBuyer.ToStringUrlParameters(withParents) + "]&" : "&Buyer=" + Buyer.ToString() + "&")
                   + (Seller == null ? "" : withParents ? "&CustomerSeller=[" + CustomerSeller.ToStringUrlParameters(withParents) + "]&" : "&Seller=" + Seller.ToString() + "&")
                   + (StockSharesFK < 1 ? "" : withParents ? "&StockSharesStockSharesFK=[" + StockSharesStockSharesFK.ToStringUrlParameters(withParents) + "]&" : "&StockSharesFK=" + StockSharesFK.ToString() + "&")
                   + @"&TransDate=" + TransDate.ToString() + "&"
                   + (string.IsNullOrEmpty(TransRef) ? @"&TransRef=" : @"&TransRef=" + Uri.EscapeDataString(TransRef) + "&")
                   + (Quantity < 1 ? @"&Quantity=" : @"&Quantity=" + Quantity.ToString() + "&")
                   + (UnitPrice == null ? @"&UnitPrice=" : @"&UnitPrice=" + UnitPrice.ToString() + "&")
                   + (StockBrokerFK == null ? "" : withParents ? "&CorporateStockBrokerFK=[" + CorporateStockBrokerFK.ToStringUrlParameters(withParents) + "]&" : "&StockBrokerFK=" + StockBrokerFK.ToString() + "&")
                   + (ExchangeFK == null ? "" : withParents ? "&CorporateExchangeFK=[" + CorporateExchangeFK.ToStringUrlParameters(withParents) + "]&" : "&ExchangeFK=" + ExchangeFK.ToString() + "&")
                   + (TotalAmount == 0.0m ? @"&TotalAmount=" : @"&TotalAmount=" + TotalAmount.ToString() + "&")
                   + (TransactionCharges == null ? @"&TransactionCharges=" : @"&TransactionCharges=" + TransactionCharges.ToString() + "&")
                   + (string.IsNullOrEmpty(Notes) ? @"&Notes=" : @"&Notes=" + Uri.EscapeDataString(Notes) + "&")
                   + (DateExecuted == null ? @"&DateExecuted=" : @"&DateExecuted=" + DateExecuted.ToString() + "&")
                   + (string.IsNullOrEmpty(ExchangeRef) ? @"&ExchangeRef=" : @"&ExchangeRef=" + Uri.EscapeDataString(ExchangeRef) + "&")
                   + (string.IsNullOrEmpty(StockBrokerRef) ? @"&StockBrokerRef=" : @"&StockBrokerRef=" + Uri.EscapeDataString(StockBrokerRef) + "&")
                   + (BuyerBankAcount == null ? "" : withParents ? "&CustomerBankAccountBuyerBankAcount=[" + CustomerBankAccountBuyerBankAcount.ToStringUrlParameters(withParents) + "]&" : "&BuyerBankAcount=" + BuyerBankAcount.ToString() + "&")
                   + (SellerBankAcount == null ? "" : withParents ? "&CustomerBankAccountSellerBankAcount=[" + CustomerBankAccountSellerBankAcount.ToStringUrlParameters(withParents) + "]&" : "&SellerBankAcount=" + SellerBankAcount.ToString() + "&")
                   + (StockSharesSplitFK == null ? "" : withParents ? "&StockSharesSplitStockSharesSplitFK=[" + StockSharesSplitStockSharesSplitFK.ToStringUrlParameters(withParents) + "]&" : "&StockSharesSplitFK=" + StockSharesSplitFK.ToString() + "&")
                   + (StockSharesBonusFK == null ? "" : withParents ? "&StockSharesBonusStockSharesBonusFK=[" + StockSharesBonusStockSharesBonusFK.ToStringUrlParameters(withParents) + "]&" : "&StockSharesBonusFK=" + StockSharesBonusFK.ToString() + "&")
                   + (StockSharesDividendFK == null ? "" : withParents ? "&StockSharesDividendStockSharesDividendFK=[" + StockSharesDividendStockSharesDividendFK.ToStringUrlParameters(withParents) + "]&" : "&StockSharesDividendFK=" + StockSharesDividendFK.ToString() + "&")
                   + (CreatedBy == null ? @"&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                   + (CreatedOn == null ? @"&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                   + (UpdatedBy == null ? @"&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                   + (UpdatedOn == null ? @"&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                   + @"&IsDeleted=" + IsDeleted + "&"
                   + @"&SysRowVersion=" + SysRowVersion + "&"
                   + (string.IsNullOrEmpty(SysRef) ? @"&SysRef=" : @"&SysRef=" + SysRef + "&")
                   + @"";


            return Results;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("~~", "")
                .Replace("@Comma", "")
                .Replace("&", "");
        }

        #region Navigation parents

        /// <summary>
        /// Each navigation getter follows one pattern. It returns null when the key column is
        /// unset; otherwise, on first access, it queries the parent table by EntryID through DTO
        /// and keeps the first row in a private field. The cache lives as long as the instance and
        /// is not tied to the key value it was loaded with. ForeignKey names the key column, and
        /// InverseProperty names the matching collection on the parent for Entity Framework.
        /// </summary>
        [ForeignKey(nameof(Buyer))]
        [InverseProperty(nameof(Customer.StockSharesHoldingBuyers))]
        public virtual Customer CustomerBuyer
        {
            get
            {
                if (Buyer == null) return null;
                // When no row matches, FirstOrDefault yields null and the field stays null, so
                // every later read runs the query again.
                if (_customerBuyer == null) _customerBuyer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Buyer.ToString()).FirstOrDefault();
                return _customerBuyer;
            }
        }
        /// <summary>
        /// Holds the loaded buyer; null means either not loaded yet or not found.
        /// </summary>
        private Customer _customerBuyer = null;
        [InverseProperty(nameof(Customer.StockSharesHoldingSellers))]
        [ForeignKey(nameof(Seller))]
        public virtual Customer CustomerSeller
        {
            get
            {
                if (Seller == null) return null;
                // Seller reads the same table as Buyer but uses a separate cache field, so a
                // customer who is both buyer and seller is held as two objects once both getters
                // are read.
                if (_customerSeller == null) _customerSeller = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Seller.ToString()).FirstOrDefault();
                return _customerSeller;
            }
        }
        private Customer _customerSeller = null;
        [InverseProperty(nameof(StockShares.StockSharesHoldingStockSharesFKs))]
        [ForeignKey(nameof(StockSharesFK))]
        public virtual StockShares StockSharesStockSharesFK
        {
            get
            {
                // StockSharesFK is a non-nullable int, so a value below 1, including the default
                // 0, counts as no parent, matching the check in ToStringUrlParameters.
                if (StockSharesFK < 1) return null;
                if (_stockShares == null) _stockShares = DTO.StockShares_X("SELECT * FROM tbStockShares WHERE EntryID = " + StockSharesFK.ToString()).FirstOrDefault();
                return _stockShares;
            }
        }
        private StockShares _stockShares = null;
        [InverseProperty(nameof(Corporate.StockSharesHoldingStockBrokerFKs))]
        [ForeignKey(nameof(StockBrokerFK))]
        public virtual Corporate CorporateStockBrokerFK
        {
            get
            {
                if (StockBrokerFK == null) return null;
                // The broker and the exchange both come from tbCorporate, each through its own key
                // column and cache field.
                if (_stockBroker == null) _stockBroker = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + StockBrokerFK.ToString()).FirstOrDefault();
                return _stockBroker;
            }
        }
        private Corporate _stockBroker = null;
        [InverseProperty(nameof(Corporate.StockSharesHoldingExchangeFKs))]
        [ForeignKey(nameof(ExchangeFK))]
        public virtual Corporate CorporateExchangeFK
        {
            get
            {
                if (ExchangeFK == null) return null;
                if (_exchange == null) _exchange = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + ExchangeFK.ToString()).FirstOrDefault();
                return _exchange;
            }
        }
        private Corporate _exchange = null;
        [InverseProperty(nameof(CustomerBankAccount.StockSharesHoldingBuyerBankAcounts))]
        [ForeignKey(nameof(BuyerBankAcount))]
        public virtual CustomerBankAccount CustomerBankAccountBuyerBankAcount
        {
            get
            {
                if (BuyerBankAcount == null) return null;
                // The buyer and seller bank accounts read tbCustomerBankAccount by separate keys
                // into separate caches.
                if (_buyerBankAccount == null) _buyerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + BuyerBankAcount.ToString()).FirstOrDefault();
                return _buyerBankAccount;
            }
        }
        private CustomerBankAccount _buyerBankAccount = null;
        [InverseProperty(nameof(CustomerBankAccount.StockSharesHoldingSellerBankAcounts))]
        [ForeignKey(nameof(SellerBankAcount))]
        public virtual CustomerBankAccount CustomerBankAccountSellerBankAcount
        {
            get
            {
                if (SellerBankAcount == null) return null;
                if (_sellerBankAccount == null) _sellerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SellerBankAcount.ToString()).FirstOrDefault();
                return _sellerBankAccount;
            }
        }
        private CustomerBankAccount _sellerBankAccount = null;
        [InverseProperty(nameof(StockSharesSplit.StockSharesHoldingStockSharesSplitFKs))]
        [ForeignKey(nameof(StockSharesSplitFK))]
        public virtual StockSharesSplit StockSharesSplitStockSharesSplitFK
        {
            get
            {
                if (StockSharesSplitFK == null) return null;
                // The split, bonus and dividend links are each optional and load from their own
                // tables in the same way.
                if (_stockSharesSplit == null) _stockSharesSplit = DTO.StockSharesSplit_X("SELECT * FROM tbStockSharesSplit WHERE EntryID = " + StockSharesSplitFK.ToString()).FirstOrDefault();
                return _stockSharesSplit;
            }
        }
        private StockSharesSplit _stockSharesSplit = null;
        [InverseProperty(nameof(StockSharesBonus.StockSharesHoldingStockSharesBonusFKs))]
        [ForeignKey(nameof(StockSharesBonusFK))]
        public virtual StockSharesBonus StockSharesBonusStockSharesBonusFK
        {
            get
            {
                if (StockSharesBonusFK == null) return null;
                if (_stockSharesBonus == null) _stockSharesBonus = DTO.StockSharesBonus_X("SELECT * FROM tbStockSharesBonus WHERE EntryID = " + StockSharesBonusFK.ToString()).FirstOrDefault();
                return _stockSharesBonus;
            }
        }
        private StockSharesBonus _stockSharesBonus = null;
        [InverseProperty(nameof(StockSharesDividend.StockSharesHoldingStockSharesDividendFKs))]
        [ForeignKey(nameof(StockSharesDividendFK))]
        public virtual StockSharesDividend StockSharesDividendStockSharesDividendFK
        {
            get
            {
                if (StockSharesDividendFK == null) return null;
                if (_stockSharesDividend == null) _stockSharesDividend = DTO.StockSharesDividend_X("SELECT * FROM tbStockSharesDividend WHERE EntryID = " + StockSharesDividendFK.ToString()).FirstOrDefault();
                return _stockSharesDividend;
            }
        }
        private StockSharesDividend _stockSharesDividend = null;
        #endregion Navigation parents

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? Buyer { get; set; }
        public int? BuyerBankAcount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateExecuted { get; set; }
        /// <summary>
        /// A value below 1 is serialized as EntryID=0.
        /// </summary>
        public int EntryID { get; set; }
        public int? ExchangeFK { get; set; }
        public string ExchangeRef { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// A quantity below 1 is serialized as an empty value.
        /// </summary>
        public int Quantity { get; set; }
        public int? Seller { get; set; }
        public int? SellerBankAcount { get; set; }
        public int? StockBrokerFK { get; set; }
        public string StockBrokerRef { get; set; }
        public int? StockSharesBonusFK { get; set; }
        public int? StockSharesDividendFK { get; set; }
        public int StockSharesFK { get; set; }
        public int? StockSharesSplitFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// A total of exactly zero is serialized as an empty value, so zero and unset look the same
        /// in the output.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public DateTime TransDate { get; set; }
        public string TransRef { get; set; }
        public decimal? TransactionCharges { get; set; }
        public decimal? UnitPrice { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
    public partial class StockSharesHolding
    {
        public static string ALL(
                string search = "", int pageNo = 1,
                int pageSize = 25)
        {
            string Results = $@"
exec {SysDataSP} 'ALL',  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")},
@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}
, @search={Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            return Results;

        }
        public static string RowFirst(int id, string search = "")
        {
            string Results = $@"
exec {SysDataSP} 'RowFirst',  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")},
@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}
, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            return Results;
        }

        /// <summary>
        /// Same command shape as RowFirst, with the action RowLast.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            string Results = $@"
exec {SysDataSP} 'RowLast',  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")},
@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}
, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            return Results;
        }

        /// <summary>
        /// Same command shape as RowFirst, with the action RowPrevious.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            string Results = $@"
exec {SysDataSP} 'RowPrevious',  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")},
@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}
, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            return Results;

        }
        /// <summary>
        /// Same command shape as RowFirst, with the action RowNext.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            string Results = $@"
exec {SysDataSP} 'RowNext',  @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")},
@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}
, @search={Utils.valNull(search)}, @id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
            return Results;
        }


    }
}
