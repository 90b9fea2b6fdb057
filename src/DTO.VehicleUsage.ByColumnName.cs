/*
 * Maps SQL query rows to VehicleUsage objects. The string overloads obtain a reader from V
 * (awaited) or W and forward it to the reader overload, which creates one object per row, in query
 * order, and disposes the reader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== VehicleUsage
        public static async Task<List<VehicleUsage>> VehicleUsage(string sql)
        {
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return VehicleUsage(rdr);
        }

        public static List<VehicleUsage> VehicleUsage_X(string sql)
        {
            return VehicleUsage(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Ownership of the reader passes to this method, and the reader is disposed when the
        /// method returns or throws. Null input returns null, not an empty list.
        /// </summary>
        public static List<VehicleUsage> VehicleUsage(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<VehicleUsage>();
                // Loops over the first result set. The list keeps the order in which rows arrive.
                while (rdr.Read())
                {
                    // Each column is found by name, so the SELECT must include all of them.
                    // DateUsageStarted uses the non-null date helper, while DateUsageStopped is
                    // nullable. VehicleFK and VehicleUsageCategoryFK get a fallback of 0.
                    var d = new VehicleUsage()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["VehicleFK"], 0),
                        VehicleUsageCategoryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["VehicleUsageCategoryFK"], 0),
                        DateUsageStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateUsageStarted"]),
                        DateUsageStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateUsageStopped"]),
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
