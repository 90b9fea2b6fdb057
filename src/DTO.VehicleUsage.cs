using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleUsage>> VehicleUsageAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleUsage(reader);
        }

        /// <summary>
        /// Builds one record per row. All three columns must be selected. An empty set gives an
        /// empty list.
        /// </summary>
        #if REPEAT // built in DTO.VehicleUsage.ByColumnName.cs
        public static List<VehicleUsage> VehicleUsage(SqlDataReader reader) {
            var list = new List<VehicleUsage>();
            while (reader.Read()) {
                var item = new VehicleUsage();
                {
                    int ordinal = reader.GetOrdinal("VehicleUsageID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleUsageID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleUsage");
                    if (!reader.IsDBNull(ordinal)) {
                        // The property cannot share its enclosing type's name in C#, hence the
                        // trailing underscore.
                        item.VehicleUsage_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleUsageVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleUsageVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
