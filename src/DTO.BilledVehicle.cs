/*
 * Turns the rows of a SQL result into BilledVehicle records. The async entry point awaits
 * ErpWeb.Services.MyCode.Utils.V with the query text and passes the reader it yields to the
 * synchronous overload. That overload walks the rows once and fills one record per row. The query
 * must return every column named below, and each column's SQL type must match the getter used to
 * read it.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Nothing is mapped until the awaited reader arrives; the whole result set is then read
        /// synchronously before the list is returned.
        /// </summary>
        public static async Task<List<BilledVehicle>> BilledVehicleAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicle(reader);
        }

        /// <summary>
        /// Reads forward until Read returns false, so an empty result gives an empty list and
        /// leaves the reader exhausted. Columns are found by name on every row, so their order in
        /// the query does not matter, but GetOrdinal throws when a name is missing.
        /// </summary>
        public static List<BilledVehicle> BilledVehicle(SqlDataReader reader) {
            var list = new List<BilledVehicle>();
            while (reader.Read()) {
                var item = new BilledVehicle();
                {
                    int ordinal = reader.GetOrdinal("BilledVehicleID");
                    // A NULL column is skipped and the property keeps whatever the constructor
                    // gave it. For example, a row whose BilledCustomerID is NULL still yields a
                    // record with its other fields filled.
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerID = reader.GetInt32(ordinal);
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
                        // GetInt32 does not convert, so TARE, GCM and the other integer reads need
                        // an int column; a bigint or decimal column throws InvalidCastException.
                        item.TARE = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("GVM");
                    if (!reader.IsDBNull(ordinal)) {
                        // GVM, unlike TARE and GCM, is read with GetString, so its column must be
                        // a character type.
                        item.GVM = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("GCM");
                    if (!reader.IsDBNull(ordinal)) {
                        item.GCM = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("RevisionNumber");
                    if (!reader.IsDBNull(ordinal)) {
                        item.RevisionNumber = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("IsCurrentRevision");
                    if (!reader.IsDBNull(ordinal)) {
                        // GetBoolean expects a bit column.
                        item.IsCurrentRevision = reader.GetBoolean(ordinal);
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
