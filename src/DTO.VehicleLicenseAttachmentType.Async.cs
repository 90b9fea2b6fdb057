using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentTypeAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleLicenseAttachmentType(reader);
        }

        /// <summary>
        /// Builds one record per row. All three columns must be selected, because GetOrdinal throws
        /// on a missing one. An empty set gives an empty list.
        /// </summary>
        #if REPEAT // built in DTO.VehicleLicenseAttachmentType.cs
        public static List<VehicleLicenseAttachmentType> VehicleLicenseAttachmentType(SqlDataReader reader) {
            var list = new List<VehicleLicenseAttachmentType>();
            while (reader.Read()) {
                var item = new VehicleLicenseAttachmentType();
                {
                    int ordinal = reader.GetOrdinal("VehicleLicenseAttachmentTypeID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleLicenseAttachmentTypeID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleLicenseAttachmentType");
                    if (!reader.IsDBNull(ordinal)) {
                        // C# forbids a member named like its enclosing type, so the property
                        // carries a trailing underscore.
                        item.VehicleLicenseAttachmentType_ = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleLicenseAttachmentTypeVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleLicenseAttachmentTypeVerbose = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
