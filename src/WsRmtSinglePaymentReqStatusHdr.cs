/*
 * Maps one row of the dbo table named in its Table attribute onto private fields exposed through
 * plain properties, and turns that row into text in several forms. ToStringUrlParameters builds a
 * "?key=value&...)" string that ToString, ToStringJson and ToStringUrl then reshape by plain
 * string replacement. The two parent properties load their rows with a query on first read and
 * keep them in a private cache field. The child methods query their tables by EntryID each time
 * they are called. The static members build EXEC text for the stored procedure held in the shared
 * SysDataSP, using the current session's user and session values.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbWsRmtSinglePaymentReqStatusHdr", Schema="dbo")] 
    public partial class WsRmtSinglePaymentReqStatusHdr
    {
        /// <summary>
        /// Sets no fields, so the ints start at 0 and the key-based output, parent lookups and
        /// child filters all treat the row as unset until the properties are assigned.
        /// </summary>
        public WsRmtSinglePaymentReqStatusHdr() 
        {
        }

        /// <summary>
        /// Hidden from the debugger so that only the matching public properties show when the
        /// object is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsRmtGatewayFunctionsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MERCHANT_ID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_TS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _REQUEST_HASH;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SenderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Caches for the parent rows, filled on the first read of the matching property and
        /// returned as-is after that.
        /// </summary>
        private WsRmtGatewayFunctions _WsRmtSinglePaymentReqStatusHdr_WsRmtGatewayFunctionsFK;
        private CustomerBankAccount _WsRmtSinglePaymentReqStatusHdr_SenderFK;

        /// <summary>
        /// Expression-bodied and get-only, so these names always return the same constants. Setting
        /// SysDataSP does not change _SelectSQL.
        /// </summary>
        public string _ModelName => "WsRmtSinglePaymentReqStatusHdr";
        public string _TableName => "tbWsRmtSinglePaymentReqStatusHdr";
        public string _SelectSQL =>"dbo.spWsRmtSinglePaymentReqStatusHdr_Select";
       
        public override string ToString() {
            // Uses the default withParents=false, so the parents appear as plain key numbers. For
            // EntryID=5, REQUEST_ID="R1", IsDeleted=false and SysRowVersion=3, the output is
            // EntryID":"5","REQUEST_ID":"R1","IsDeleted":"False","SysRowVersion":"3",") once the
            // "?" is removed.
            return ToStringUrlParameters().Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "");
        }

        public string ToStringJson(bool withParents=true) {
            // Defaults to withParents=true, unlike ToStringUrlParameters, so calling it with no
            // argument reads both parent properties and can start their lookup queries.
            return ToStringUrlParameters(withParents).Replace("&", "\",\"").Replace("=", "\":\"").Replace("?", "").Replace("{", "[{").Replace("}", "}]").Replace("\"SysRef\":\"\",", "");
        }
        
        /// <summary>
        /// Adds each key only when it holds a value. EntryID and the foreign keys must be at least
        /// 1, nullable values must be non-null, and strings must be non-empty. IsDeleted and
        /// SysRowVersion are always written. The dates use DateTime.ToString, so their format
        /// follows the current culture. With withParents set, the parent object's own string is
        /// nested under the parent's name in place of the key number.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false){
            return "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") + 
                     (WsRmtGatewayFunctionsFK < 1 ? "" : 
                          (withParents 
                          ? "WsRmtGatewayFunctions=" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "&" 
                          : "WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsFK.ToString() + "&")) + 
                     (string.IsNullOrEmpty(REQUEST_ID) ? "" : "REQUEST_ID=" + REQUEST_ID + "&") + 
                     (string.IsNullOrEmpty(MERCHANT_ID) ? "" : "MERCHANT_ID=" + MERCHANT_ID + "&") + 
                     (string.IsNullOrEmpty(REQUEST_TS) ? "" : "REQUEST_TS=" + REQUEST_TS + "&") + 
                     (string.IsNullOrEmpty(REQUEST_HASH) ? "" : "REQUEST_HASH=" + REQUEST_HASH + "&") + 
                     (string.IsNullOrEmpty(SenderName) ? "" : "SenderName=" + SenderName + "&") + 
                     (string.IsNullOrEmpty(SenderId) ? "" : "SenderId=" + SenderId + "&") + 
                     (SenderFK < 1 ? "" : 
                          (withParents 
                          ? "CustomerBankAccount_SenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "&" 
                          : "SenderFK=" + SenderFK.ToString() + "&")) + 
                     (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
                     (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
                     (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
                     (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
                     "IsDeleted=" + IsDeleted.ToString() + "&" + 
                     "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                     (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + ")";
        }
        
        /// <summary>
        /// Removes every "?", ")" and "&amp;" without putting in a separator, so the fields run
        /// together, for example "EntryID=5REQUEST_ID=R1IsDeleted=False...".
        /// </summary>
        public string ToStringUrl(){
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace(")", "")
                .Replace("&", "");
        }
        
        public virtual async Task<ICollection<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusInWsRmtSinglePaymentReqStatusHdrFKs(string sqlFilter="") 
        { 
            return DTO.WsRmtSinglePaymentReqStatusIn(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRmtSinglePaymentReqStatusIn] WHERE WsRmtSinglePaymentReqStatusHdrFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        
        public virtual async Task<ICollection<WsRmtSinglePaymentReqStatusOut>> WsRmtSinglePaymentReqStatusOutWsRmtSinglePaymentReqStatusHdrFKs(string sqlFilter="") 
        { 
            return DTO.WsRmtSinglePaymentReqStatusOut(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsRmtSinglePaymentReqStatusOut] WHERE WsRmtSinglePaymentReqStatusHdrFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        
        /// <summary>
        /// These Entity Framework annotations tie this navigation to the WsRmtGatewayFunctionsFK
        /// column and to the named collection on the parent type.
        /// </summary>
        [InverseProperty("WsRmtSinglePaymentReqStatusHdrWsRmtGatewayFunctionsFKs")]
        [ForeignKey("WsRmtGatewayFunctionsFK")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
        {
            get
            {
                // A key below 1 returns null without any query. If the lookup finds no row,
                // FirstOrDefault gives null, so the cache stays empty and the next read queries
                // again.
                return WsRmtGatewayFunctionsFK < 1
                    ? null
 	                : _WsRmtSinglePaymentReqStatusHdr_WsRmtGatewayFunctionsFK ?? (_WsRmtSinglePaymentReqStatusHdr_WsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault());
            }
        }
        
        [ForeignKey("SenderFK")]
        [InverseProperty("WsRmtSinglePaymentReqStatusHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // Works the same way as the gateway parent: no query when SenderFK is below 1, and
                // the first row found is cached.
                return SenderFK < 1
                    ? null
 	                : _WsRmtSinglePaymentReqStatusHdr_SenderFK ?? (_WsRmtSinglePaymentReqStatusHdr_SenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault());
            }
        }


		/// <summary>
		/// Static, so its value is shared by every instance and thread. Setting SysDataSP changes
		/// the procedure used by all later ALL and Row* calls.
		/// </summary>
		private static string _SysDataSP = "dbo.spWsRmtSinglePaymentReqStatusHdr_Select";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Passes the arguments by position in this order: user id, session id, search, page
			// number, page size. For pageNo=2 and pageSize=25 the text ends in ", 2, 25".
			// InvariantCulture keeps the number digits the same on every server.
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Passes 0 where ALL passes the page number, followed by the positive id.
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			// Puts the minus sign before the id as text, so id 7 is sent as -7.
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}		
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
	    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	    public string MERCHANT_ID { get { return _MERCHANT_ID; } set { _MERCHANT_ID = value; } }
	    public string REQUEST_HASH { get { return _REQUEST_HASH; } set { _REQUEST_HASH = value; } }
	    public string REQUEST_ID { get { return _REQUEST_ID; } set { _REQUEST_ID = value; } }
	    public string REQUEST_TS { get { return _REQUEST_TS; } set { _REQUEST_TS = value; } }
	    /// <summary>
	    /// A value below 1 means there is no sender, so both the sender lookup and its output are
	    /// skipped.
	    /// </summary>
	    public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
	    public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
	    public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
	    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
	    /// <summary>
	    /// Written on every output, even when it is 0.
	    /// </summary>
	    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	    /// <summary>
	    /// A value below 1 means there is no gateway function, so both the lookup and its output
	    /// are skipped.
	    /// </summary>
	    public int WsRmtGatewayFunctionsFK { get { return _WsRmtGatewayFunctionsFK; } set { _WsRmtGatewayFunctionsFK = value; } }
	}
}
