/*
 * Loads one row by EntryID with a parameterized query through Utils.V, maps the reader with
 * DTO.VehicleOvernightParkingFeeAAttachmentType and returns the first element. Modify and Delete
 * call it to read the stored state before they act.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Get VehicleOvernightParkingFeeAAttachmentType
        /// </summary>
        /// <param name="c"> VehicleOvernightParkingFeeAAttachmentType</param>
        /// <returns>VehicleOvernightParkingFeeAAttachmentType</returns>
        public static async Task<VehicleOvernightParkingFeeAAttachmentType> Get_VehicleOvernightParkingFeeAAttachmentType(VehicleOvernightParkingFeeAAttachmentType c)
        {
            try
            {
                SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[tbVehicleOvernightParkingFeeAAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", c.EntryID));
                // If no row matches, indexing the empty list throws ArgumentOutOfRangeException,
                // which is rethrown to the caller.
                return DTO.VehicleOvernightParkingFeeAAttachmentType(dr)[0];
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
