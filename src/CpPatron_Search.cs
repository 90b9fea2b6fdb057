/*
 * Builds the text of an EXEC statement for a patron search procedure in the same way: session user
 * and session ID first, then one named parameter for each non-null filter.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CpPatron_Search
    {
        public CpPatron_Search()
        {
        }
        /// <summary>
        /// The Bind attribute above excludes this from binding, and its private getter means only
        /// this class reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.[1Search_tbCpPatron]";

        public int? EntryID_1 { get; set; }
        public int? ChatUserFK_1 { get; set; }
        public int? HomeAddress_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ChatUserFK_2 { get; set; }
        public int? HomeAddress_2 { get; set; }

        public string Search()
        {
            // For example, if only ChatUserFK_2 = 7 is set, the string ends with " ,
            // @ChatUserFK_2=" followed by Utils.valNull's result for "7", and every other filter
            // is omitted.
            return
                " Exec " + SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                " , @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ChatUserFK_1 == null ? "" : " , @ChatUserFK_1=" + Utils.valNull(ChatUserFK_1.ToString(), true)) +
                (ChatUserFK_2 == null ? "" : " , @ChatUserFK_2=" + Utils.valNull(ChatUserFK_2.ToString(), true)) +
                (HomeAddress_1 == null ? "" : " , @HomeAddress_1=" + Utils.valNull(HomeAddress_1.ToString(), true)) +
                (HomeAddress_2 == null ? "" : " , @HomeAddress_2=" + Utils.valNull(HomeAddress_2.ToString(), true)) +
                ""
            ;
        }
    }
}
