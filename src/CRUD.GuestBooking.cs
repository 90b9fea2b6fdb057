using System;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// this method removes the passed GuestBooking object from the database
        /// </summary>
        /// <param name="item">is the object that will be used to determine which object in the database is to be deleted</param>
        /// <returns>the number of rows that were affected</returns>
        public static async Task<int> Delete(GuestBooking item)
        {
            // validate that current values fulfills all requirements before making a db call
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            // the WHERE clause that identifies which record is to be removed from the database
            var whereClause = "";
            var Value = "";
            GuestBooking recordLoad = await FetchRecord(item);

            Value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(Value)) Value = "null";
            whereClause = whereClause + " AND EntryID=" + Value;

            return await Utils.M("tblGuestBookings", whereClause.Substring(5).Replace("'", "''"));
        }
    }
}
