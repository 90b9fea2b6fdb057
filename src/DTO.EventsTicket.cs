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
        public static async Task<List<EventsTicket>> EventsTicket(string sql)
        {
            // Awaits the reader, then maps it synchronously. No cancellation token is passed.
            var rdr = await Utils.V(sql);
            return EventsTicket(rdr);
        }
        #endif
        /// <summary>
        /// Blocking variant. It shares the mapping and disposal rules of the reader overload.
        /// </summary>
        public static List<EventsTicket> EventsTicket_X(string sql)
        {
            var rdr = Utils.W(sql);
            return EventsTicket(rdr);
        }
        /// <summary>
        /// Maps each row into an EventsTicket and disposes the reader afterwards. A null reader
        /// yields null, and zero rows yield an empty list.
        /// </summary>
        public static List<EventsTicket> EventsTicket(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<EventsTicket>();
                    // The result order follows the SQL. Add an ORDER BY in the query if callers
                    // depend on a sequence.
                    while (rdr.Read())
                    {
                        // AmountPaid and TransactionFee use the nullable decimal helper with a
                        // fallback argument, while TicketTypeFK is nullable with none. Keep these
                        // helper choices matched to the property types when editing. Columns are
                        // found by property name, so a renamed property needs a renamed column.
                        var IP = new EventsTicket {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.EventsTicket.EntryID)], 0),
                            DeviceID = Utils.GetDBString(rdr[nameof(Models.EventsTicket.DeviceID)], ""),
                            TagId = Utils.GetDBString(rdr[nameof(Models.EventsTicket.TagId)], ""),
                            EventsActivityFK = Utils.GetDBInt32(rdr[nameof(Models.EventsTicket.EventsActivityFK)], 0),
                            TicketTypeFK = Utils.GetDBInt32Null(rdr[nameof(Models.EventsTicket.TicketTypeFK)]),
                            AmountPaid = Utils.GetDBDecimalNull(rdr[nameof(Models.EventsTicket.AmountPaid)], 0),
                            TransactionFee = Utils.GetDBDecimalNull(rdr[nameof(Models.EventsTicket.TransactionFee)], 0),
                            TicketID = Utils.GetDBString(rdr[nameof(Models.EventsTicket.TicketID)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.EventsTicket.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsTicket.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.EventsTicket.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsTicket.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.EventsTicket.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.EventsTicket.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(Models.EventsTicket.SysRef)],""),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Null signals a missing reader, not an empty result.
            return null;
        }


       
    }
}
