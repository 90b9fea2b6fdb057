using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<BilledVehicleItem>> BilledVehicleItemAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicleItem(reader);
        }

        /// <summary>
        /// Builds one line-item record per row until Read returns false. An empty set gives an
        /// empty list. All eight columns must be selected.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicleItem.ByColumnName.cs
        public static List<BilledVehicleItem> BilledVehicleItem(SqlDataReader reader) {
            var list = new List<BilledVehicleItem>();
            using (reader)
            while (reader.Read()) {
                var item = new BilledVehicleItem();
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleItemID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemCode");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleItemCode = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemDescription");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleItemDescription = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemPrice");
                    if (!reader.IsDBNull(ordinal)) {
                        // GetDecimal accepts decimal, numeric and money columns. A float or real
                        // column throws InvalidCastException.
                        item.BilledVehicleItemPrice = reader.GetDecimal(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemTaxRate");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleItemTaxRate = reader.GetDecimal(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemTaxPrice");
                    if (!reader.IsDBNull(ordinal)) {
                        // The tax price comes straight from the row. It is not derived here from
                        // the price and rate, and nothing checks that the three values agree.
                        item.BilledVehicleItemTaxPrice = reader.GetDecimal(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleItemIsPlus");
                    if (!reader.IsDBNull(ordinal)) {
                        // GetBoolean needs a bit column.
                        item.BilledVehicleItemIsPlus = reader.GetBoolean(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
