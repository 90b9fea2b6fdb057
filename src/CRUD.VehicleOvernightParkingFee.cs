using A;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        ///  Get List of VehicleOvernightParkingFee (first page, 25 rows)
        /// </summary>
        /// <returns></returns>
        public static async Task<List<VehicleOvernightParkingFee>> Get_VehicleOvernightParkingFees()
        {
            try
            {
                SqlDataReader dr = await Utils.V(Models.VehicleOvernightParkingFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.VehicleOvernightParkingFee(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Get VehicleOvernightParkingFee by ID
        /// </summary>
        /// <param name="id"> ID</param>
        /// <returns></returns>
        public static async Task<List<VehicleOvernightParkingFee>> Get_VehicleOvernightParkingFee(int id)
        {
            try
            {
                SqlDataReader dr = await Utils.V(OTWB.B(2924335) + id.ToString(CultureInfo.InvariantCulture));
                return DTO.VehicleOvernightParkingFee(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Get List of VehicleOvernightParkingFee filtered by three values
        /// </summary>
        /// <param name="first"> First value</param>
        /// <param name="second"> Second value</param>
        /// <param name="third"> Third value</param>
        /// <returns></returns>
        public static async Task<List<VehicleOvernightParkingFee>> Get_VehicleOvernightParkingFeesByValues(string first, string second, string third)
        {
            try
            {
                SqlDataReader dr = await Utils.V(OTWB.B(2924475) + first + OTWB.B(1540242) + second + OTWB.B(2549533) + third);
                return DTO.VehicleOvernightParkingFee(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Get List of VehicleOvernightParkingFee by type
        /// </summary>
        /// <param name="pag"> Page Index</param>
        /// <param name="rpag"> Page Size</param>
        /// <returns></returns>
        public static async Task<List<VehicleOvernightParkingFee>> Get_VehicleOvernightParkingFees(string typeId, int pag, int rpag)
        {
            try
            {
                SqlDataReader dr = await Utils.V(Models.VehicleOvernightParkingFee.ALL(typeId, pag, rpag));
                return DTO.VehicleOvernightParkingFee(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
