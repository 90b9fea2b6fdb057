/*
 * Reads StockSharesRegistrar records from a caller-supplied SQL query into a list. Utils.V,
 * awaited, feeds the async method, and Utils.W feeds the synchronous _X method. Both forward the
 * reader to the reader overload, which maps one object per row and disposes the reader once it is
 * done. Every column is looked up by its sysColNames name, so the query must return each name used
 * below.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesRegistrar>> StockSharesRegistrar(string sql)
        {
            // The nested call consumes every row before this using ends, so the reader is never
            // closed mid-read.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return StockSharesRegistrar(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesRegistrar> StockSharesRegistrar_X(string sql)
        {
			// Blocking variant with no await; its null and empty-list results follow the reader
			// overload unchanged.
			return StockSharesRegistrar(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Consumes the reader to its end and disposes it, producing one StockSharesRegistrar per
        /// row in the order received.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesRegistrar> StockSharesRegistrar(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null only for a missing reader; zero rows give an empty list, so callers
                // that test only for null still see an empty result as valid.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesRegistrar> s = new System.Collections.Generic.List<ErpWeb.Services.Models.StockSharesRegistrar>();

                while (rdr.Read())
                {
                    // RegistrarFK and DateTerminated are read through the Null-suffixed helpers,
                    // while DateAppointed, EntryID and StockSharesFK use the plain ones. Any name
                    // absent from the result set throws from the indexer and ends mapping.
                    ErpWeb.Services.Models.StockSharesRegistrar ba = new ErpWeb.Services.Models.StockSharesRegistrar()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        StockSharesFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.StockSharesFK]),
                        RegistrarFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.RegistrarFK]),
                        DateAppointed = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[sysColNames.DateAppointed]),
                        DateTerminated = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.DateTerminated]),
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
                
                // One entry per row read, so a registrar history of four rows yields a list of
                // four.
                return s;
            }
        }

    }
}
