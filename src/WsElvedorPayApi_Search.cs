namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    
    public partial class WsElvedorPayApi_Search
    {
		#if REPEAT // built in WsElvedorPayApi_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "srvCPS_Sys_GetData";
		#endif
		
		#if REPEAT // built in WsElvedorPayApi_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string FunctionName_1 { get; set; }
		public string FunctionName_2 { get; set; }
		public string HttpEndPoint_1 { get; set; }
		public string HttpEndPoint_2 { get; set; }
		public string HttpMethod_1 { get; set; }
		public string HttpMethod_2 { get; set; }
		public string XmlRoot_1 { get; set; }
		public string XmlRoot_2 { get; set; }
		public string XmlRootUser_1 { get; set; }
		public string XmlRootUser_2 { get; set; }
		public string XmlRootTrans_1 { get; set; }
		public string XmlRootTrans_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
		public string HttpResponseEndPoint_1 { get; set; }
		public string HttpResponseEndPoint_2 { get; set; }
		#endif

        #if REPEAT // built in WsElvedorPayApi_Search.Criteria.cs
        public string Search()
        {
            return "execute " + this.SysDataSP
				+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ", @Type = 'WsElvedorPayApi'"
				+ (this.EntryID_1==null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (this.EntryID_2==null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.FunctionName_1==null ? "" : ", @FunctionName_1 = " + Utils.valNull(this.FunctionName_1, false))
				+ (this.HttpEndPoint_1==null ? "" : ", @HttpEndPoint_1 = " + Utils.valNull(this.HttpEndPoint_1, false))
				+ (this.HttpMethod_1==null ? "" : ", @HttpMethod_1 = " + Utils.valNull(this.HttpMethod_1, false))
				+ (this.XmlRoot_1==null ? "" : ", @XmlRoot_1 = " + Utils.valNull(this.XmlRoot_1, false))
				+ (this.XmlRootUser_1==null ? "" : ", @XmlRootUser_1 = " + Utils.valNull(this.XmlRootUser_1, false))
				+ (this.XmlRootTrans_1==null ? "" : ", @XmlRootTrans_1 = " + Utils.valNull(this.XmlRootTrans_1, false))
				+ (this.Notes_1==null ? "" : ", @Notes_1 = " + Utils.valNull(this.Notes_1, false))
				+ (this.HttpResponseEndPoint_1==null ? "" : ", @HttpResponseEndPoint_1 = " + Utils.valNull(this.HttpResponseEndPoint_1, false));
        }
        #endif
		
    }
}
