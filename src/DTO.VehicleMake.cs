using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleMake>> VehicleMakeAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleMake(reader);
        }

        /// <summary>
        /// Builds one record per row. All three columns must be selected. An empty set gives an
        /// empty list.
        /// </summary>
        #if REPEAT // built in DTO.VehicleMake.ByColumnName.cs
        public static List<VehicleMake> VehicleMake(SqlDataReader reader) {
            var list = new List<VehicleMake>();
            while (reader.Read()) {
                var item = new VehicleMake();
                {
                    int ordinal = reader.GetOrdinal("VehicleMakeID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleMakeID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleMake");
                    if (!reader.IsDBNull(ordinal)) {
                        // The property cannot share its enclosing type's name in C#, hence the
                        // trailing underscore.
                        item.VehicleMake_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleMakeVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleMakeVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
