/*
 * Maps the result of a caller-supplied SQL query into StockSharesPricingHistory objects, one per
 * row. The async method awaits Utils.V and the _X method uses Utils.W without awaiting. Each
 * passes its reader to the reader overload, which builds the list and disposes the reader. Columns
 * are matched by name, so the query's column order does not matter, but each column read below has
 * to be present.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesPricingHistory>> StockSharesPricingHistory(string sql)
        {
            // The list is fully built inside this block, so disposing the reader afterwards cannot
            // cut a read short.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return StockSharesPricingHistory(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesPricingHistory> StockSharesPricingHistory_X(string sql)
        {
			// Runs on the caller's thread with no await and returns whatever the reader overload
			// returns, including null when Utils.W gives no reader.
			return StockSharesPricingHistory(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Turns each remaining row into one StockSharesPricingHistory in query order and takes
        /// ownership of the reader passed in.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesPricingHistory> StockSharesPricingHistory(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null leads to a null result rather than an empty list; an empty result set still
                // leads to an empty list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesPricingHistory> s = new System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesPricingHistory>();

                while (rdr.Read())
                {
                    // QuotedPrice and QuoteDate are read with the plain decimal and date helpers,
                    // as are EntryID and StockSharesFK, while the audit columns use the
                    // Null-suffixed helpers. A missing column name throws from the indexer.
                    ErpWeb.Services.Models.StockSharesPricingHistory ba = new ErpWeb.Services.Models.StockSharesPricingHistory()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        StockSharesFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.StockSharesFK]),
                        QuotedPrice = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr[sysColNames.QuotedPrice]),
                        QuoteDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[sysColNames.QuoteDate]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.Notes]),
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
                
                // For a query returning two quotes this list has two entries, in the order the
                // rows were read.
                return s;
            }
        }

    }
}
