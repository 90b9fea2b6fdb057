/*
 * Maps a caller-supplied SQL query's rows into SupplierRating objects, one per row. The async path
 * awaits Utils.V and the _X path takes Utils.W's reader without awaiting. Both pass that reader to
 * the reader overload, which fills the list and disposes the reader. Columns are read by
 * sysColNames name, so the query must return each one mapped below in any order.
 */
namespace ErpWeb.Services.Models
{
	public static partial class DTO
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ErpWeb.Services.Models.SupplierRating>> SupplierRating(string sql)
        {
            // All rows are consumed by the nested call before this block disposes the reader.
            using (System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
            {
                return SupplierRating(rdr);
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities", Justification = "Design")]
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupplierRating> SupplierRating_X(string sql)
        {
			// Blocking counterpart; it passes whatever Utils.W returns straight to the reader
			// overload.
			return SupplierRating(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Builds one SupplierRating per row in reader order and owns disposal of the passed
        /// reader.
        /// </summary>
        public static System.Collections.Generic.List<ErpWeb.Services.Models.SupplierRating> SupplierRating(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null in gives null out; a reader with no rows gives an empty list.
                if (rdr is null) return null;

                System.Collections.Generic.List<ErpWeb.Services.Models.SupplierRating> s = new System.Collections.Generic.List<ErpWeb.Services.Models.SupplierRating>();

                while (rdr.Read())
                {
                    // InvoiceFK, RatedBy, CriteriaFK and Score go through the plain integer
                    // helper, as does EntryID, while only the audit columns use the Null-suffixed
                    // helpers. Score is copied with no range check, so any integer the column
                    // holds reaches the object.
                    ErpWeb.Services.Models.SupplierRating ba = new ErpWeb.Services.Models.SupplierRating()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.EntryID]),
                        InvoiceFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.InvoiceFK]),
                        RatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.RatedBy]),
                        CriteriaFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.CriteriaFK]),
                        Score = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[sysColNames.Score]),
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
                
                // For a query returning three scored criteria on one invoice, the list ends with
                // three ratings in row order.
                return s;
            }
        }

    }
}
