using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Awaits the reader and then maps it with the reader overload, so the null and empty rules
        /// are the same as there.
        /// </summary>
        #if REPEAT // built in DTO.PostingAuthorisation-StaffLoanRequestGuarantor.cs
        public static async Task<List<GuestRatingItem>> GuestRatingItem(string sql)
        {
            return GuestRatingItem(await WebTools.GetReaderAsync(sql));
        }
        #endif

        /// <summary>
        /// Blocking counterpart of the async overload, for callers that cannot await.
        /// </summary>
        public static List<GuestRatingItem> GuestRatingItem_X(string sql)
        {
            return GuestRatingItem(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a GuestRatingItem in reader order. It returns null for a null reader,
        /// an empty list for no rows, and always disposes the reader.
        /// </summary>
        public static List<GuestRatingItem> GuestRatingItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GuestRatingItem> result = new List<GuestRatingItem>();
                while (rdr.Read())
                {
                    // A NULL name becomes "", so callers can tell a missing name only by checking
                    // for an empty string.
                    GuestRatingItem dto = new GuestRatingItem
                    {
                        EntryID = Utils.GetDBInt32(rdr[DB.entry_id], 0),
                        GuestRatingItemName = Utils.GetDBString(rdr[DB.guest_rating_item_name], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[DB.createdby]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[DB.createdon]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[DB.updatedby]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[DB.updatedon]),
                        IsDeleted = Utils.GetDBBool(rdr[DB.isdeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[DB.sysrowversion], 0)
                    };

                    result.Add(dto);
                }
                return result;
            }
        }
    }
}
