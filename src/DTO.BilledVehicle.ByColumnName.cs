using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicle
        public static async Task<List<BilledVehicle>> BilledVehicle(string sql)
        {
            // The reader declared here is disposed both by this using and inside the reader
            // overload.
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            // If P returns null, the caller receives null rather than an empty list.
            return BilledVehicle(rdr);
        }

        /// <summary>
        /// This is the blocking counterpart of the async overload, and it goes through W.
        /// </summary>
        public static List<BilledVehicle> BilledVehicle_X(string sql)
        {
            return BilledVehicle(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// This method owns the reader and disposes it on every path, including when it is null. A
        /// null reader gives null, and no rows give an empty list. Every listed column must be
        /// selected.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicle.cs
        public static List<BilledVehicle> BilledVehicle(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<BilledVehicle>();
                while (rdr.Read())
                {
                    // BilledVehicleClassFK and DateStopped stay null when unset. Notes falls back
                    // to an empty string, so a NULL in the database cannot be told apart from an
                    // empty note.
                    var d = new BilledVehicle()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["VehicleFK"], 0),
                        BilledVehicleClassFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["BilledVehicleClassFK"]),
                        BillGroupFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BillGroupFK"], 0),
                        DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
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
        #endif
    }
}
