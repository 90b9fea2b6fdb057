using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsUnityApi
    {
        #if REPEAT // built in WsUnityApi.Mapped.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID;
        
        [Display(Name = "EntryID")]
        
        public Nullable<int> EntryID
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
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _PracticeID;
        
        [Display(Name = "PracticeID")]
        
        public Nullable<int> PracticeID
        {
            get
            {
                return _PracticeID;
            }
            set
            {
                _PracticeID = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _AddedBy;
        
        [Display(Name = "AddedBy")]
        
        public Nullable<int> AddedBy
        {
            get
            {
                return _AddedBy;
            }
            set
            {
                _AddedBy = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _AddedOn;
        
        [Display(Name = "AddedOn")]
        
        public DateTime AddedOn
        {
            get
            {
                return _AddedOn;
            }
            set
            {
                _AddedOn = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _ChangedBy;
        
        [Display(Name = "ChangedBy")]
        
        public Nullable<int> ChangedBy
        {
            get
            {
                return _ChangedBy;
            }
            set
            {
                _ChangedBy = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ChangedOn;
        
        [Display(Name = "ChangedOn")]
        
        public DateTime ChangedOn
        {
            get
            {
                return _ChangedOn;
            }
            set
            {
                _ChangedOn = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> _Active;
        
        [Display(Name = "Active")]
        
        public Nullable<bool> Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
            }
        }

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FunctionName;
        #endif
        
        [MaxLength(250)]
        [Display(Name = "FunctionName")]
        public string FunctionName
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpEndPoint;
        #endif
        
        [MaxLength(250)]
        [Display(Name = "HttpEndPoint")]
        public string HttpEndPoint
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpMethod;
        #endif
        
        [MaxLength(500)]
        [Display(Name = "HttpMethod")]
        public string HttpMethod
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRoot;
        #endif
        
        [MaxLength(50)]
        [Display(Name = "XmlRoot")]
        public string XmlRoot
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootHdr;
        #endif
        
        [MaxLength(50)]
        [Display(Name = "XmlRootHdr")]
        public string XmlRootHdr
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootIn;
        #endif
        
        [MaxLength(50)]
        [Display(Name = "XmlRootIn")]
        public string XmlRootIn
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootOut;
        #endif
        
        [MaxLength(50)]
        [Display(Name = "XmlRootOut")]
        public string XmlRootOut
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        #endif
        
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes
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

        #if REPEAT // built in WsUnityApi.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpResponseEndPoint;
        #endif
        
        [MaxLength(250)]
        [Display(Name = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint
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
    }

}
