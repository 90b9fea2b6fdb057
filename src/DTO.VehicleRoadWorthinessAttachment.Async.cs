using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachmentAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleRoadWorthinessAttachment(reader);
        }

        /// <summary>
        /// Builds one record per row until Read returns false. An empty set gives an empty list.
        /// Every column named below must be selected.
        /// </summary>
        #if REPEAT // built in DTO.VehicleRoadWorthinessAttachment.cs
        public static List<VehicleRoadWorthinessAttachment> VehicleRoadWorthinessAttachment(SqlDataReader reader) {
            var list = new List<VehicleRoadWorthinessAttachment>();
            while (reader.Read()) {
                var item = new VehicleRoadWorthinessAttachment();
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessAttachmentID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessAttachmentID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessAttachmentTypeID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessAttachmentTypeID = reader.GetInt32(ordinal);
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
                        // column, and each row's whole blob is kept in memory.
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
