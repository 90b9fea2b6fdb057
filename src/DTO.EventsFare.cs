using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains methods for Creating data transfer objects.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// DTO
        /// </summary>
        #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
        public static async Task<List<EventsFare>> EventsFare(string sql)
        {
            // The async overload only obtains the reader. All mapping, disposal and null handling
            // happen in the reader overload below.
            var rdr = await Utils.V(sql);
            return EventsFare(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin of the async overload. The _X suffix keeps the name distinct, since an
        /// overload cannot differ only by return type.
        /// </summary>
        public static List<EventsFare> EventsFare_X(string sql)
        {
            var rdr = Utils.W(sql);
            return EventsFare(rdr);
        }
        /// <summary>
        /// Disposes the reader once mapping ends. It returns null for a null reader and an empty
        /// list for zero rows.
        /// </summary>
        public static List<EventsFare> EventsFare(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<EventsFare>();
                    // Every query feeding this method must select all thirteen columns named
                    // below, or the indexer throws on the first row.
                    while (rdr.Read())
                    {
                        // FareAmount and the foreign keys without a Null helper are non-nullable
                        // properties and receive the second argument as their fallback. CurrencyFK
                        // stays nullable.
                        var IP = new EventsFare {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.EventsFare.EntryID)], 0),
                            EventsFK = Utils.GetDBInt32(rdr[nameof(Models.EventsFare.EventsFK)], 0),
                            TicketTypeFK = Utils.GetDBInt32(rdr[nameof(Models.EventsFare.TicketTypeFK)], 0),
                            EventsLocation = Utils.GetDBInt32(rdr[nameof(Models.EventsFare.EventsLocation)], 0),
                            FareAmount = Utils.GetDBDecimal(rdr[nameof(Models.EventsFare.FareAmount)], 0),
                            CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(Models.EventsFare.CurrencyFK)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.EventsFare.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsFare.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.EventsFare.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsFare.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.EventsFare.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.EventsFare.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(Models.EventsFare.SysRef)],""),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Reached only when the reader is null.
            return null;
        }


       
    }
}
