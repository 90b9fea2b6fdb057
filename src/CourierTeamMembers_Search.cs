/*
 * Holds optional search criteria bound from a request and turns them into one command string that
 * runs the search action of a stored procedure. The procedure name is kept per instance; callers
 * may overwrite it but not read it back. Search adds the current session's user and session IDs,
 * then appends one named parameter for each criterion that has a value. Nothing runs here; the
 * caller executes the returned text.
 */
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot choose which procedure the command
    /// executes; only code can set it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class CourierTeamMembers_Search
    {
        
        public int? EntryID_1 { get; set; }
        
        public int? EntryID_2 { get; set; }
        
        public int? CourierTeamFK_1 { get; set; }
        
        public int? CourierTeamFK_2 { get; set; }
        
        public bool? IsCourierAcceptedOrder { get; set; }
        
        public bool? IsCourierTeamLeader { get; set; }
        
        public int? CourierCustomerFK_1 { get; set; }
        
        public int? CourierCustomerFK_2 { get; set; }
        
        public int? ChatUserFK_1 { get; set; }
        
        public int? ChatUserFK_2 { get; set; }
        
        public bool? SendEarlyNotice_1 { get; set; }
        
        public bool? SendLateNotice_1 { get; set; }

        /// <summary>
        /// Default procedure name; every instance starts with it, and the setter replaces it for
        /// that instance only.
        /// </summary>
        private string _SysDataSP = "CourierTeamMembers_SETA";

        public CourierTeamMembers_Search()
        {
        }

        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            // Null criteria add nothing: with only EntryID_1 = 5 set, the text ends after the
            // session ID with ", @EntryID_1=" plus valNull's rendering of "5". Missing session
            // values are written as the bare word null.
            return "shared EXEC " + SysDataSP + " @SysAction=N'SEARCH', @SysUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SysSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (CourierTeamFK_1 == null ? "" : ", @CourierTeamFK_1=" + Utils.valNull(CourierTeamFK_1.ToString(), true)) + (CourierTeamFK_2 == null ? "" : ", @CourierTeamFK_2=" + Utils.valNull(CourierTeamFK_2.ToString(), true)) + (CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1=" + Utils.valNull(CourierCustomerFK_1.ToString(), true)) + (CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2=" + Utils.valNull(CourierCustomerFK_2.ToString(), true)) + (ChatUserFK_1 == null ? "" : ", @ChatUserFK_1=" + Utils.valNull(ChatUserFK_1.ToString(), true)) + (ChatUserFK_2 == null ? "" : ", @ChatUserFK_2=" + Utils.valNull(ChatUserFK_2.ToString(), true)) + (SendEarlyNotice_1 == null ? "" : ", @SendEarlyNotice_1=" + Utils.valNull(SendEarlyNotice_1.ToString(), true)) + (SendLateNotice_1 == null ? "" : ", @SendLateNotice_1=" + Utils.valNull(SendLateNotice_1.ToString(), true));
        }
    }

}
