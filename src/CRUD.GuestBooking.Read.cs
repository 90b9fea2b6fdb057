using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Fetch one page of records based on the specified filters.
        /// </summary>
        /// <param name="filterWhere"></param>
        /// <param name="StartRow"></param>
        /// <param name="RowsPerPage"></param>
        /// <returns></returns>
        public static async Task<List<GuestBooking>> GuestBooking(string filterWhere, int StartRow, int RowsPerPage)
        {
            // get all db records where clause
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GuestBooking.ALL(filterWhere, StartRow, RowsPerPage));
            return DTO.GuestBooking(dr);
        }

        /// <summary>
        /// Fetch all records
        /// </summary>
        /// <returns></returns>
        public static async Task<List<GuestBooking>> GuestBooking()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.GuestBooking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GuestBooking(dr);
        }

        /// <summary>
        /// Fetch specific records using the EntryID
        /// </summary>
        /// <param name="EntryID">the column(s) that identifies the primary key</param>
        /// <returns></returns>
        public static async Task<List<GuestBooking>> GuestBooking(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM tblGuestBookings WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GuestBooking(dr);
        }

        /// <summary>
        /// Fetch records for the given booker, expected check-in date and room. Each value may be "null".
        /// </summary>
        /// <param name="BookedBy"></param>
        /// <param name="ExpectedCheckin"></param>
        /// <param name="HotelRoomFK"></param>
        /// <returns></returns>
        public static async Task<List<GuestBooking>> GuestBookingSearch(string BookedBy, string ExpectedCheckin, string HotelRoomFK)
        {
            int intValue;
            DateTime dateValue;
            if (BookedBy.ToLower() != "null" && !int.TryParse(BookedBy, out intValue))
                throw new Exception("Invalid BookedBy value");
            if (ExpectedCheckin.ToLower() != "null" && !DateTime.TryParse(ExpectedCheckin, out dateValue))
                throw new Exception("Invalid ExpectedCheckin value");
            if (HotelRoomFK.ToLower() != "null" && !int.TryParse(HotelRoomFK, out intValue))
                throw new Exception("Invalid HotelRoomFK value");

            SqlDataReader dr = await Utils.V("EXEC [dbo].[procGuestBookingSearch] @pintBookedBy=" + BookedBy + ", @pdteExpectedCheckin=" + Utils.SingleQuotesExceptNull(ExpectedCheckin) + ", @pintHotelRoomFK=" + HotelRoomFK);
            return DTO.GuestBooking(dr);
        }
    }
}
