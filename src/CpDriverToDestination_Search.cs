/*
 * Builds the text of an EXEC statement for a driver-to-destination search procedure from optional
 * filters bound to this model. Search reads the user and session IDs from session state, then adds
 * one named parameter for each filter that is not null. Unset filters are left out of the call
 * entirely.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot change which procedure name goes
    /// into the statement.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CpDriverToDestination_Search
    {
        public CpDriverToDestination_Search()
        {
        }
        /// <summary>
        /// The getter is private, so only Search reads the name, though code outside the class may
        /// still set it.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.[1Search_tbCpDriverToDestination]";

        public int? EntryID_1 { get; set; }
        public int? DestinationScheduleFK_1 { get; set; }
        public int? VehicleFK_1 { get; set; }
        public DateTime? ScheduledDate_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? DestinationScheduleFK_2 { get; set; }
        public int? VehicleFK_2 { get; set; }
        public DateTime? ScheduledDate_2 { get; set; }

        public string Search()
        {
            // Parameters are passed by name, so the order in which they are appended does not have
            // to match the procedure's parameter order.
            return
                " Exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (DestinationScheduleFK_1 == null ? "" : " , @DestinationScheduleFK_1=" + Utils.valNull(DestinationScheduleFK_1.ToString(), true)) +
                (DestinationScheduleFK_2 == null ? "" : " , @DestinationScheduleFK_2=" + Utils.valNull(DestinationScheduleFK_2.ToString(), true)) +
                (VehicleFK_1 == null ? "" : " , @VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true)) +
                (VehicleFK_2 == null ? "" : " , @VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true)) +
                (ScheduledDate_1 == null ? "" : " , @ScheduledDate_1=" + Utils.valNull(Utils.ToDateString(ScheduledDate_1))) +
                (ScheduledDate_2 == null ? "" : " , @ScheduledDate_2=" + Utils.valNull(Utils.ToDateString(ScheduledDate_2))) +
                ""
            ;
        }
    }
}
