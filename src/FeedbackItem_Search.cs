/*
 * Builds the text of a stored-procedure call that searches feedback items, passing the session's
 * user and session IDs plus whichever filter values are set.
 */
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding stops request data from setting the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class FeedbackItem_Search
    {
        /// <summary>
        /// The private getter means only Search reads this value.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_SysData_353_FeedbackItem";

        public string Search()
        {
            // A null filter adds no parameter at all. For example, with only EntryID_1 set, the
            // text ends after ",@EntryID_1 = " and that value.
            return ""
                + @" exec " + (SysDataSP)
                + @"	 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                + @"	,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                + (EntryID_1 == null ? "" : @"	,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : @"	,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (FeedbackItemName_1 == null ? "" : @"	,@FeedbackItemName_1 = " + Utils.valNull(FeedbackItemName_1, false))
            ;
        }

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FeedbackItemName_1 { get; set; }
        public string FeedbackItemName_2 { get; set; }
    }
}
