/*
 * Builds the text of a SQL EXEC call for a stored procedure from optional chat-entry filters, with
 * the current user and session ids taken from session state. Each filter is appended as a named
 * parameter only when it is set, so unset filters are left out of the call.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TodoChat_Search
   {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TodoFK_1 { get; set; }
        public int? TodoFK_2 { get; set; }
        public string Message_1 { get; set; }
        public string Message_2 { get; set; }
        public int? SentBy_1 { get; set; }
        public int? SentBy_2 { get; set; }
        public DateTime? DateSent_1 { get; set; }
        public DateTime? DateSent_2 { get; set; }
        /// <summary>
        /// Forms the middle of the procedure name; with the default the command starts "EXEC
        /// dbo.sptbAGE ".
        /// </summary>
        private string sysDataSP = "tb";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search() {
    return "EXEC dbo.sp" + SysDataSP + "AGE "
    + "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + ","
    + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
    + (!EntryID_1.HasValue ? "" : ",@intEntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
    + (!EntryID_2.HasValue ? "" : (",@intEntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
    + (!TodoFK_1.HasValue ? "" : ",@intTodoFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TodoFK_1.ToString(), true))
    + (!TodoFK_2.HasValue ? "" : ",@intTodoFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TodoFK_2.ToString(), true))
    + (Message_1 == null ? "" : ",@strMessage_1=" + ErpWeb.Services.MyCode.Utils.valNull(Message_1, false))
    + (!SentBy_1.HasValue ? "" : ",@intSentBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(SentBy_1.ToString(), true))
    + (!SentBy_2.HasValue ? "" : ",@intSentBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(SentBy_2.ToString(), true))
    + (!DateSent_1.HasValue ? "" : ",@datDateSent_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSent_1)))
    + (!DateSent_2.HasValue ? "" : ",@datDateSent_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSent_2)));
}
}
}
