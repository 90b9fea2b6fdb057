/*
 * Maps one row of tbWsRmtValidateLinkAccountReqHdr, keeping each column in a private field behind
 * a plain property. Instances turn themselves into key=value strings. ToStringUrlParameters builds
 * the base string, and ToString, ToStringJson and ToStringUrl reshape it by plain text
 * replacement. The two foreign-key properties load their parent row through a DTO query on first
 * read and keep it in a private field, while the two child methods query rows that point back at
 * EntryID. The static methods only build EXEC text for the stored procedure named in _SysDataSP,
 * adding the session user, the session id and either paging or a row-navigation parameter.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;

using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtValidateLinkAccountReqHdr", Schema = "dbo")]
	public partial class WsRmtValidateLinkAccountReqHdr
	{
		#region Constructor
		public WsRmtValidateLinkAccountReqHdr()
		{
		}
		#endregion
		
		#region Properties  
		/// <summary>
		/// The row key. A value below 1 is treated as unsaved: ToStringUrlParameters leaves it out,
		/// and the child queries still filter on it as written.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		/// <summary>
		/// A value below 1 means there is no gateway function, and
		/// WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK then returns null without querying.
		/// </summary>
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
		
		/// <summary>
		/// Same rule as WsRmtGatewayFunctionsFK. Below 1 means no sender account, so
		/// CustomerBankAccountSenderFK returns null and the string builders skip the key.
		/// </summary>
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
		
		/// <summary>
		/// ToStringUrlParameters always writes this value, even when it is 0, the same as
		/// IsDeleted.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		
	    /// <summary>
	    /// Cache for the parent gateway-function row. The getter fills it only while it is null and
	    /// does not compare it against the current key on later reads.
	    /// </summary>
	    private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
	    
	    /// <summary>
	    /// Cache for the sender's CustomerBankAccount row, filled and reused the same way as the
	    /// gateway-function cache.
	    /// </summary>
	    private CustomerBankAccount _CustomerBankAccountSenderFK;
		#endregion
	
	    #region Generated Properties
	    public string _ModelName
	    {
	        get { return "WsRmtValidateLinkAccountReqHdr"; }
	    }
	
	    public string _TableName
	    {
	        get { return "tbWsRmtValidateLinkAccountReqHdr"; }
	    }
	
	    public string _SelectSQL
	    {
	        // Lists every mapped column in declaration order, for callers that need the full
	        // column set of this table.
	        get { return "SELECT [EntryID], [WsRmtGatewayFunctionsFK], [REQUEST_ID], [MERCHANT_ID], [REQUEST_TS], [REQUEST_HASH], [SenderName], [SenderId], [SenderFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbWsRmtValidateLinkAccountReqHdr]"; }
	    }
	    #endregion
	
	    #region Methods
	    /// <summary>
	    /// Uses ToStringUrlParameters without parents. For EntryID 5, SysRowVersion 3 and nothing
	    /// else set, "?&amp;EntryID=5;&amp;IsDeleted=False;&amp;SysRowVersion=3;" becomes
	    /// "?,EntryID:5,IsDeleted:False,SysRowVersion:3".
	    /// </summary>
	    public override string ToString()
	    {
	        return ToStringUrlParameters()
	            .Replace("=", ":")
	            .Replace("&", ",")
	            .Replace(";", "");
	    }
	
	    /// <summary>
	    /// withParents defaults to true here, so each foreign key with a value of 1 or more is
	    /// replaced by the parent's own parameter string, wrapped in "!!" markers. The Replace
	    /// calls work on the whole text, so they also change matching substrings inside column
	    /// values.
	    /// </summary>
	    public string ToStringJson(Boolean withParents = true)
	    {
	        return ToStringUrlParameters(withParents)
	            .Replace("=", ":")
	            .Replace("&", ",")
	            .Replace("null", "0")
	            .Replace("false", "null")
	            .Replace("true", "null");
	    }
	
	    /// <summary>
	    /// Each column is added only when set. Ints must be 1 or more, strings must be non-empty,
	    /// and nullables must be non-null. Values are inserted unescaped between "&amp;name=" and
	    /// ";". With withParents, reading the parent property may run a database query the first
	    /// time.
	    /// </summary>
	    public string ToStringUrlParameters(Boolean withParents = false)
	    {
	        return "?" +
	            ( EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + ";" ) +
	            ( WsRmtGatewayFunctionsFK < 1 ? "" : (withParents ? "&WsRmtGatewayFunctionsFK!!=" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "!!" : "&WsRmtGatewayFunctionsFK=" + WsRmtGatewayFunctionsFK.ToString() + ";") ) + 
	            ( String.IsNullOrEmpty(REQUEST_ID) ? "" : "&REQUEST_ID=" + REQUEST_ID + ";" ) +
	            ( String.IsNullOrEmpty(MERCHANT_ID) ? "" : "&MERCHANT_ID=" + MERCHANT_ID + ";" ) +
	            ( String.IsNullOrEmpty(REQUEST_TS) ? "" : "&REQUEST_TS=" + REQUEST_TS + ";" ) +
	            ( String.IsNullOrEmpty(REQUEST_HASH) ? "" : "&REQUEST_HASH=" + REQUEST_HASH + ";" ) +
	            ( String.IsNullOrEmpty(SenderName) ? "" : "&SenderName=" + SenderName + ";" ) +
	            ( String.IsNullOrEmpty(SenderId) ? "" : "&SenderId=" + SenderId + ";" ) +
	            ( SenderFK < 1 ? "" : (withParents ? "&SenderFK!!=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "!!" : "&SenderFK=" + SenderFK.ToString() + ";") ) + 
	            ( CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + ";" ) +
	            ( CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + ";" ) +
	            ( UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + ";" ) +
	            ( UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + ";" ) +
	            "&IsDeleted=" + IsDeleted.ToString() + ";" + 
	            "&SysRowVersion=" + SysRowVersion.ToString() + ";" + 
	            ( String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + ";" ) +
	            "";
	    }
	
	    /// <summary>
	    /// Removes every "?" and ";", including any inside values. For example,
	    /// "?&amp;EntryID=5;&amp;IsDeleted=False;&amp;SysRowVersion=0;" becomes
	    /// "&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0", which keeps the leading
	    /// "&amp;".
	    /// </summary>
	    public string ToStringUrl()
	    {
	        return ToStringUrlParameters()
	            .Replace("?", "")
	            .Replace(";", "");
	    }
	    #endregion
	
	    #region Tables Relation
	
	    /// <summary>
	    /// The attributes tie this navigation to the WsRmtGatewayFunctionsFK column and to the
	    /// matching collection name on WsRmtGatewayFunctions.
	    /// </summary>
	    [ForeignKey ("WsRmtGatewayFunctionsFK")]
	    [InverseProperty ("WsRmtValidateLinkAccountReqHdrWsRmtGatewayFunctionsFKs")]  
	    public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
	    {
	        get
	        {
	            if(this.WsRmtGatewayFunctionsFK < 1) return null;

	            // FirstOrDefault gives null when no row has that EntryID. The cache then stays
	            // null, and every later read queries again.
	            if(this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK == null)
	            {
	                this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + WsRmtGatewayFunctionsFK.ToString() + "").FirstOrDefault();
	            };

	            return this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
	        }
	    }
	
		/// <summary>
		/// Maps SenderFK to CustomerBankAccount, with the named inverse collection on that type.
		/// </summary>
		[ForeignKey ("SenderFK")]
	    [InverseProperty ("WsRmtValidateLinkAccountReqHdrSenderFKs")]  
	    public virtual CustomerBankAccount CustomerBankAccountSenderFK
	    {
	        get
	        {
	            if(this.SenderFK < 1) return null;

	            // The same lazy load as the gateway-function property: one query per instance once
	            // a row is found, and a repeat query on each read while none is found.
	            if(this._CustomerBankAccountSenderFK == null)
	            {
	                this._CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString() + "").FirstOrDefault();
	            };

	            return this._CustomerBankAccountSenderFK;
	        }
	    }
	  	
		/// <summary>
		/// Returns the ReqIn rows whose WsRmtValidateLinkAccountReqHdrFK equals this EntryID.
		/// sqlFilter is appended verbatim after that condition, so it must begin with a connector
		/// such as "AND ...". An empty filter returns all linked rows.
		/// </summary>
		public virtual async Task<ICollection<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqInWsRmtValidateLinkAccountReqHdrFKs(String sqlFilter = "")
		{
			return DTO.WsRmtValidateLinkAccountReqIn_X("SELECT * FROM tbWsRmtValidateLinkAccountReqIn t0 WHERE " + 
			                                                 " t0.[WsRmtValidateLinkAccountReqHdrFK] = " + EntryID.ToString() + " " + 
			                                                 sqlFilter);
		}
	
		/// <summary>
		/// Same pattern for the ReqOut child table. It filters on this header's EntryID and appends
		/// sqlFilter after the condition.
		/// </summary>
		public virtual async Task<ICollection<WsRmtValidateLinkAccountReqOut>> WsRmtValidateLinkAccountReqOutWsRmtValidateLinkAccountReqHdrFKs(String sqlFilter = "")
		{
			return DTO.WsRmtValidateLinkAccountReqOut_X("SELECT * FROM tbWsRmtValidateLinkAccountReqOut t0 WHERE " + 
			                                                  " t0.[WsRmtValidateLinkAccountReqHdrFK] = " + EntryID.ToString() + " " + 
			                                                  sqlFilter);
		}
	 	#endregion
	
		#region Generated DTO          
		/// <summary>
		/// This field is static, so a new value set through SysDataSP applies to every later
		/// builder call for this model in the process.
		/// </summary>
		private static string _SysDataSP = "usp_SelectSys_Data_Table_1";
	    public static String SysDataSP
	    {
	        // Only this class can read the procedure name. Outside code may only replace it.
	        private get { return _SysDataSP; }
	        set { _SysDataSP = value; }
	    }
	    #region ALL
	    public static string ALL(
	        string search = "",
	        int pageNo = 1, int pageSize = 25)
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtValidateLinkAccountReqHdr"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)  + 
	               ",@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowFirst
	    public static string RowFirst(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtValidateLinkAccountReqHdr"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowFirst = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowLast
	    public static string RowLast(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtValidateLinkAccountReqHdr"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowLast = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowPrevious
	    public static string RowPrevious(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtValidateLinkAccountReqHdr"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	
	    #region RowNext
	    public static string RowNext(int id, string search = "")
	    {
			return 
				   "EXEC " + SysDataSP +   "  " +
	               "@Model = '" + "WsRmtValidateLinkAccountReqHdr"  + "'" +
	               ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")  + 
	               ",@UserSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1")  + "'" +
	               ",@Search = " + Utils.valNull(search) + 
	               ",@RowNext = " + id.ToString(CultureInfo.InvariantCulture) 
	               ;
	    }
	    #endregion
	    #endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// EntryID feeds both child queries and the first entry of ToStringUrlParameters.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string MERCHANT_ID { get { return _MERCHANT_ID; } set { _MERCHANT_ID = value; } }
		public string REQUEST_HASH { get { return _REQUEST_HASH; } set { _REQUEST_HASH = value; } }
		public string REQUEST_ID { get { return _REQUEST_ID; } set { _REQUEST_ID = value; } }
		public string REQUEST_TS { get { return _REQUEST_TS; } set { _REQUEST_TS = value; } }
		/// <summary>
		/// Changing SenderFK after CustomerBankAccountSenderFK has been read leaves the earlier
		/// cached account in place.
		/// </summary>
		public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
		public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
		public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// The same applies here: a new key does not reset the cached gateway-function row.
		/// </summary>
		public int WsRmtGatewayFunctionsFK { get { return _WsRmtGatewayFunctionsFK; } set { _WsRmtGatewayFunctionsFK = value; } }
	}
}
