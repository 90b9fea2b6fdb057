using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentTypeAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleRoadWorthinessAttachmentType(reader);
        }

        /// <summary>
        /// Builds one record per row. All three columns must be selected, because GetOrdinal throws
        /// on a missing one. An empty set gives an empty list.
        /// </summary>
        #if REPEAT // built in DTO.VehicleRoadWorthinessAttachmentType.cs
        public static List<VehicleRoadWorthinessAttachmentType> VehicleRoadWorthinessAttachmentType(SqlDataReader reader) {
            var list = new List<VehicleRoadWorthinessAttachmentType>();
            while (reader.Read()) {
                var item = new VehicleRoadWorthinessAttachmentType();
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessAttachmentTypeID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessAttachmentTypeID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessAttachmentType");
                    if (!reader.IsDBNull(ordinal)) {
                        // C# forbids a member with its enclosing type's name, so the property
                        // carries a trailing underscore.
                        item.VehicleRoadWorthinessAttachmentType_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessAttachmentTypeVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessAttachmentTypeVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
