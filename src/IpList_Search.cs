using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Holds optional filter bounds for a visitor-address search. Only non-null properties are
    /// added to the query string, so null means "no filter on this field".
    /// </summary>
    public partial class IpList_Search
    {
        #if REPEAT // built in IpList.cs
        public Int32? EntryID_1 { get; set; }
        public String Email_1 { get; set; }
        public String ipAddress_1 { get; set; }
        public Nullable<DateTime> AccessDate_1 { get; set; }
        public Nullable<Int32> AccessCount_1 { get; set; }
        public Nullable<bool> IsBlocked_1 { get; set; }
        public Nullable<bool> IsPrivacyAccepted_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public String Email_2 { get; set; }
        public String ipAddress_2 { get; set; }
        public Nullable<DateTime> AccessDate_2 { get; set; }
        public Nullable<Int32> AccessCount_2 { get; set; }
        public Nullable<bool> IsBlocked_2 { get; set; }
        public Nullable<bool> IsPrivacyAccepted_2 { get; set; }
        #endif

        private String _SysDataSP = "";
        #if REPEAT // built in IpList.cs
        public String SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public IpList_Search() { }

        #region << Url Methods >>

        /// <summary>
        /// Returns a query string with command type 1 for the search procedure named in SysDataSP.
        /// The session user and session id are always included, read at call time, so this must run
        /// inside a request that has a session.
        /// </summary>
        public String Search()
        {
            // Only EntryID, AccessDate and AccessCount send both _1 and _2 values. Email,
            // ipAddress, IsBlocked and IsPrivacyAccepted send only their _1 value, so setting a _2
            // value for those has no effect.
            return "?pSQLCommandType=1"
                        + "&pDataSP=" + SysDataSP
                        + "&pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                        + "&pSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                        + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                        + (Email_1 == null ? "" : "&Email_1=" + System.Uri.EscapeDataString(Utils.valNull(Email_1, false)))
                        + (ipAddress_1 == null ? "" : "&ipAddress_1=" + System.Uri.EscapeDataString(Utils.valNull(ipAddress_1, false)))
                        + (AccessDate_1 == null ? "" : "&AccessDate_1=" + Utils.valNull(Utils.ToDateString(AccessDate_1)))
                        + (AccessDate_2 == null ? "" : "&AccessDate_2=" + Utils.valNull(Utils.ToDateString(AccessDate_2)))
                        + (AccessCount_1 == null ? "" : "&AccessCount_1=" + Utils.valNull(AccessCount_1.ToString(), true))
                        + (AccessCount_2 == null ? "" : "&AccessCount_2=" + Utils.valNull(AccessCount_2.ToString(), true))
                        + (IsBlocked_1 == null ? "" : "&IsBlocked_1=" + Utils.valNull(IsBlocked_1.ToString(), true))
                        + (IsPrivacyAccepted_1 == null ? "" : "&IsPrivacyAccepted_1=" + Utils.valNull(IsPrivacyAccepted_1.ToString(), true))
                ;
        }

        #endregion
    }
}
