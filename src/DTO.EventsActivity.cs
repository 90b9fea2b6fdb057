/*
 * Turns the rows of a query result into a list of EventsActivity objects, one per row, and
 * disposes the reader when done.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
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
        public static List<EventsActivity> EventsActivity(SqlDataReader rdr)
        {
            // A using statement accepts a null resource without throwing, so the null check inside
            // still runs and the reader is disposed on every exit, including exceptions.
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<EventsActivity>();
                    // Each Read moves to the next row; a result with zero rows leaves the list
                    // empty.
                    while (rdr.Read())
                    {
                        // Column names come from the property names through nameof, so the query
                        // must select all ten with matching names or the indexer throws.
                        var IP = new EventsActivity {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.EventsActivity.EntryID)], 0),
                            EventsFK = Utils.GetDBInt32(rdr[nameof(Models.EventsActivity.EventsFK)], 0),
                            EventDate = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsActivity.EventDate)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.EventsActivity.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsActivity.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.EventsActivity.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.EventsActivity.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.EventsActivity.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.EventsActivity.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(Models.EventsActivity.SysRef)],""),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Reached only for a null reader, so callers can tell a missing reader from zero rows.
            return null;
        }


       
    }
}
