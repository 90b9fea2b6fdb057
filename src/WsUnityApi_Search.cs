using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
	public partial class WsUnityApi_Search
	{
		public WsUnityApi_Search()
		{
		}

		
		#if REPEAT // built in WsUnityApi_Search.Criteria.cs
		string _SysDataSP = "dat.spWsUnityApi_AppCrud";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set {  _SysDataSP = value; }
		}
		#endif

		public string Search()
		{
			string rtn =  "EXEC " + SysDataSP + " @cmd='XSR',@userid=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@sessionid='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ (EntryID_1.HasValue ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
				+ (EntryID_2.HasValue ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
				+ (FunctionName_1 != null ? (",@FunctionName_1=" + Utils.valNull(FunctionName_1, false)) : "")
				+ (HttpEndPoint_1 != null ? (",@HttpEndPoint_1=" + Utils.valNull(HttpEndPoint_1, false)) : "")
				+ (HttpMethod_1 != null ? (",@HttpMethod_1=" + Utils.valNull(HttpMethod_1, false)) : "")
				+ (XmlRoot_1 != null ? (",@XmlRoot_1=" + Utils.valNull(XmlRoot_1, false)) : "")
				+ (XmlRootHdr_1 != null ? (",@XmlRootHdr_1=" + Utils.valNull(XmlRootHdr_1, false)) : "")
				+ (XmlRootIn_1 != null ? (",@XmlRootIn_1=" + Utils.valNull(XmlRootIn_1, false)) : "")
				+ (XmlRootOut_1 != null ? (",@XmlRootOut_1=" + Utils.valNull(XmlRootOut_1, false)) : "")
				+ (Notes_1 != null ? (",@Notes_1=" + Utils.valNull(Notes_1, false)) : "")
				+ (HttpResponseEndPoint_1 != null ? (",@HttpResponseEndPoint_1=" + Utils.valNull(HttpResponseEndPoint_1, false)) : "")
			;

            return rtn;
		}

		#region Search Properties
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint_2;


		#endregion


	}
}
