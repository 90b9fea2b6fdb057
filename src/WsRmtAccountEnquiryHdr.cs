/*
 * Maps rows of tbWsRmtAccountEnquiryHdr, which link to a WsRmtGatewayFunctions row and a
 * CustomerBankAccount row through two integer keys. Each parent is loaded on first access with its
 * own SQL query and then cached on the instance. ToStringUrlParameters builds the text that
 * ToString, ToStringJson and ToStringUrl reshape, and with withParents set it inlines each
 * parent's own parameter string, which triggers those lazy loads. The child methods query the In
 * and Out tables by this row's EntryID. The static SysDataSP name drives the EXEC commands built
 * by ALL and the Row methods.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using System.Diagnostics;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtAccountEnquiryHdr",Schema="dbo")]
	public partial class WsRmtAccountEnquiryHdr
	{

		#region Default Constrotors

		public WsRmtAccountEnquiryHdr() 
		{
		} //Constructor

		#endregion

		#region Model Properties

		public string _ModelName
		{
			get
			{
				return "WsRmtAccountEnquiryHdr";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbWsRmtAccountEnquiryHdr";
			}
		}

		/// <summary>
		/// The NOLOCK hint lets this select read rows from uncommitted transactions without waiting
		/// on locks.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM tbWsRmtAccountEnquiryHdr WITH (NOLOCK)";
			}
		}

		#endregion

		#region Native Properties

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
		

		#endregion

		
		#region Methods

		/// <summary>
		/// Deletes every '=' and rewrites "://" as "::/" in the parameter string built without
		/// parents, so the result has no parent text.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(",\"","{\"").Replace("://","::/").Replace("=","");
		}

		/// <summary>
		/// withParents defaults to true here, so building JSON for a row with a key of 1 or above
		/// loads and inlines that parent. The parent's text is passed through the same quote
		/// rewriting as the rest.
		/// </summary>
		public string ToStringJson(bool withParents=true)
		{
			return "{\"" + ToStringUrlParameters(withParents).Substring(1)
					.Replace("=","\":\"")
					.Replace("&","\",\"") + "\"}";
		}

		/// <summary>
		/// A foreign key below 1 is left out entirely, unlike the other columns, which always
		/// appear even when empty. With a key of 1 or above, withParents off emits the number, for
		/// example "&amp;SenderFK=7", while withParents on emits the parent's whole parameter
		/// string after "&amp;CustomerBankAccountSenderFK=" and adds a trailing '&amp;'. SysRef
		/// comes last, after SysRowVersion.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "&EntryID="+(EntryID>=1?EntryID.ToString()+"":"") + //11
				(WsRmtGatewayFunctionsFK <1 ? "" : (withParents ? "&WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK="+WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents)+"&" : "&WsRmtGatewayFunctionsFK="+WsRmtGatewayFunctionsFK.ToString()+"")) + //10
				(string.IsNullOrEmpty(REQUEST_ID) ? "&REQUEST_ID=" : "&REQUEST_ID="+REQUEST_ID+"") + //11
				(string.IsNullOrEmpty(MERCHANT_ID) ? "&MERCHANT_ID=" : "&MERCHANT_ID="+MERCHANT_ID+"") + //11
				(string.IsNullOrEmpty(REQUEST_TS) ? "&REQUEST_TS=" : "&REQUEST_TS="+REQUEST_TS+"") + //11
				(string.IsNullOrEmpty(REQUEST_HASH) ? "&REQUEST_HASH=" : "&REQUEST_HASH="+REQUEST_HASH+"") + //11
				(string.IsNullOrEmpty(SenderName) ? "&SenderName=" : "&SenderName="+SenderName+"") + //11
				(string.IsNullOrEmpty(SenderId) ? "&SenderId=" : "&SenderId="+SenderId+"") + //11
				(SenderFK <1 ? "" : (withParents ? "&CustomerBankAccountSenderFK="+CustomerBankAccountSenderFK.ToStringUrlParameters(withParents)+"&" : "&SenderFK="+SenderFK.ToString()+"")) + //9
				(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy="+CreatedBy.ToString()+"") + //11
				(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn="+CreatedOn.ToString()+"") + //11
				(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy="+UpdatedBy.ToString()+"") + //11
				(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn="+UpdatedOn.ToString()+"") + //11
				"&IsDeleted="+IsDeleted.ToString() + //2
				"&SysRowVersion="+SysRowVersion.ToString() + //18
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef="+SysRef+"") + //11
				""; //0
		}

		/// <summary>
		/// Removing every '&amp;' runs the keys into each other: "&amp;EntryID=3&amp;REQUEST_ID=R1"
		/// becomes "EntryID=3REQUEST_ID=R1".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&","").Replace("=&","");
		}

        #endregion

        #region Parents

        /// <summary>
        /// Cache for the lazily loaded parent, filled by the getter below.
        /// </summary>
        private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
		[ForeignKey("WsRmtGatewayFunctionsFK")]
		[InverseProperty("WsRmtAccountEnquiryHdrWsRmtGatewayFunctionsFKs")]
		public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
		{
			get
			{
		        // Keys below 1 return null without querying. If the query finds no row,
		        // FirstOrDefault yields null, the cache stays empty and the next access queries
		        // again. Changing WsRmtGatewayFunctionsFK after a load does not clear the cache,
		        // so the old parent keeps being returned.
		        if (WsRmtGatewayFunctionsFK >= 1)
					return _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK ?? (_WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID = " + WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault());
    			else
    			    return null;
			}
		}

		/// <summary>
		/// Cache for the sender account; it follows the same rules as the gateway parent above.
		/// </summary>
		private CustomerBankAccount _CustomerBankAccountSenderFK;
		[ForeignKey("SenderFK")]
		[InverseProperty("WsRmtAccountEnquiryHdrSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{
			get
			{
		        // Returns null for SenderFK below 1. Otherwise it caches the first
		        // tbCustomerBankAccount row whose EntryID equals SenderFK, and a miss leaves the
		        // cache null so the lookup is retried.
		        if (SenderFK >= 1)
					return _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString()).FirstOrDefault());
    			else
    			    return null;
			}
		}


        #endregion

        #region Childrens

        /// <summary>
        /// The filter must pass CRUD.IsFilterCondition, otherwise an Exception is thrown. It is
        /// then ANDed after the WHERE on WsRmtAccountEnquiryHdrFK, so an unsaved header with
        /// EntryID 0 looks for children keyed 0.
        /// </summary>
        public virtual async Task<ICollection<WsRmtAccountEnquiryIn>> WsRmtAccountEnquiryInWsRmtAccountEnquiryHdrFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.WsRmtAccountEnquiryIn("SELECT * FROM [dbo].[tbWsRmtAccountEnquiryIn]" + " WHERE WsRmtAccountEnquiryHdrFK = " + EntryID.ToString()+ (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

		/// <summary>
		/// Built the same way for tbWsRmtAccountEnquiryOut: the filter is checked first, then
		/// joined with AND after the match on this header's EntryID.
		/// </summary>
		public virtual async Task<ICollection<WsRmtAccountEnquiryOut>> WsRmtAccountEnquiryOutWsRmtAccountEnquiryHdrFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.WsRmtAccountEnquiryOut("SELECT * FROM [dbo].[tbWsRmtAccountEnquiryOut]" + " WHERE WsRmtAccountEnquiryHdrFK = " + EntryID.ToString()+ (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

        #endregion

        #region Json Web Config
        /// <summary>
        /// Static, so one assignment redirects the commands built for this table everywhere in the
        /// process. The getter is private, leaving this class as the only reader.
        /// </summary>
        private static string _Sys_DATA_SP = "sys_sp_select";
		public static string SysDataSP
		{
			private get
			{
				return _Sys_DATA_SP;
			}
			set
			{
				_Sys_DATA_SP = value;
			}
		}
		#endregion

        #region Basic Queries

        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbWsRmtAccountEnquiryHdr'"+", @Search=" + Utils.valNull(search)+", @PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+", @PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbWsRmtAccountEnquiryHdr'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbWsRmtAccountEnquiryHdr'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbWsRmtAccountEnquiryHdr'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbWsRmtAccountEnquiryHdr'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public string MERCHANT_ID { get { return _MERCHANT_ID; } set { _MERCHANT_ID = value; } }
    	public string REQUEST_HASH { get { return _REQUEST_HASH; } set { _REQUEST_HASH = value; } }
    	public string REQUEST_ID { get { return _REQUEST_ID; } set { _REQUEST_ID = value; } }
    	public string REQUEST_TS { get { return _REQUEST_TS; } set { _REQUEST_TS = value; } }
    	public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
    	public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
    	public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
    	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	// Names of the users who created and last updated the row (set before a save; not columns).
    	public string CreatedByName { get; set; }
    	public string UpdatedByName { get; set; }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    	public int WsRmtGatewayFunctionsFK { get { return _WsRmtGatewayFunctionsFK; } set { _WsRmtGatewayFunctionsFK = value; } }
    }
} //Namespace
