using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Only the query is awaited. The rows are then read synchronously by the overload below.
        /// </summary>
        public static async Task<List<BilledVehicleCustomer>> BilledVehicleCustomerAsync(string query) {
            // Map
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);
            return BilledVehicleCustomer(reader);
        }

        /// <summary>
        /// Maps eleven columns per row, and the query must select every one of them. Everything
        /// except the ID is read with GetString, so those columns must be character types. A
        /// numeric phone column would throw InvalidCastException.
        /// </summary>
        #if REPEAT // built in DTO.BilledVehicleCustomer.ByColumnName.cs
        public static List<BilledVehicleCustomer> BilledVehicleCustomer(SqlDataReader reader) {
            var list = new List<BilledVehicleCustomer>();
            while (reader.Read()) {
                var item = new BilledVehicleCustomer();
                {
                    // On NULL a property keeps the value the new object starts with. The same
                    // holds for every column below.
                    int ordinal = reader.GetOrdinal("BilledVehicleCustomerID");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledVehicleCustomerID = reader.GetInt32(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomer");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomer = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerVerbose");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerVerbose = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerContactPerson");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerContactPerson = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerPhysicalAddress");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerPhysicalAddress = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerPostalAddress");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerPostalAddress = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerTelephone");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerTelephone = reader.GetString(ordinal);
                    }
                }
                {
                    // The lookup uses this exact spelling. GetOrdinal tolerates a difference in
                    // case but not in spelling.
                    int ordinal = reader.GetOrdinal("BilledCustomerFaximile");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerFaximile = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerCellphone1");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerCellphone1 = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerCellphone2");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerCellphone2 = reader.GetString(ordinal);
                    }
                }
                {
                    int ordinal = reader.GetOrdinal("BilledCustomerEmail");
                    if (!reader.IsDBNull(ordinal)) {
                        item.BilledCustomerEmail = reader.GetString(ordinal);
                    }
                }
                // An exception on any row leaves the loop, and the records mapped so far are lost
                // with it.
                list.Add(item);
            }
            return list;
        }
        #endif
    }
}
