using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// This overload shares its name with the reader overload below. A string argument selects
        /// this one, and a bare null argument is ambiguous between the two and does not compile.
        /// </summary>
        #if REPEAT // built in DTO.VehicleLicenseAttachment.cs
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleLicenseAttachment(reader);
        }
        #endif

        /// <summary>
        /// Builds one record per row until Read returns false. An empty set gives an empty list.
        /// GetOrdinal throws on any column the query leaves out.
        /// </summary>
        #if REPEAT // built in DTO.VehicleLicenseAttachment.cs
        public static List<VehicleLicenseAttachment> VehicleLicenseAttachment(SqlDataReader reader) {
            var list = new List<VehicleLicenseAttachment>();
            while (reader.Read()) {
                var item = new VehicleLicenseAttachment();
                {
                    int ordinal = reader.GetOrdinal("VehicleLicenseAttachmentID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleLicenseAttachmentID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleLicenseID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleLicenseID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VehicleLicenseAttachmentTypeID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleLicenseAttachmentTypeID = reader.GetInt32(ordinal);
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
                        // The cast succeeds only for a binary column. Each row's full blob is held
                        // in memory.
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
