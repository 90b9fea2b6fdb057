/*
 * Maps SQL rows into BilledVehicleClass records in the same way as the attachment-type mapper. The
 * async method awaits ErpWeb.Services.MyCode.Utils.V, then the reader overload reads every row and
 * copies the ID, the class value and its verbose text, skipping NULL columns.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        public static async Task<List<BilledVehicleClass>> BilledVehicleClassAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicleClass(reader);
        }

        public static List<BilledVehicleClass> BilledVehicleClass(SqlDataReader reader) {
            var list = new List<BilledVehicleClass>();
            while (reader.Read()) {
                var item = new BilledVehicleClass();
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleClassID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleClassID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleClass");
                    if (!reader.IsDBNull(ordinal)) {
                        // The trailing underscore keeps the property distinct from the
                        // BilledVehicleClass type name, which C# does not allow for a member of
                        // that type.
                        item.BilledVehicleClass_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleClassVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleClassVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
