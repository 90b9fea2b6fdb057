using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleUsageCategory(reader);
        }

        /// <summary>
        /// Builds one record per row. All three columns must be selected, because GetOrdinal throws
        /// on a missing one. An empty set gives an empty list.
        /// </summary>
        #if REPEAT // built in DTO.VehicleUsageCategory.ByColumnName.cs
        public static List<VehicleUsageCategory> VehicleUsageCategory(SqlDataReader reader) {
            var list = new List<VehicleUsageCategory>();
            while (reader.Read()) {
                var item = new VehicleUsageCategory();
                {
                    int ordinal = reader.GetOrdinal("VehicleUsageCategoryID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleUsageCategoryID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleUsageCategory");
                    if (!reader.IsDBNull(ordinal)) {
                        // C# forbids a member named like its enclosing type, so the property
                        // carries a trailing underscore.
                        item.VehicleUsageCategory_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleUsageCategoryVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleUsageCategoryVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
