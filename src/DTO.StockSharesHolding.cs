/*
 * Builds a list of StockSharesHolding objects from a caller-supplied SQL query, one object per
 * returned row. The async entry point awaits Utils.V for a reader. The _X entry point passes
 * Utils.W's result straight on without awaiting. Both hand the reader to the reader overload,
 * which does all the mapping. That overload owns the reader it is given and disposes it when it
 * finishes, so no caller may read from it afterwards. Columns are looked up by name through
 * sysColNames, so the query may return them in any order but must include every one read here.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        /// <summary>
        /// Runs the given SQL text as is through Utils.V and maps every row it returns.
        /// Any values inside the text must already be prepared by the caller, since no parameters
        /// are passed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesHolding>> StockSharesHolding(string sql)
        {
            // The reader must stay open until mapping ends; the reader overload reads it to the
            // last row before this block is left.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                // The reader overload wraps the same reader in its own using, so the reader is
                // already disposed when control returns here and this block's Dispose runs a
                // second time.
                return StockSharesHolding(rdr);
            }
        }

        /// <summary>
        /// Synchronous counterpart of the async method above: nothing is awaited, so the calling
        /// thread waits on Utils.W, and the same null and empty-list rules of the reader overload
        /// apply to its result.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesHolding> StockSharesHolding_X(string sql)
        {
			return StockSharesHolding(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reads every remaining row of an open reader into one object each, keeping the order in
        /// which the query returned the rows.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesHolding> StockSharesHolding(System.Data.SqlClient.SqlDataReader rdr)
        {
            // Disposes the passed reader on every exit path: the early null return, the normal
            // return, and any exception raised while a column is read.
            using (rdr)
            {
                // A using block accepts a null resource and skips Dispose for it, so this check is
                // still reached. A null reader yields null, while a reader with zero rows yields
                // an empty list, and callers need to handle both results.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesHolding> s = new System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesHolding>();

                // Each Read moves to the next row; for a query returning three rows the loop body
                // runs three times and the list ends with three items.
                while (rdr.Read())
                {
                    // The Null-suffixed helpers read the optional columns here: buyer, seller,
                    // unit price, broker, exchange, bank accounts, split, bonus and dividend keys,
                    // execution date and the audit columns. EntryID, StockSharesFK, TransDate,
                    // Quantity and TotalAmount go through the plain helpers. A column name missing
                    // from the result set makes the reader's name indexer throw, which ends the
                    // loop.
                    ErpWeb.Services.Models.StockSharesHolding ba = new ErpWeb.Services.Models.StockSharesHolding()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        Buyer = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.Buyer]),
                        Seller = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.Seller]),
                        StockSharesFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.StockSharesFK]),
                        TransDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[sysColNames.TransDate]),
                        TransRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.TransRef]),
                        Quantity = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.Quantity]),
                        UnitPrice = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr[sysColNames.UnitPrice]),
                        StockBrokerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.StockBrokerFK]),
                        ExchangeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.ExchangeFK]),
                        TotalAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr[sysColNames.TotalAmount]),
                        TransactionCharges = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr[sysColNames.TransactionCharges]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.Notes]),
                        DateExecuted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.DateExecuted]),
                        ExchangeRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.ExchangeRef]),
                        StockBrokerRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.StockBrokerRef]),
                        BuyerBankAcount = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.BuyerBankAcount]),
                        SellerBankAcount = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.SellerBankAcount]),
                        StockSharesSplitFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.StockSharesSplitFK]),
                        StockSharesBonusFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.StockSharesBonusFK]),
                        StockSharesDividendFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.StockSharesDividendFK]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CreatedBy]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.CreatedOn]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.UpdatedBy]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.UpdatedOn]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsDeleted]),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[sysColNames.SysRowVersion]),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.SysRef])
                    };

                    s.Add(ba);
                }
                
                // The list holds only rows already read; the reader is disposed by the enclosing
                // using after this value is taken.
                return s;
            }
        }

    }
}
