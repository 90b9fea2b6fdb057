/*
 * Maps guest rating rows into GuestRating objects through a single overload, which takes an
 * existing SqlDataReader from the caller.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {


        /// <summary>
        /// Disposes rdr on every exit, returns null when rdr is null and returns an empty list when
        /// no rows are read.
        /// </summary>
        public static List<GuestRating> GuestRating(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GuestRating> result = new List<GuestRating>();
                while (rdr.Read())
                {
                    // Rating, GuestStayFK and GuestRatingItemFK are given 0 as their fallback, so
                    // a NULL rating looks the same as a score of 0.
                    GuestRating dto = new GuestRating
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        GuestStayFK = Utils.GetDBInt32(rdr[DB.guest_stayfk], 0),
                        GuestRatingItemFK = Utils.GetDBInt32(rdr[DB.guest_rating_itemfk], 0),
                        Rating = Utils.GetDBInt32(rdr[DB.rating], 0),
                        Notes = Utils.GetDBString(rdr[DB.notes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0),
                        SysRef = Utils.GetDBString(rdr[DB.sysref], "")
                    };

                    result.Add(dto);
                }
                return result;
            }
        }
    }
}
