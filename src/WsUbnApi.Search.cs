using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUbnApi_Search  {

        #region Constructors

        public WsUbnApi_Search() { }

        #endregion

        #region Methods


        private string _sysDataSP = "ErpWsUbn_SP";

        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Gets a string for url to search the table directly using optional parameters in WsUbnApi_Search object.
        /// </summary>
        #if REPEAT // built in WsUbnApi_Search.cs
        public string Search() {
            return  @"Select * From " + SysDataSP + @".fnTable('GetAll', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.GetSessionValue(Sessions.SessionID, "0") + (!EntryID_1.HasValue ? "" : "&EntryID-1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "&EntryID-2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (FunctionName_1 == null ? "" : "&FunctionName-1=" + MyCode.Utils.valNull(FunctionName_1, false)) + (HttpEndPoint_1 == null ? "" : "&HttpEndPoint-1=" + MyCode.Utils.valNull(HttpEndPoint_1, false)) + (HttpMethod_1 == null ? "" : "&HttpMethod-1=" + MyCode.Utils.valNull(HttpMethod_1, false)) + (XmlRoot_1 == null ? "" : "&XmlRoot-1=" + MyCode.Utils.valNull(XmlRoot_1, false)) + (XmlRootHdr_1 == null ? "" : "&XmlRootHdr-1=" + MyCode.Utils.valNull(XmlRootHdr_1, false)) + (XmlRootIn_1 == null ? "" : "&XmlRootIn-1=" + MyCode.Utils.valNull(XmlRootIn_1, false)) + (XmlRootOut_1 == null ? "" : "&XmlRootOut-1=" + MyCode.Utils.valNull(XmlRootOut_1, false)) + (Notes_1 == null ? "" : "&Notes-1=" + MyCode.Utils.valNull(Notes_1, false)) + (HttpResponseEndPoint_1 == null ? "" : "&HttpResponseEndPoint-1=" + MyCode.Utils.valNull(HttpResponseEndPoint_1, false));
        }
        #endif

        #endregion

        #region Fields 




        /// <summary> Property EntryID system Name vcEntryID Description EntryID</summary>

        [Display(Name = "EntryID", Description = "EntryID")]
        [JsonProperty(PropertyName = "EntryID_1", NullValueHandling = NullValueHandling.Ignore)]
        public int? EntryID_1 { get; set; }



        /// <summary> Property EntryID system Name vcEntryID Description EntryID</summary>

        #if REPEAT // built in WsUbnApi_Search.cs
        [Display(Name = "EntryID", Description = "EntryID")]
        [JsonProperty(PropertyName = "EntryID_2", NullValueHandling = NullValueHandling.Ignore)]
        public int? EntryID_2 { get; set; }
        #endif



        /// <summary> Property FunctionName system Name vcFunctionName Description FunctionName</summary>

        [StringLength(80, ErrorMessage = "80 chars max.")]
        [Column(TypeName = "nvarchar(80)")]
        [Display(Name = "FunctionName", Description = "FunctionName")]
        [JsonProperty(PropertyName = "FunctionName", NullValueHandling = NullValueHandling.Ignore)]
        public string FunctionName_1 { get; set; }



        /// <summary> Property HttpEndPoint system Name vcHttpEndPoint Description HttpEndPoint</summary>

        [StringLength(250, ErrorMessage = "250 chars max.")]
        [Column(TypeName = "nvarchar(250)")]
        [Display(Name = "HttpEndPoint", Description = "HttpEndPoint")]
        [JsonProperty(PropertyName = "HttpEndPoint", NullValueHandling = NullValueHandling.Ignore)]
        public string HttpEndPoint_1 { get; set; }



        /// <summary> Property HttpMethod system Name vcHttpMethod Description HttpMethod</summary>

        [StringLength(10, ErrorMessage = "10 chars max.")]
        [Column(TypeName = "nvarchar(10)")]
        [Display(Name = "HttpMethod", Description = "HttpMethod")]
        [JsonProperty(PropertyName = "HttpMethod", NullValueHandling = NullValueHandling.Ignore)]
        public string HttpMethod_1 { get; set; }



        /// <summary> Property XmlRoot system Name vcXmlRoot Description XmlRoot</summary>

        [Column("XmlRoot", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRoot", Description = "XmlRoot")]
        [JsonProperty(PropertyName = "XmlRoot", NullValueHandling = NullValueHandling.Ignore)]
        public string XmlRoot_1 { get; set; }



        /// <summary> Property XmlRootHdr system Name vcXmlRootHdr Description XmlRootHdr</summary>

        [Column("XmlRootHdr", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRootHdr", Description = "XmlRootHdr")]
        [JsonProperty(PropertyName = "XmlRootHdr", NullValueHandling = NullValueHandling.Ignore)]
        public string XmlRootHdr_1 { get; set; }



        /// <summary> Property XmlRootIn system Name vcXmlRootIn Description XmlRootIn</summary>

        [Column("XmlRootIn", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRootIn", Description = "XmlRootIn")]
        [JsonProperty(PropertyName = "XmlRootIn", NullValueHandling = NullValueHandling.Ignore)]
        public string XmlRootIn_1 { get; set; }



        /// <summary> Property XmlRootOut system Name vcXmlRootOut Description XmlRootOut</summary>

        [Column("XmlRootOut", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRootOut", Description = "XmlRootOut")]
        [JsonProperty(PropertyName = "XmlRootOut", NullValueHandling = NullValueHandling.Ignore)]
        public string XmlRootOut_1 { get; set; }



        /// <summary> Property Notes system Name vcNotes Description Notes</summary>

        [StringLength(500, ErrorMessage = "500 chars max.")]
        [Column(TypeName = "nvarchar(500)")]
        [Display(Name = "Notes", Description = "Notes")]
        [JsonProperty(PropertyName = "Notes", NullValueHandling = NullValueHandling.Ignore)]
        public string Notes_1 { get; set; }



        /// <summary> Property HttpResponseEndPoint system Name vcHttpResponseEndPoint Description HttpResponseEndPoint</summary>

        [StringLength(250, ErrorMessage = "250 chars max.")]
        [Column(TypeName = "nvarchar(250)")]
        [Display(Name = "HttpResponseEndPoint", Description = "HttpResponseEndPoint")]
        [JsonProperty(PropertyName = "HttpResponseEndPoint", NullValueHandling = NullValueHandling.Ignore)]
        public string HttpResponseEndPoint_1 { get; set; }


        #endregion

    }
}
