/*
 * Maps the rows of a SQL query result to BilledVehicleCustomer objects. The string overloads get a
 * reader from V (awaited) or W and pass it to the reader overload, which builds one object per row
 * and then disposes the reader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicleCustomer
        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomer(string sql)
        {
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BilledVehicleCustomer(rdr);
        }

        public static List<BilledVehicleCustomer> BilledVehicleCustomer_X(string sql)
        {
            return BilledVehicleCustomer(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// The reader is disposed here even when the caller created it. A null reader returns null
        /// rather than an empty list, so callers must check for both.
        /// </summary>
        public static List<BilledVehicleCustomer> BilledVehicleCustomer(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<BilledVehicleCustomer>();
                // Only the first result set is read. Rows are added in the order the query returns
                // them.
                while (rdr.Read())
                {
                    // Each column is read by name, so the query must return a column named like
                    // every property set here. DateStarted uses the non-null date helper with no
                    // fallback, while DateStopped and the audit dates use the Null variant.
                    var d = new BilledVehicleCustomer()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledVehicleFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BilledVehicleFK"], 0),
                        CustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(d);
                }
                return s;
            }
        }
    }
}
