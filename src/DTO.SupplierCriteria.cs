/*
 * Turns the rows of a caller-supplied SQL query into SupplierCriteria objects. The async method
 * awaits Utils.V and the _X method calls Utils.W directly. Both give the reader to the reader
 * overload, which maps one object per row and then disposes the reader. The mapping reads EntryID,
 * CriteriaName, the audit columns, IsDeleted and SysRowVersion by name, so the query has to supply
 * each of them.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.SupplierCriteria>> SupplierCriteria(string sql)
        {
            // Reading finishes inside the nested call, before this using disposes the reader.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return SupplierCriteria(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupplierCriteria> SupplierCriteria_X(string sql)
        {
			// Synchronous form with no await; returns null, an empty list or a filled list exactly
			// as the reader overload does.
			return SupplierCriteria(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reads each remaining row into one SupplierCriteria and disposes the reader it is given.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupplierCriteria> SupplierCriteria(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // Checked inside the using, which tolerates null; the result is null here and an
                // empty list when there are no rows.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.SupplierCriteria> s = new System.Collections.Generic.List<ErpWeb.Services.Models.SupplierCriteria>();

                while (rdr.Read())
                {
                    // Unlike several sibling mappers, no SysRef column is read here, so a query
                    // for this type does not need to return it. A missing name among those listed
                    // throws from the indexer.
                    ErpWeb.Services.Models.SupplierCriteria ba = new ErpWeb.Services.Models.SupplierCriteria()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        CriteriaName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[sysColNames.CriteriaName]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.CreatedBy]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.CreatedOn]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[sysColNames.UpdatedBy]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[sysColNames.UpdatedOn]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[sysColNames.IsDeleted]),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[sysColNames.SysRowVersion])
                    };

                    s.Add(ba);
                }
                
                // The list count equals the number of rows read, so a query returning five
                // criteria yields five entries.
                return s;
            }
        }

    }
}
