using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemScheduleAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicleItemSchedule(reader);
        }

        /// <summary>
        /// Each row links an item ID to a schedule ID. Duplicate pairs in the result come back as
        /// separate records and are not merged. All three columns must be selected.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicleItemSchedule-Mru.cs
        public static List<BilledVehicleItemSchedule> BilledVehicleItemSchedule(SqlDataReader reader) {
            var list = new List<BilledVehicleItemSchedule>();
            while (reader.Read()) {
                var item = new BilledVehicleItemSchedule();
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemScheduleID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleItemScheduleID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleItemID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleScheduleID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleScheduleID = reader.GetInt32(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
