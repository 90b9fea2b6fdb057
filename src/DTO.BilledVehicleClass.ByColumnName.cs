using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicleClass
        public static async Task<List<BilledVehicleClass>> BilledVehicleClass(string sql)
        {
            // The reader declared here is disposed here and again inside the reader overload.
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BilledVehicleClass(rdr);
        }

        /// <summary>
        /// This is the blocking counterpart of the async overload, and it uses W.
        /// </summary>
        public static List<BilledVehicleClass> BilledVehicleClass_X(string sql)
        {
            return BilledVehicleClass(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// This method owns and disposes the reader. A null reader gives null, and no rows give an
        /// empty list. Like the attachment type, this type does not read SysRef.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicleClass.cs
        public static List<BilledVehicleClass> BilledVehicleClass(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<BilledVehicleClass>();
                while (rdr.Read())
                {
                    // VehicleClassRate is read through the nullable decimal helper, so a missing
                    // rate is not silently replaced by a required value.
                    var d = new BilledVehicleClass()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BilledVehicleClassName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["BilledVehicleClassName"], ""),
                        VehicleClassRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["VehicleClassRate"], 0),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(d);
                }
                return s;
            }
        }
        #endif
    }
}
