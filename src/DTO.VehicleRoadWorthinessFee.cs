using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeeAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleRoadWorthinessFee(reader);
        }

        /// <summary>
        /// Fee rows carry no ID. Records are told apart only by FeeCode, and duplicate codes come
        /// back as separate records.
        /// </summary>
        #if REPEAT // built in DTO.VehicleRoadWorthinessFee.ByColumnName.cs
        public static List<VehicleRoadWorthinessFee> VehicleRoadWorthinessFee(SqlDataReader reader) {
            var list = new List<VehicleRoadWorthinessFee>();
            while (reader.Read()) {
                var item = new VehicleRoadWorthinessFee();
                {
                    int ordinal = reader.GetOrdinal("FeeCode");
                    if (!reader.IsDBNull(ordinal)) {
                        item.FeeCode = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("FeeDescription");
                    if (!reader.IsDBNull(ordinal)) {
                        item.FeeDescription = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("FeePrice");
                    if (!reader.IsDBNull(ordinal)) {
                        // The three prices are read independently with GetDecimal. Each column
                        // must be decimal, numeric or money, and nothing here checks that the
                        // prices agree.
                        item.FeePrice = reader.GetDecimal(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("FeeTaxPrice");
                    if (!reader.IsDBNull(ordinal)) {
                        item.FeeTaxPrice = reader.GetDecimal(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("FeeCashPrice");
                    if (!reader.IsDBNull(ordinal)) {
                        item.FeeCashPrice = reader.GetDecimal(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
