using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class WsUbnApi_Search
    {

        #region Properties

        /// <summary>
        /// EntryID
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        #endif

        /// <summary>
        /// FunctionName
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1 { get; set; }
        #endif

        /// <summary>
        /// HttpEndPoint
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1 { get; set; }
        #endif

        /// <summary>
        /// HttpMethod
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_1 { get; set; }
        #endif

        /// <summary>
        /// XmlRoot
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_1 { get; set; }
        #endif

        /// <summary>
        /// XmlRootHdr
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1 { get; set; }
        #endif

        /// <summary>
        /// XmlRootIn
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_1 { get; set; }
        #endif

        /// <summary>
        /// XmlRootOut
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1 { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        #endif

        /// <summary>
        /// HttpResponseEndPoint
        /// </summary>
        #if REPEAT // built in WsUbnApi.Search.cs
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1 { get; set; }
        #endif

        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        /// FunctionName
        /// </summary>
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_2 { get; set; }

        /// <summary>
        /// HttpEndPoint
        /// </summary>
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_2 { get; set; }

        /// <summary>
        /// HttpMethod
        /// </summary>
        [Display(Name = "HttpMethod")]
        [MaxLength(500)]
        public string HttpMethod_2 { get; set; }

        /// <summary>
        /// XmlRoot
        /// </summary>
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2 { get; set; }

        /// <summary>
        /// XmlRootHdr
        /// </summary>
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_2 { get; set; }

        /// <summary>
        /// XmlRootIn
        /// </summary>
        [Display(Name = "XmlRootIn")]
        [MaxLength(50)]
        public string XmlRootIn_2 { get; set; }

        /// <summary>
        /// XmlRootOut
        /// </summary>
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_2 { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// HttpResponseEndPoint
        /// </summary>
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2 { get; set; }

        string pSysDataSP = "sp_WsUbnApi_Search";
        #if REPEAT // built in WsUbnApi.Search.cs
        public string SysDataSP { private get { return pSysDataSP; } set { pSysDataSP = value; } }
        #endif

        #endregion Properties

        #region Methodes

        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
             + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (FunctionName_1 == null ? "" : ", @FunctionName_1 = " + Utils.valNull(FunctionName_1, false)) + (HttpEndPoint_1 == null ? "" : ", @HttpEndPoint_1 = " + Utils.valNull(HttpEndPoint_1, false))
             + (HttpMethod_1 == null ? "" : ", @HttpMethod_1 = " + Utils.valNull(HttpMethod_1, false)) + (XmlRoot_1 == null ? "" : ", @XmlRoot_1 = " + Utils.valNull(XmlRoot_1, false)) + (XmlRootHdr_1 == null ? "" : ", @XmlRootHdr_1 = " + Utils.valNull(XmlRootHdr_1, false)) + (XmlRootIn_1 == null ? "" : ", @XmlRootIn_1 = " + Utils.valNull(XmlRootIn_1, false))
             + (XmlRootOut_1 == null ? "" : ", @XmlRootOut_1 = " + Utils.valNull(XmlRootOut_1, false)) + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false)) + (HttpResponseEndPoint_1 == null ? "" : ", @HttpResponseEndPoint_1 = " + Utils.valNull(HttpResponseEndPoint_1, false));
        }

        #endregion Methodes
    }
}
