using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Xml.Serialization; 
using System.Web; 
using System.Linq.Expressions; 
using Newtonsoft.Json; 

using ErpWeb.Services.Models; 


namespace ErpWeb.Services.Models
{
	// tbWsNibssppApi
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsNibssppApi_Search
	{

		#region ErpWeb_Model_Stored_Procedure

		private string _SysDataSP = "dbo.spWsNibssppApi";

		public string SysDataSP
		{
		  set
		  {
			  _SysDataSP = value;
		  }
		  private get
		  {
			  return _SysDataSP;
		  }
		}

		#if REPEAT // built in WsNibssppApi_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP +
			  " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
			  ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
			  (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			  (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			  (FunctionName_1 == null ? "" : ", @FunctionName_1=" + ErpWeb.Services.MyCode.Utils.valNull(FunctionName_1, false)) +
			  (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpEndPoint_1, false)) +
			  (HttpMethod_1 == null ? "" : ", @HttpMethod_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpMethod_1, false)) +
			  (XmlRoot_1 == null ? "" : ", @XmlRoot_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRoot_1, false)) +
			  (XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootHdr_1, false)) +
			  (XmlRootIn_1 == null ? "" : ", @XmlRootIn_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootIn_1, false)) +
			  (XmlRootOut_1 == null ? "" : ", @XmlRootOut_1=" + ErpWeb.Services.MyCode.Utils.valNull(XmlRootOut_1, false)) +
			  (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
			  (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1=" + ErpWeb.Services.MyCode.Utils.valNull(HttpResponseEndPoint_1, false)); 
		}
		#endif

		#endregion

	}

}
