/*
 * Maps the rows of a SQL result into BilledVehicleAttachmentType lookup records, each holding an
 * ID, a short value and a verbose text. The async method awaits ErpWeb.Services.MyCode.Utils.V
 * with the query and hands the reader to the synchronous mapper, which reads it to the end.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        public static async Task<List<BilledVehicleAttachmentType>> BilledVehicleAttachmentTypeAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicleAttachmentType(reader);
        }

        public static List<BilledVehicleAttachmentType> BilledVehicleAttachmentType(SqlDataReader reader) {
            var list = new List<BilledVehicleAttachmentType>();
            while (reader.Read()) {
                var item = new BilledVehicleAttachmentType();
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleAttachmentTypeID");
                    // A NULL value leaves the field at its default, and a missing column makes
                    // GetOrdinal throw.
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleAttachmentTypeID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleAttachmentType");
                    if (!reader.IsDBNull(ordinal)) {
                        // The column named like the type goes into BilledVehicleAttachmentType_,
                        // because C# forbids a member with the same name as its enclosing class.
                        item.BilledVehicleAttachmentType_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleAttachmentTypeVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleAttachmentTypeVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
