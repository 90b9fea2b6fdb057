using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
#pragma warning disable 1591

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUbaApi_Search {
        #region Properties
        #if REPEAT // built in WsUbaApi_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public string FunctionName_1 { get; set; }
        public string HttpEndPoint_1 { get; set; }
        public string HttpMethod_1 { get; set; }
        public string XmlRoot_1 { get; set; }
        public string XmlRootHdr_1 { get; set; }
        public string XmlRootIn_1 { get; set; }
        public string XmlRootOut_1 { get; set; }
        public string Notes_1 { get; set; }
        public string HttpResponseEndPoint_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FunctionName_2 { get; set; }
        public string HttpEndPoint_2 { get; set; }
        public string HttpMethod_2 { get; set; }
        public string XmlRoot_2 { get; set; }
        public string XmlRootHdr_2 { get; set; }
        public string XmlRootIn_2 { get; set; }
        public string XmlRootOut_2 { get; set; }
        public string Notes_2 { get; set; }
        public string HttpResponseEndPoint_2 { get; set; }
        #endif
        #endregion

        #region Constructor
        #if REPEAT // built in WsUbaApi_Search.Criteria.cs
        public WsUbaApi_Search() { }
        #endif
        #endregion

        #region Properties - Stored Procedure

        private string sysDataSP = Utils.SysDataSP;

        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endregion

        #region Methods
        #if REPEAT // built in WsUbaApi_Search.Criteria.cs
        public string Search() {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (this.EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.FunctionName_1 == null ? "" : ", @FunctionName_1=" + Utils.valNull(this.FunctionName_1)) +
                (this.HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1=" + Utils.valNull(this.HttpEndPoint_1)) +
                (this.HttpMethod_1 == null ? "" : ", @HttpMethod_1=" + Utils.valNull(this.HttpMethod_1)) +
                (this.XmlRoot_1 == null ? "" : ", @XmlRoot_1=" + Utils.valNull(this.XmlRoot_1)) +
                (this.XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1=" + Utils.valNull(this.XmlRootHdr_1)) +
                (this.XmlRootIn_1 == null ? "" : ", @XmlRootIn_1=" + Utils.valNull(this.XmlRootIn_1)) +
                (this.XmlRootOut_1 == null ? "" : ", @XmlRootOut_1=" + Utils.valNull(this.XmlRootOut_1)) +
                (this.Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(this.Notes_1)) +
                (this.HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1=" + Utils.valNull(this.HttpResponseEndPoint_1));
        }
        #endif
        #endregion
    }
}
#pragma warning restore 1591
