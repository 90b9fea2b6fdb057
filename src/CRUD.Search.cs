/*
 * Searches overnight parking fees by building a query string from VehicleOvernightParkingFee.ALL
 * with text and paging, appending a condition that IsFilterCondition must accept, running it
 * through Utils.V and mapping the reader with DTO.VehicleOvernightParkingFee.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleOvernightParkingFee>> Search_VehicleOvernightParkingFees(string text, string filter, int filterId, int pag, int rpag)
        {
            // The check runs before the query is built, so a rejected filter throws without
            // reaching Utils.V.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            try
            {
                // filterId uses the invariant culture, so its digits read the same under any
                // server locale.
                SqlDataReader dr = await Utils.V(Models.VehicleOvernightParkingFee.ALL(text, pag, rpag) + OTWB.B(1493668) + filter + OTWB.B(1493675) + filterId.ToString(CultureInfo.InvariantCulture));
                return DTO.VehicleOvernightParkingFee(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<VehicleOvernightParkingFee>> Search_VehicleOvernightParkingFees(string text, int pag, int rpag, string vType)
        {
            if (!IsFilterCondition(vType)) throw new Exception("Invalid filter");
            try
            {
                // Here vType is appended directly after the base query, with no separator or id.
                SqlDataReader dr = await Utils.V(Models.VehicleOvernightParkingFee.ALL(text, pag, rpag) + vType);
                return DTO.VehicleOvernightParkingFee(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
