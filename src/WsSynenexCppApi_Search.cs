using System.Data.Sql;
using System.Web.Mvc;
using System.Web;
using Microsoft.CSharp.RuntimeBinder;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsSynenexCppApi_Search
	{
        #if REPEAT // built in WsSynenexCppApi_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FunctionName_1 { get; set; }
        public string HttpEndPoint_1 { get; set; }
        public string HttpMethod_1 { get; set; }
        public string XmlRoot_1 { get; set; }
        public string XmlRootUser_1 { get; set; }
        public string XmlRootTrans_1 { get; set; }
        public string Notes_1 { get; set; }
        public string HttpResponseEndPoint_1 { get; set; }
        public string FunctionName_2 { get; set; }
        public string HttpEndPoint_2 { get; set; }
        public string HttpMethod_2 { get; set; }
        public string XmlRoot_2 { get; set; }
        public string XmlRootUser_2 { get; set; }
        public string XmlRootTrans_2 { get; set; }
        public string Notes_2 { get; set; }
        public string HttpResponseEndPoint_2 { get; set; }
        #endif


        private string _System = "dbo";
		#if REPEAT // built in WsSynenexCppApi_Search.Criteria.cs
		public string SysDataSP { private get { return _System; } set { _System = value; } }
		#endif

		public string Search()
		{
			return "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_Search"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))

                + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (FunctionName_1 == null ? "" : ",@FunctionName_1=" + ErpWeb.Services.MyCode.Utils.valNull(FunctionName_1, false))
                + (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpEndPoint_1, false))
                + (HttpMethod_1 == null ? "" : ",@HttpMethod_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpMethod_1, false))
                + (XmlRoot_1 == null ? "" : ",@XmlRoot_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRoot_1, false))
                + (XmlRootUser_1 == null ? "" : ",@XmlRootUser_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootUser_1, false))
                + (XmlRootTrans_1 == null ? "" : ",@XmlRootTrans_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootTrans_1, false))
                + (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                + (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpResponseEndPoint_1, false))
                ;
		}
	}
}
