namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    
    /// <summary>
    /// <para>WsRmtAccountEnquiryIn table/view class is used for data transaction.</para>
    /// </summary>
    #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
    [Table("tbWsRmtAccountEnquiryIn", Schema="dbo")]
    #endif
    public partial class WsRmtAccountEnquiryIn {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _WsRmtAccountEnquiryHdrFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _accountNo;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _bankCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _DatePosted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransactionId;
        
        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public WsRmtAccountEnquiryIn() {
        }
        #endif
        public string _ModelName {
            get {
                return "WsRmtAccountEnquiryIn";
            }
        }
        
        public string _TableName {
            get {
                return "tbWsRmtAccountEnquiryIn";
            }
        }
        
        public string _SelectSQL {
            get {
                return "SELECT *FROM (SELECT RowNum= ROW_NUMBER()OVER(ORDER BY tbl.EntryID), tbl.EntryID\n   " +
                    "         ,tbl.WsRmtAccountEnquiryHdrFK,tbl.accountNo,tbl.bankCode,tbl.DatePosted FROM tb" +
                    "WsRmtAccountEnquiryIn tbl) AS tbTransactionForm --WHERE ...";
            }
        }
        
        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public override string ToString() {
            return this.ToStringUrlParameters().Replace("https://", "https://").Replace("http://", "http://").Replace("\\", "");
        }
        #endif
        
        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public string ToStringJson(bool withParents=true) {
            return this.ToStringUrlParameters(withParents).Replace("https://", "https://").Replace("http://", "http://").Replace("\"", "\\\"").Replace("\n", @"\n").Replace("\r", @"\r");
        }
        #endif
        
        public string ToStringUrlParameters(bool withParents=false) {
            return "/" 
                        + ((this.EntryID < 1) ? "" : ("EntryID=" 
                        + (this.EntryID.ToString() + "&"))) 
                        + ((this.WsRmtAccountEnquiryHdrFK < 1) ? "" : (withParents ? ("WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdr=" + this.WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK.ToStringUrlParameters(withParents) 
                        + "/") : ("WsRmtAccountEnquiryHdrFK=" 
                        + (this.WsRmtAccountEnquiryHdrFK.ToString() + "&")))) 
                        + (string.IsNullOrEmpty(this.accountNo) ? "" : ("accountNo=" 
                        + (this.accountNo + "&"))) 
                        + (string.IsNullOrEmpty(this.bankCode) ? "" : ("bankCode=" 
                        + (this.bankCode + "&"))) 
                        + ((this.DatePosted == null) ? "" : ("DatePosted=" 
                        + (this.DatePosted.ToString() + "&"))) 
                        + ((this.CreatedBy == null) ? "" : ("CreatedBy=" 
                        + (this.CreatedBy.ToString() + "&"))) 
                        + ((this.CreatedOn == null) ? "" : ("CreatedOn=" 
                        + (this.CreatedOn.ToString() + "&"))) 
                        + ((this.UpdatedBy == null) ? "" : ("UpdatedBy=" 
                        + (this.UpdatedBy.ToString() + "&"))) 
                        + ((this.UpdatedOn == null) ? "" : ("UpdatedOn=" 
                        + (this.UpdatedOn.ToString() + "&"))) 
                        + "IsDeleted=" 
                        + this.IsDeleted.ToString() 
                        + "&SysRowVersion=" 
                        + this.SysRowVersion.ToString() 
                        + "&" 
                        + (string.IsNullOrEmpty(this.SysRef) ? "" : ("SysRef=" 
                        + (this.SysRef + "&"))) 
                        + (string.IsNullOrEmpty(this.TransactionId) ? "" : ("TransactionId=" 
                        + (this.TransactionId + "&"))) 
                        + "-";
        }
        
        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("/", "").Replace("-", "").Replace("&", "");
        }
        [ForeignKey("WsRmtAccountEnquiryHdrFK")]
        [InverseProperty("WsRmtAccountEnquiryInWsRmtAccountEnquiryHdrFKs")]
        public virtual WsRmtAccountEnquiryHdr WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK {
            get {
                if (WsRmtAccountEnquiryHdrFK < 1) return null;
                if (_WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK == null)
                    _WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK = Models.DTO.WsRmtAccountEnquiryHdr_X("SELECT * FROM tbWsRmtAccountEnquiryHdr WHERE EntryID = " + WsRmtAccountEnquiryHdrFK.ToString()).FirstOrDefault();
                return _WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK;
            }
        }
        private WsRmtAccountEnquiryHdr _WsRmtAccountEnquiryHdrWsRmtAccountEnquiryHdrFK;
        #endif
        
        #region View Model Properties
        
        public static string SysDataSP {
            set {
                SysDataSP_ = value;
            }
            private get {
                return SysDataSP_;
            }
        }
        private static string SysDataSP_ = " ";
        
        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public static string ALL(string search="", int pageNo=1, int pageSize=25) {
            return "Exec " + SysDataSP + "'Model.WsRmtAccountEnquiryIn/Move/-1/-1/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "/" + ErpWeb.Services.MyCode.Utils.valNull(search) + "/" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "/" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public static string RowFirst(int id, string search="") {
            return "Exec " + SysDataSP + "'Model.WsRmtAccountEnquiryIn/Move/-1/-1/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "/" + ErpWeb.Services.MyCode.Utils.valNull(search) + "/First? null:0/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public static string RowLast(int id, string search="") {
            return "Exec " + SysDataSP + "'Model.WsRmtAccountEnquiryIn/Move/-1/-1/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "/" + ErpWeb.Services.MyCode.Utils.valNull(search) + "/Last? null:0/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public static string RowPrevious(int id, string search="") {
            return "Exec " + SysDataSP + "'Model.WsRmtAccountEnquiryIn/Move/-1/-1/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "/" + ErpWeb.Services.MyCode.Utils.valNull(search) + "/Previous?0:0/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtAccountEnquiryIn.Mapped.cs
        public static string RowNext(int id, string search="") {
            return "Exec " + SysDataSP + "'Model.WsRmtAccountEnquiryIn/Move/-1/-1/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "/" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "/" + ErpWeb.Services.MyCode.Utils.valNull(search) + "/Next?0:0/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
