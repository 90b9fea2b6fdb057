/*
 * Builds the text of a stored-procedure call that filters EventsActivity rows by optional bounds,
 * tagging the call with the current session's user and session IDs.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /* Model SEARCH for EventsActivity
     * ---------------------------
     */
    public partial class EventsActivity_Search
    {
        // Constructor
        public EventsActivity_Search()
        {

        }

        private string _ModelName = "EventsActivity";

        // Returns call with search parameters
        public string Search()
        {
            // A bound is appended only when set, so unset bounds leave their parameters off the
            // call; integer bounds are passed as strings to Utils.valNull, and dates first go
            // through Utils.ToDateString.
            return "sp" + SysDataSP + " "
             + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
             + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
             + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
             + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
             + (EventsFK_1 == null ? "" : ",@EventsFK_1=" + Utils.valNull(EventsFK_1.ToString(), true))
             + (EventsFK_2 == null ? "" : ",@EventsFK_2=" + Utils.valNull(EventsFK_2.ToString(), true))
             + (EventDate_1 == null ? "" : ",@EventDate_1=" + Utils.valNull(Utils.ToDateString(EventDate_1)))
             + (EventDate_2 == null ? "" : ",@EventDate_2=" + Utils.valNull(Utils.ToDateString(EventDate_2)))
             + "";
        }
    }
}
