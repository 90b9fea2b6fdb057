using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsStanbicApi_Search
    {
        #if REPEAT // built in WsStanbicApi_Search.cs
        private int? _EntryID_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _FunctionName_1;
        #endif
        [Display(Name = "FunctionName")]
        [MaxLength(250)]
        public string FunctionName_1
        {
            get { return _FunctionName_1; }
            set { _FunctionName_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _HttpEndPoint_1;
        #endif
        [Display(Name = "HttpEndPoint")]
        [MaxLength(250)]
        public string HttpEndPoint_1
        {
            get { return _HttpEndPoint_1; }
            set { _HttpEndPoint_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _HttpMethod_1;
        #endif
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1
        {
            get { return _HttpMethod_1; }
            set { _HttpMethod_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _XmlRoot_1;
        #endif
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1
        {
            get { return _XmlRoot_1; }
            set { _XmlRoot_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _XmlRootHdr_1;
        #endif
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_1
        {
            get { return _XmlRootHdr_1; }
            set { _XmlRootHdr_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _XmlRootIn_1;
        #endif
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_1
        {
            get { return _XmlRootIn_1; }
            set { _XmlRootIn_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _XmlRootOut_1;
        #endif
        [Display(Name = "XmlRootOut")]
        [MaxLength(50)]
        public string XmlRootOut_1
        {
            get { return _XmlRootOut_1; }
            set { _XmlRootOut_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _Notes_1;
        #endif
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        #if REPEAT // built in WsStanbicApi_Search.cs
        private string _HttpResponseEndPoint_1;
        #endif
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_1
        {
            get { return _HttpResponseEndPoint_1; }
            set { _HttpResponseEndPoint_1 = value; }
        }



        #if REPEAT // built in WsStanbicApi_Search.cs
        private int? _EntryID_2;
        #endif
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private string _FunctionName_2;
        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2
        {
            get { return _FunctionName_2; }
            set { _FunctionName_2 = value; }
        }

        private string _HttpEndPoint_2;
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2
        {
            get { return _HttpEndPoint_2; }
            set { _HttpEndPoint_2 = value; }
        }

        private string _HttpMethod_2;
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2
        {
            get { return _HttpMethod_2; }
            set { _HttpMethod_2 = value; }
        }

        private string _XmlRoot_2;
        [Display(Name = "XmlRoot")]
        [MaxLength(50)]
        public string XmlRoot_2
        {
            get { return _XmlRoot_2; }
            set { _XmlRoot_2 = value; }
        }

        private string _XmlRootHdr_2;
        [Display(Name = "XmlRootHdr")]
        [MaxLength(50)]
        public string XmlRootHdr_2
        {
            get { return _XmlRootHdr_2; }
            set { _XmlRootHdr_2 = value; }
        }

        private string _XmlRootIn_2;
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_2
        {
            get { return _XmlRootIn_2; }
            set { _XmlRootIn_2 = value; }
        }

        private string _XmlRootOut_2;
        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_2
        {
            get { return _XmlRootOut_2; }
            set { _XmlRootOut_2 = value; }
        }

        private string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        private string _HttpResponseEndPoint_2;
        [Display(Name = "HttpResponseEndPoint")]
        [MaxLength(250)]
        public string HttpResponseEndPoint_2
        {
            get { return _HttpResponseEndPoint_2; }
            set { _HttpResponseEndPoint_2 = value; }
        }

    // Constructor

        public WsStanbicApi_Search()
        {
        }



        private string _SysDataSP = "sp_Wsstanbicapi_Search ";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


       



        public string Search()
        {
            return SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (FunctionName_1 == null ? "" : ",@FunctionName_1=" + Utils.valNull(FunctionName_1, false))
                + (HttpEndPoint_1 == null ? "" : ",@HttpEndPoint_1=" + Utils.valNull(HttpEndPoint_1, false))
                + (HttpMethod_1 == null ? "" : ",@HttpMethod_1=" + Utils.valNull(HttpMethod_1, false))
                + (XmlRoot_1 == null ? "" : ",@XmlRoot_1=" + Utils.valNull(XmlRoot_1, false))
                + (XmlRootHdr_1 == null ? "" : ",@XmlRootHdr_1=" + Utils.valNull(XmlRootHdr_1, false))
                + (XmlRootIn_1 == null ? "" : ",@XmlRootIn_1=" + Utils.valNull(XmlRootIn_1, false))
                + (XmlRootOut_1 == null ? "" : ",@XmlRootOut_1=" + Utils.valNull(XmlRootOut_1, false))
                + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
                + (HttpResponseEndPoint_1 == null ? "" : ",@HttpResponseEndPoint_1=" + Utils.valNull(HttpResponseEndPoint_1, false))
                ;
        }

    }
}
