using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Stored procedure: pmtGateWayApiSearch
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsPmtGateWayApi_Search
    {


        private string _SysDataSP = "[dbo].[pmtGateWayApiSearch]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public WsPmtGateWayApi_Search() { }

        #if REPEAT // built in WsPmtGateWayApi_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProviderNameFK_1 { get; set; }
        public int? ProviderNameFK_2 { get; set; }
        public string FunctionName_1 { get; set; }
        public string HttpEndPoint_1 { get; set; }
        public string HttpMethod_1 { get; set; }
        public string XmlRoot_1 { get; set; }
        public string XmlRootUser_1 { get; set; }
        public string XmlRootTrans_1 { get; set; }
        public string XmlRootHdr_1 { get; set; }
        public string XmlRootIn_1 { get; set; }
        public string XmlRootOut_1 { get; set; }
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in WsPmtGateWayApi_Search.Criteria.cs
        public string HttpResponseEndPoint_1 { get; set; }
        #endif
        public string Search()
        {

            return "EXEC " + SysDataSP +
            " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
            ",@pSessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-99") + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (!ProviderNameFK_1.HasValue ? "" : ",@ProviderNameFK_1 = " + Utils.valNull(ProviderNameFK_1.ToString(), true)) +
            (!ProviderNameFK_2.HasValue ? "" : ",@ProviderNameFK_2 = " + Utils.valNull(ProviderNameFK_2.ToString(), true)) +
            (FunctionName_1 == null ? "" : ",@FunctionName_1 = " + Utils.valNull(FunctionName_1)) +
            (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1)) +
            (HttpMethod_1 == null ? "" : ",@HttpMethod_1 = " + Utils.valNull(HttpMethod_1)) +
            (XmlRoot_1 == null ? "" : ",@XmlRoot_1 = " + Utils.valNull(XmlRoot_1)) +
            (XmlRootUser_1 == null ? "" : ",@XmlRootUser_1 = " + Utils.valNull(XmlRootUser_1)) +
            (XmlRootTrans_1 == null ? "" : ",@XmlRootTrans_1 = " + Utils.valNull(XmlRootTrans_1)) +
            (XmlRootHdr_1 == null ? "" : ",@XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1)) +
            (XmlRootIn_1 == null ? "" : ",@XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1)) +
            (XmlRootOut_1 == null ? "" : ",@XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1)) +
            (Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(Notes_1)) +
            (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1));

        }
    }



}
