/*
 * Converts the rows of a caller-supplied SQL query into StockSharesSplit objects. The async entry
 * point awaits Utils.V for its reader, and the _X entry point calls Utils.W and does not await.
 * Both pass the reader to the reader overload, which maps every row and disposes the reader.
 * Columns are fetched by name, so each name used below must appear in the query's result.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesSplit>> StockSharesSplit(string sql)
        {
            // The reader overload returns only after reading all rows, so this using disposes a
            // fully consumed reader.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return StockSharesSplit(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesSplit> StockSharesSplit_X(string sql)
        {
			// Same result as the async method, reached synchronously through Utils.W.
			return StockSharesSplit(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Walks the reader row by row and creates one StockSharesSplit per row, keeping the
        /// query's order.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesSplit> StockSharesSplit(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // The using accepts null, so this check runs and gives null instead of an empty
                // list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesSplit> s = new System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesSplit>();

                while (rdr.Read())
                {
                    // SplitFactor and SplitDate are read with the plain decimal and date helpers,
                    // like EntryID and StockSharesFK, while only the audit columns go through the
                    // Null-suffixed helpers. A column absent from the result set throws here.
                    ErpWeb.Services.Models.StockSharesSplit ba = new ErpWeb.Services.Models.StockSharesSplit()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        StockSharesFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.StockSharesFK]),
                        SplitFactor = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr[sysColNames.SplitFactor]),
                        SplitDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[sysColNames.SplitDate]),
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
                
                // A query matching two splits gives a list of two; a query matching none gives an
                // empty list.
                return s;
            }
        }

    }
}
