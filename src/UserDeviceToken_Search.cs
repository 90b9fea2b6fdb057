/*
 * Holds optional search filters for user device tokens and turns them into one text command that
 * runs a stored procedure. Search always passes the current session's user entry ID and session
 * ID, then adds a named parameter only for each filter that is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted form data cannot change which procedure runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class UserDeviceToken_Search
    {
        public int? EntryID_1 { get; set; }
        public int? UserDeviceFK_1 { get; set; }
        public int? MobileAppFK_1 { get; set; }
        public string TokenID_1 { get; set; }
        public DateTime? TokenDate_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? UserDeviceFK_2 { get; set; }
        public int? MobileAppFK_2 { get; set; }
        public string TokenID_2 { get; set; }
        public DateTime? TokenDate_2 { get; set; }

        /// <summary>
        /// Only this class can read the value; callers may set it to point Search at another
        /// procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.spUserDeviceToken_ALL";   // Table's *_ALL stored procedure

        public string Search()
        {
            // Null filters are left out instead of being sent as NULL. For example, with only
            // EntryID_1 = 5 set, the text ends with ", @EntryID_1=" plus whatever valNull returns
            // for "5".
            return @"EXEC " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (UserDeviceFK_1 != null ? ", @UserDeviceFK_1=" + Utils.valNull(UserDeviceFK_1.ToString(), true) : "") +
                    (UserDeviceFK_2 != null ? ", @UserDeviceFK_2=" + Utils.valNull(UserDeviceFK_2.ToString(), true) : "") +
                    (MobileAppFK_1 != null ? ", @MobileAppFK_1=" + Utils.valNull(MobileAppFK_1.ToString(), true) : "") +
                    (MobileAppFK_2 != null ? ", @MobileAppFK_2=" + Utils.valNull(MobileAppFK_2.ToString(), true) : "") +
                    (TokenID_1 != null ? ", @TokenID_1=" + Utils.valNull(TokenID_1, false) : "") +
                    (TokenDate_1 != null ? ", @TokenDate_1=" + Utils.valNull(TokenDate_1.ToDateString()) : "") +
                    (TokenDate_2 != null ? ", @TokenDate_2=" + Utils.valNull(TokenDate_2.ToDateString()) : "") + "";
        }
    }
}
