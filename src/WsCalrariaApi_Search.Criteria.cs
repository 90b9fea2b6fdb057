using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>A search model.</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsCalrariaApi_Search
    {
        
        /// <summary>Entry identifier.</summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } 
        
        /// <summary>Name of the function.</summary>
        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_1 { get; set; } 
        
        /// <summary>URI of the HTTP end point.</summary>
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; } 
        
        /// <summary>The HTTP method.</summary>
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1 { get; set; } 
        
        /// <summary>The XML Root.</summary>
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; } 
        
        /// <summary>The XML Root Hdr.</summary>
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1 { get; set; } 
        
        /// <summary>The XML Root in.</summary>
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_1 { get; set; } 
        
        /// <summary>The XML Root out.</summary>
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1 { get; set; } 
        
        /// <summary>The notes.</summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } 
        
        /// <summary>URI of the HTTP response end point.</summary>
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1 { get; set; } 
        
        /// <summary>Entry identifier.</summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; } 
        
        /// <summary>Name of the function.</summary>
        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2 { get; set; } 
        
        /// <summary>URI of the HTTP end point.</summary>
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2 { get; set; } 
        
        /// <summary>The HTTP method.</summary>
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2 { get; set; } 
        
        /// <summary>The XML Root.</summary>
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2 { get; set; } 
        
        /// <summary>The XML Root Hdr.</summary>
        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_2 { get; set; } 
        
        /// <summary>The XML Root in.</summary>
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_2 { get; set; } 
        
        /// <summary>The XML Root out.</summary>
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_2 { get; set; } 
        
        /// <summary>The notes.</summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; } 
        
        /// <summary>URI of the HTTP response end point.</summary>
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        private string __sysDataSP = "[WsCalrariaApi_Search]"; 
        
        /// <summary>
        /// Gets or sets the name of the system data sproc. 
        /// </summary>
        /// <value>
        /// The name of the system data sproc. 
        /// </value>
        public string SysDataSP { private get { return __sysDataSP; } set { __sysDataSP = value; } }

        /// <summary> Search. </summary> 
        /// <returns> A string. </returns> 
        #if REPEAT // built in WsCalrariaApi_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " +
                 " @UserIDWeb=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                               ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 == null ? "" : ",@EntryID_1=" +  Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@EntryID_2=" +  Utils.valNull(EntryID_2.ToString(), true)) +
                (FunctionName_1 == null ? "" : ",@FunctionName_1=" +  Utils.valNull(FunctionName_1, false)) +
                 (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint_1=" +  Utils.valNull(HttpEndPoint_1, false)) +
                 (HttpMethod_1 == null ? "" : ",@HttpMethod_1=" +  Utils.valNull(HttpMethod_1, false)) +
                 (XmlRoot_1 == null ? "" : ",@XmlRoot_1=" +  Utils.valNull(XmlRoot_1, false)) +
                 (XmlRootHdr_1 == null ? "" : ",@XmlRootHdr_1=" +  Utils.valNull(XmlRootHdr_1, false)) +
                 (XmlRootIn_1 == null ? "" : ",@XmlRootIn_1=" +  Utils.valNull(XmlRootIn_1, false)) +
                 (XmlRootOut_1 == null ? "" : ",@XmlRootOut_1=" +  Utils.valNull(XmlRootOut_1, false)) +
                 (Notes_1 == null ? "" : ",@Notes_1=" +  Utils.valNull(Notes_1, false)) +
                 (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint_1=" +  Utils.valNull(HttpResponseEndPoint_1, false));
        }
        #endif

    }
}
