using ErpWeb.Services.MyCode;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUniversalAPI_Search
    {

        private string _SysDataSP = WsUniversalAPI.SysDataSP;
        #if REPEAT // built in WsUniversalAPI_Search.Criteria.cs
        public WsUniversalAPI_Search()
        {
        }
        #endif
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


        #if REPEAT // built in WsUniversalAPI_Search.Criteria.cs
        public string Search()
        {
            string query = "EXEC " + SysDataSP + " @UserID = " + GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                            (EntryID_1 == null ? "" : ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true)) +
                            (FunctionName_1 == null ? "" : ", @FunctionName_1 = N" + valNull(FunctionName_1)) +
                            (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = N" + valNull(HttpEndPoint_1)) +
                            (HttpMethod_1 == null ? "" : ", @HttpMethod_1 = N" + valNull(HttpMethod_1)) +
                            (XmlRoot_1 == null ? "" : ", @XmlRoot_1 = N" + valNull(XmlRoot_1)) +
                            (XmlRootUser_1 == null ? "" : ", @XmlRootUser_1 = N" + valNull(XmlRootUser_1)) +
                            (XmlRootTrans_1 == null ? "" : ", @XmlRootTrans_1 = N" + valNull(XmlRootTrans_1)) +
                            (Notes_1 == null ? "" : ", @Notes_1 = N" + valNull(Notes_1)) +
                            (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = N" + valNull(HttpResponseEndPoint_1));
            return query;
        }
        #endif
    }

}
