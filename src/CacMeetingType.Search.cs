/*
 * Builds a T-SQL EXEC command string for a search stored procedure, passing the current user and
 * session IDs plus only the filter properties that are set.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacMeetingType_Search
    {
        string _SysDataSP = "sfCacMeetingType";

        /// <summary>
        /// The getter is private, so only Search reads the name, and the Bind attribute keeps MVC
        /// model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public CacMeetingType_Search()
        {
        }

        #region Search
        public string Search()
        {
            // Each null filter adds nothing to the call, so if only EntryID_1 is set, only
            // @EntryID_1 follows @SessionID.
            return "EXEC [" + SysDataSP + "] " +
            " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

            (EntryID_1 == null ? "" :
           ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" :
           ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            

            (BodMeetingTypeName_1 == null ? "" :
           ",@BodMeetingTypeName_1=" + Utils.valNull(BodMeetingTypeName_1, false));
        }
        #endregion
        public string BodMeetingTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
