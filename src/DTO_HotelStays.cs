using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps HotelStays rows. The reader is disposed even on exceptions, and a null reader
        /// yields null.
        /// </summary>
        public static List<HotelStays> HotelStays(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                List<HotelStays> vOut = new List<HotelStays>();
                while (rdr.Read())
                {
                    HotelStays temp = new HotelStays();
                    temp.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // Hotel, Guest and Identification hold plain int values, with NULL read as 0.
                    temp.Hotel = Utils.GetDBInt32(rdr["Hotel"], 0);
                    temp.Guest = Utils.GetDBInt32(rdr["Guest"], 0);
                    // Check-in uses the non-nullable date reader, while Checkout stays null for an
                    // open stay.
                    temp.Checkin = Utils.GetDBDateTime(rdr["Checkin"]);
                    temp.Checkout = Utils.GetDBDateTimeNull(rdr["Checkout"]);
                    temp.Identification = Utils.GetDBInt32(rdr["Identification"], 0);
                    temp.Notes = Utils.GetDBString(rdr["Notes"], "");
                    temp.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    temp.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    temp.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    temp.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    temp.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    temp.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    temp.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    vOut.Add(temp);
                }
                return vOut;
            }
        }

        #region Async & X functions
        /// <summary>
        /// Async overload fed by Utils.X. It returns null if that supplies no reader.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public static async System.Threading.Tasks.Task<List<HotelStays>> HotelStays(string sql)
        {
            return HotelStays(await Utils.X(sql));
        }
        #endif
        /// <summary>
        /// Synchronous overload fed by Utils.W.
        /// </summary>
        public static List<HotelStays> HotelStays_X(string sql)
        {
            return HotelStays(Utils.W(sql));
        }
        #endregion
    }
}
