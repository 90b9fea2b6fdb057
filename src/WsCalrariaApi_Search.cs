using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsCalrariaApi_Search
    {
        /// <summary>
        /// Every search object starts out calling the search procedure; a caller can point a single
        /// instance at another one.
        /// </summary>
        private string _SysDataSP = "spSearch";
        /// <summary>
        /// The getter is private, so the procedure name is only read here while building the query.
        /// </summary>
        #if REPEAT // built in WsCalrariaApi_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public string Search()
        {
            // Login and session values always go first; each filter is added only when it is not
            // null, so unset fields put no condition on the search.
            return "?sysDataSp=" + SysDataSP
                + "&paramLoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1 != null ? "&paramEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 != null ? "&paramEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (FunctionName_1 != null ? "&FunctionName=" + Utils.valNull(FunctionName_1) : "")
                + (HttpEndPoint_1 != null ? "&HttpEndPoint=" + Utils.valNull(HttpEndPoint_1) : "")
                + (HttpMethod_1 != null ? "&HttpMethod=" + Utils.valNull(HttpMethod_1) : "")
                + (XmlRoot_1 != null ? "&XmlRoot=" + Utils.valNull(XmlRoot_1) : "")
                + (XmlRootHdr_1 != null ? "&XmlRootHdr=" + Utils.valNull(XmlRootHdr_1) : "")
                + (XmlRootIn_1 != null ? "&XmlRootIn=" + Utils.valNull(XmlRootIn_1) : "")
                + (XmlRootOut_1 != null ? "&XmlRootOut=" + Utils.valNull(XmlRootOut_1) : "")
                + (Notes_1 != null ? "&Notes=" + Utils.valNull(Notes_1) : "")
                + (HttpResponseEndPoint_1 != null ? "&HttpResponseEndPoint=" + Utils.valNull(HttpResponseEndPoint_1) : "");
        }
    }
}
