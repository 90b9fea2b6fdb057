using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    public partial class WsFidelityApi_Search
    {


        public WsFidelityApi_Search()
        {
        }

        #if REPEAT // built in WsFidelityApi_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spSysData";
        #endif

        #if REPEAT // built in WsFidelityApi_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
             + ((EntryID_1.HasValue) ? (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "")
             + ((EntryID_2.HasValue) ? (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "")
             + ((FunctionName_1 == null) ? "" : (", @FunctionName_1 = " + Utils.valNull(FunctionName_1, false)))
             + ((HttpEndPoint_1 == null) ? "" : (", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1, false)))
             + ((HttpMethod_1 == null) ? "" : (", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1, false)))
             + ((XmlRoot_1 == null) ? "" : (", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1, false)))
             + ((XmlRootHdr_1 == null) ? "" : (", @XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1, false)))
             + ((XmlRootIn_1 == null) ? "" : (", @XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1, false)))
             + ((XmlRootOut_1 == null) ? "" : (", @XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1, false)))
             + ((Notes_1 == null) ? "" : (", @Notes_1 = " + Utils.valNull(Notes_1, false)))
             + ((HttpResponseEndPoint_1 == null) ? "" : (", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1, false)))
             + "";
        }
        #endif





    }
}
