using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	// tbWsBraberexApi
	public partial class WsBraberexApi_Search
	{
		#if REPEAT // built in WsBraberexApi_Search.Criteria.cs
		public WsBraberexApi_Search()
		{
		}
		#endif

		#if REPEAT // built in WsBraberexApi_Search.Criteria.cs
		string _SysDataSP = "Ws.spApis";
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		#if REPEAT // built in WsBraberexApi_Search.Criteria.cs
		public int? EntryID_1 {get; set;}
		public int? EntryID_2 {get; set;}
		public string FunctionName_1 {get;set;}
		public string HttpEndPoint_1 {get;set;}
		public string HttpMethod_1 {get;set;}
		public string XmlRoot_1 {get;set;}
		public string XmlRootHdr_1 {get;set;}
		public string XmlRootIn_1 {get;set;}
		public string XmlRootOut_1 {get;set;}
		public string Notes_1 {get;set;}
		public string HttpResponseEndPoint_1 {get;set;}
		public string FunctionName_2 {get;set;}
		public string HttpEndPoint_2 {get;set;}
		public string HttpMethod_2 {get;set;}
		public string XmlRoot_2 {get;set;}
		public string XmlRootHdr_2 {get;set;}
		public string XmlRootIn_2 {get;set;}
		public string XmlRootOut_2 {get;set;}
		public string Notes_2 {get;set;}
		public string HttpResponseEndPoint_2 {get;set;}
		#endif
		
		#if REPEAT // built in WsBraberexApi_Search.Criteria.cs
		public string Search()
		{
			return "[" + SysDataSP +"]" + " 'All'" + ",@UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + (EntryID_1 == null ? "" : ",@EntryID= " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@EntryID1= " + Utils.valNull(EntryID_2.ToString(), true)) + (FunctionName_1 == null ? "" : ",@FunctionName = " + Utils.valNull(FunctionName_1, false)) + (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint = " + Utils.valNull(HttpEndPoint_1, false)) + (HttpMethod_1 == null ? "" : ",@HttpMethod = " + Utils.valNull(HttpMethod_1, false)) + (XmlRoot_1 == null ? "" : ",@XmlRoot = " + Utils.valNull(XmlRoot_1, false)) + (XmlRootHdr_1 == null ? "" : ",@XmlRootHdr = " + Utils.valNull(XmlRootHdr_1, false)) + (XmlRootIn_1 == null ? "" : ",@XmlRootIn = " + Utils.valNull(XmlRootIn_1, false)) + (XmlRootOut_1 == null ? "" : ",@XmlRootOut = " + Utils.valNull(XmlRootOut_1, false)) + (Notes_1 == null ? "" : ",@Notes = " + Utils.valNull(Notes_1, false)) + (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint = " + Utils.valNull(HttpResponseEndPoint_1, false));
		}
		#endif
	}
	
}
