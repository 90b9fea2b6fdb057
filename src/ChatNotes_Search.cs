using ErpWeb.Services.MyCode;
 
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <exclude />
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ChatNotes_Search
    {
        
 
        /// <summary>
        /// Default command name placed at the front of the text built by Search. It can be replaced
        /// per instance through SysDataSP.
        /// </summary>
        private string sysDataSP = "sprdbApiSys";

        public string SysDataSP
        {
            // The getter is private, so callers can set the command name but cannot read it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in ChatNotes_Search.Criteria.cs
        public string Search()
        {
            // Session user and session id always go first. Each filter pair (_1, _2) is added only
            // when that value is non-null, so unset bounds leave no key at all. Dates go through
            // ToDateString before valNull.
            return SysDataSP+ @" v=7&w=-&x=-&id="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( Sessions.UserEntryID )+ @"&s="+ ErpWeb.Services.MyCode.Utils.GetSessionValue( Sessions.SessionID )+( EntryID_1 == null ? "" : @"&E1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) )+( EntryID_2 == null ? "" : @"&E2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) )+( ChatFK_1 == null ? "" : @"&C1="+ErpWeb.Services.MyCode.Utils.valNull(ChatFK_1.ToString(), true) )+( ChatFK_2 == null ? "" : @"&C2="+ErpWeb.Services.MyCode.Utils.valNull(ChatFK_2.ToString(), true) )+( DateNoted_1 == null ? "" : @"&D1="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateNoted_1)) )+( DateNoted_2 == null ? "" : @"&D2="+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateNoted_2)) )+( NotedBy_1 == null ? "" : @"&N1="+ErpWeb.Services.MyCode.Utils.valNull(NotedBy_1.ToString(), true) )+( NotedBy_2 == null ? "" : @"&N2="+ErpWeb.Services.MyCode.Utils.valNull(NotedBy_2.ToString(), true) );
        }
        #endif
    }
}
