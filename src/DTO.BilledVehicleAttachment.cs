using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<BilledVehicleAttachment>> BilledVehicleAttachmentAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicleAttachment(reader);
        }

        /// <summary>
        /// Builds one record per row until Read returns false. An empty set gives an empty list.
        /// Each row's attachment blob is copied into memory, so the list holds every file in the
        /// result at once.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicleAttachment.ByColumnName.cs
        public static List<BilledVehicleAttachment> BilledVehicleAttachment(SqlDataReader reader) {
            var list = new List<BilledVehicleAttachment>();
            while (reader.Read()) {
                var item = new BilledVehicleAttachment();
                {
                    // GetOrdinal throws when the query leaves this column out, and the same
                    // applies to every column below.
                    int ordinal = reader.GetOrdinal("BilledVehicleAttachmentID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleAttachmentID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleAttachmentTypeID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleAttachmentTypeID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("AttachmentFileName");
                    if (!reader.IsDBNull(ordinal)) {
                        item.AttachmentFileName = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("AttachmentPath");
                    if (!reader.IsDBNull(ordinal)) {
                        item.AttachmentPath = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("AttachmentData");
                    if (!reader.IsDBNull(ordinal)) {
                        // GetValue returns the value boxed. The cast succeeds only for a binary
                        // column and throws InvalidCastException for any other type.
                        item.AttachmentData = (byte[])reader.GetValue(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
