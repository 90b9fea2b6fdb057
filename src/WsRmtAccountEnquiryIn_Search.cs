namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    
    /// <summary>
    /// <para>WsRmtAccountEnquiryIn_Search table/view class is used for data transaction.</para>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtAccountEnquiryIn_Search {
        /// <summary>
        /// Hides the backing fields from debugger windows. Each one starts null until it is
        /// assigned through its like-named member.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _WsRmtAccountEnquiryHdrFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _accountNo_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _bankCode_1;
        /// <summary>
        /// Dates are not appended through ToString. Search passes them to ToDateString first and
        /// then to the one-argument form of valNull, so the date text format is decided by
        /// ToDateString.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DatePosted_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransactionId_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _WsRmtAccountEnquiryHdrFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _accountNo_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _bankCode_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DatePosted_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransactionId_2;
        /// <summary>
        /// Starts as a single space, not an empty string. If SysDataSP is never set, the second
        /// segment of the Search string is " ".
        /// </summary>
        private string SysDataSP_ = " ";
        
        /// <summary>
        /// Does no setup, so a fresh object's Search output carries no filter segments.
        /// </summary>
        public WsRmtAccountEnquiryIn_Search() {
        }
        
        #region View Model Properties
        
        /// <summary>
        /// The private getter and the class-level Bind exclusion keep request data from setting
        /// SysDataSP. Code must assign it before calling Search.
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
            return "Model.WsRmtAccountEnquiryIn_Search/" 
                        + SysDataSP 
                        + "/-1/-1/" 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                        + "/" 
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") 
                        + ((this.EntryID_1.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))) 
                        + ((this.EntryID_2.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))) 
                        + ((this.WsRmtAccountEnquiryHdrFK_1.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtAccountEnquiryHdrFK_1.ToString(), true))) 
                        + ((this.WsRmtAccountEnquiryHdrFK_2.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtAccountEnquiryHdrFK_2.ToString(), true))) 
                        + ((this.accountNo_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.accountNo_1, false))) 
                        + ((this.bankCode_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.bankCode_1, false))) 
                        + ((this.DatePosted_1.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DatePosted_1)))) 
                        + ((this.DatePosted_2.HasValue == false) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DatePosted_2)))) 
                        + ((this.TransactionId_1 == null) ? "" : ("/*" + ErpWeb.Services.MyCode.Utils.valNull(this.TransactionId_1, false)));
        }
    }
}
