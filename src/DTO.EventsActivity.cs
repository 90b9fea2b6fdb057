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
            // The using block disposes the reader when the method returns or throws, so callers
            // must not reuse it afterwards. A null reader is allowed here, because using skips
            // disposal for null.
            using (rdr)
                if (rdr != null)
                {
                    // An empty result set gives an empty list, not null. Null is returned only
                    // when no reader was supplied.
                    var L = new List<EventsActivity>();
                    // Rows are added in the order the query returns them. The column lookups below
                    // throw if the query omits any named column.
                    while (rdr.Read())
                    {
                        // Each column is looked up by the property's own name through nameof.
                        // Renaming a property therefore changes the column that must appear in the
                        // SELECT.
                        var IP = new EventsActivity {
                            EntryID = Utils.GetDBInt32(rdr[nameof(IP.EntryID)], 0),
                            EventsFK = Utils.GetDBInt32(rdr[nameof(IP.EventsFK)], 0),
                            EventDate = Utils.GetDBDateTimeNull(rdr[nameof(IP.EventDate)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(IP.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(IP.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(IP.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(IP.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(IP.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(IP.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(IP.SysRef)],""),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Null here means "no reader", which callers can tell apart from "no rows".
            return null;
        }


       
    }
}
