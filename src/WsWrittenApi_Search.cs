using A;
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WsWrittenApi_Search
    {
        public WsWrittenApi_Search()
        {
        }

        string _SysDataSP = OTWB.B(1105267);
        #if REPEAT // built in WsWrittenApi_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { this._SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WsWrittenApi_Search.Criteria.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + (EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (FunctionName_1 == null ? "" : OTWB.B(993250) + ErpWeb.Services.MyCode.Utils.valNull(FunctionName_1, false))
                + (HttpEndPoint_1 == null ? "" : OTWB.B(993332) + ErpWeb.Services.MyCode.Utils.valNull(HttpEndPoint_1, false))
                + (HttpMethod_1 == null ? "" : OTWB.B(993373) + ErpWeb.Services.MyCode.Utils.valNull(HttpMethod_1, false))
                + (XmlRoot_1 == null ? "" : OTWB.B(1008262) + ErpWeb.Services.MyCode.Utils.valNull(XmlRoot_1, false))
                + (XmlRootUser_1 == null ? "" : OTWB.B(1016672) + ErpWeb.Services.MyCode.Utils.valNull(XmlRootUser_1, false))
                + (XmlRootTrans_1 == null ? "" : OTWB.B(1016711) + ErpWeb.Services.MyCode.Utils.valNull(XmlRootTrans_1, false))
                + (Notes_1 == null ? "" : OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                + (HttpResponseEndPoint_1 == null ? "" : OTWB.B(993410) + ErpWeb.Services.MyCode.Utils.valNull(HttpResponseEndPoint_1, false));
        }
        #endif
    }
}
