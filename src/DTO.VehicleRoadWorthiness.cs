using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<VehicleRoadWorthiness>> VehicleRoadWorthinessAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return VehicleRoadWorthiness(reader);
        }

        /// <summary>
        /// Builds one full record per row from ten columns, all of which the query must select. An
        /// empty set gives an empty list. A type mismatch on any row throws, and the rows mapped so
        /// far are lost.
        /// </summary>
        #if REPEAT // built in DTO.VehicleRoadWorthiness.ByColumnName.cs
        public static List<VehicleRoadWorthiness> VehicleRoadWorthiness(SqlDataReader reader) {
            var list = new List<VehicleRoadWorthiness>();
            while (reader.Read()) {
                var item = new VehicleRoadWorthiness();
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("RegistrationNumber");
                    if (!reader.IsDBNull(ordinal)) {
                        item.RegistrationNumber = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("VIN");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VIN = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("EngineNumber");
                    if (!reader.IsDBNull(ordinal)) {
                        item.EngineNumber = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("DiscCode");
                    if (!reader.IsDBNull(ordinal)) {
                        item.DiscCode = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("NaTISLicenseCode");
                    if (!reader.IsDBNull(ordinal)) {
                        item.NaTISLicenseCode = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("NaTISVehicleCode");
                    if (!reader.IsDBNull(ordinal)) {
                        item.NaTISVehicleCode = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("TARE");
                    if (!reader.IsDBNull(ordinal)) {
                        // GetInt32 needs a SQL int column, and GCM below has the same requirement.
                        item.TARE = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("GVM");
                    if (!reader.IsDBNull(ordinal)) {
                        // GVM is read with GetString, so its column must be a character type.
                        item.GVM = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("GCM");
                    if (!reader.IsDBNull(ordinal)) {
                        item.GCM = reader.GetInt32(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
        #endif

        /// <summary>
        /// Reads only the ID and registration number, so a query that selects just those two
        /// columns is enough. Any other columns are ignored, and the remaining properties keep
        /// their initial values. These records are therefore not full road-worthiness rows. There
        /// is no async wrapper, so the caller supplies and owns the reader.
        /// </summary>
        public static List<VehicleRoadWorthiness> VehicleRoadWorthinessListForDropdown(SqlDataReader reader) {
            var list = new List<VehicleRoadWorthiness>();
            while (reader.Read()) {
                var item = new VehicleRoadWorthiness();
                {
                    int ordinal = reader.GetOrdinal("VehicleRoadWorthinessID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.VehicleRoadWorthinessID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("RegistrationNumber");
                    if (!reader.IsDBNull(ordinal)) {
                        item.RegistrationNumber = reader.GetString(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
