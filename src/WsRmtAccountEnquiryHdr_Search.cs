namespace ErpWeb.Services.Models {
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    
    /// <summary>
    /// <para>WsRmtAccountEnquiryHdr_Search table/view class is used for data transaction.</para>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtAccountEnquiryHdr_Search {
        /// <summary>
        /// Every filter backing field carries this attribute, which hides it from debugger variable
        /// windows. Each field starts null, and Search reads it through the member of the same name
        /// without the leading underscore.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _WsRmtGatewayFunctionsFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _REQUEST_ID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MERCHANT_ID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _REQUEST_TS_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SenderName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SenderId_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SenderFK_1;
        /// <summary>
        /// The _2 fields repeat the _1 fields. Search appends both values for EntryID,
        /// WsRmtGatewayFunctionsFK and SenderFK, each as a separate segment following its _1
        /// partner.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _WsRmtGatewayFunctionsFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _REQUEST_ID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MERCHANT_ID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _REQUEST_TS_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SenderName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SenderId_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SenderFK_2;
        /// <summary>
        /// Starts as an empty string, so if SysDataSP is never set, nothing appears between
        /// "Model.WsRmtAccountEnquiryHdr_Search/" and "/-1/-1/".
        /// </summary>
        private string SysDataSP_ = "";
        
        /// <summary>
        /// Does no setup, so every filter is null and a fresh object's Search output ends right
        /// after the session ID segment.
        /// </summary>
        public WsRmtAccountEnquiryHdr_Search() {
        }
        
        #region View Model Properties
        
        /// <summary>
        /// The getter is private and the Bind attribute on the class excludes SysDataSP from MVC
        /// model binding. Request data therefore cannot set it, so server code has to assign it
        /// before calling Search.
        /// </summary>
        public string SysDataSP {
            private get {
                return this.SysDataSP_;
            }
            set {
                this.SysDataSP_ = value;
            }
        }
        #endregion
        #region Common Properties
        #endregion
        /// <summary>
        /// <para>Search conditions to transaction.</para>
        /// </summary>
        public string Search() {
            return "Model.WsRmtAccountEnquiryHdr_Search/" 
                        + SysDataSP 
                        + "/-1/-1/" 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                        + "/" 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") 
                        + ((this.EntryID_1.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) 
                        + ((this.EntryID_2.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) 
                        + ((this.WsRmtGatewayFunctionsFK_1.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtGatewayFunctionsFK_1.ToString(), true))) 
                        + ((this.WsRmtGatewayFunctionsFK_2.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtGatewayFunctionsFK_2.ToString(), true))) 
                        + ((this.REQUEST_ID_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.REQUEST_ID_1, false))) 
                        + ((this.MERCHANT_ID_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.MERCHANT_ID_1, false))) 
                        + ((this.REQUEST_TS_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.REQUEST_TS_1, false))) 
                        + ((this.REQUEST_HASH_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.REQUEST_HASH_1, false))) 
                        + ((this.SenderName_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderName_1, false))) 
                        + ((this.SenderId_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderId_1, false))) 
                        + ((this.SenderFK_1.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderFK_1.ToString(), true))) 
                        + ((this.SenderFK_2.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.SenderFK_2.ToString(), true)));
        }
    }
}
