/*
 * Turns SQL query rows into VehicleRoadWorthinessFee objects. The async overload awaits V(sql) and
 * the _X overload uses W(sql). Each passes the reader to the reader overload, which maps the
 * columns of every row by name, collects the objects and disposes the reader.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== VehicleRoadWorthinessFee
        public static async Task<List<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFee(string sql)
        {
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return VehicleRoadWorthinessFee(rdr);
        }

        public static List<VehicleRoadWorthinessFee> VehicleRoadWorthinessFee_X(string sql)
        {
            return VehicleRoadWorthinessFee(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// The reader is owned and disposed by this method. A null reader returns null, and a
        /// result with no rows returns an empty list.
        /// </summary>
        public static List<VehicleRoadWorthinessFee> VehicleRoadWorthinessFee(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<VehicleRoadWorthinessFee>();
                // Reads rows from the first result set only, in query order.
                while (rdr.Read())
                {
                    // RoadWorthinessFee goes through GetDBDecimal with a 0 fallback rather than a
                    // Null helper. The same applies to VehicleClassFK and FeeFrequencyFK, which
                    // use GetDBInt32 with 0. StartDate and ExpiryDate both use the non-null date
                    // helper and are copied as read, with no check between them. If the query
                    // omits any listed column, the SqlDataReader indexer throws.
                    var d = new VehicleRoadWorthinessFee()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleClassFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["VehicleClassFK"], 0),
                        RoadWorthinessFee = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["RoadWorthinessFee"], 0),
                        CurrencyFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        FeeFrequencyFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["FeeFrequencyFK"], 0),
                        StartDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["StartDate"]),
                        ExpiryDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["ExpiryDate"]),
                        PostingChartFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["PostingChartFK"]),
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
