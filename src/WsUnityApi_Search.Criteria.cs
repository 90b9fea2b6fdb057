using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUnityApi_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID;
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        
        public Nullable<int> EntryID_1
        {
            get
            {
                return _EntryID;
            }
            set
            {
                _EntryID = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FunctionName;
        
        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_1
        {
            get
            {
                return _FunctionName;
            }
            set
            {
                _FunctionName = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpEndPoint;
        
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_1
        {
            get
            {
                return _HttpEndPoint;
            }
            set
            {
                _HttpEndPoint = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpMethod;
        
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_1
        {
            get
            {
                return _HttpMethod;
            }
            set
            {
                _HttpMethod = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRoot;
        
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_1
        {
            get
            {
                return _XmlRoot;
            }
            set
            {
                _XmlRoot = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootHdr;
        
        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_1
        {
            get
            {
                return _XmlRootHdr;
            }
            set
            {
                _XmlRootHdr = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootIn;
        
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_1
        {
            get
            {
                return _XmlRootIn;
            }
            set
            {
                _XmlRootIn = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootOut;
        
        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_1
        {
            get
            {
                return _XmlRootOut;
            }
            set
            {
                _XmlRootOut = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpResponseEndPoint;
        
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_1
        {
            get
            {
                return _HttpResponseEndPoint;
            }
            set
            {
                _HttpResponseEndPoint = value;
            }
        }

        
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint_2 { get; set; }

        private string _SysDataSP = "stp_WsUnityApi_Search";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in WsUnityApi_Search.cs
        public string Search()
        {
            return "[dbo].[" + SysDataSP.Replace("]", "]]") + "]"
            + " " + "@EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (this.EntryID_1.HasValue ? (" ,@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) : "")
            + (this.EntryID_2.HasValue ? (" ,@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) : "")
            + (this.FunctionName_1 != null ? (" ,@FunctionName_1=" + Utils.valNull(this.FunctionName_1, false)) : "")
            + (this.HttpEndPoint_1 != null ? (" ,@HttpEndPoint_1=" + Utils.valNull(this.HttpEndPoint_1, false)) : "")
            + (this.HttpMethod_1 != null ? (" ,@HttpMethod_1=" + Utils.valNull(this.HttpMethod_1, false)) : "")
            + (this.XmlRoot_1 != null ? (" ,@XmlRoot_1=" + Utils.valNull(this.XmlRoot_1, false)) : "")
            + (this.XmlRootHdr_1 != null ? (" ,@XmlRootHdr_1=" + Utils.valNull(this.XmlRootHdr_1, false)) : "")
            + (this.XmlRootIn_1 != null ? (" ,@XmlRootIn_1=" + Utils.valNull(this.XmlRootIn_1, false)) : "")
            + (this.XmlRootOut_1 != null ? (" ,@XmlRootOut_1=" + Utils.valNull(this.XmlRootOut_1, false)) : "")
            + (this.Notes_1 != null ? (" ,@Notes_1=" + Utils.valNull(this.Notes_1, false)) : "")
            + (this.HttpResponseEndPoint_1 != null ? (" ,@HttpResponseEndPoint_1=" + Utils.valNull(this.HttpResponseEndPoint_1, false)) : "");
        }
        #endif
    }

}
