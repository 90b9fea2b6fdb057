/*
 * Maps one row of the dbo header table and turns it into text in two directions: descriptive
 * strings and SQL statements. ToStringUrlParameters walks the columns in a fixed order to build a
 * slash-delimited key string, and ToString, ToStringJson and ToStringUrl all rewrite that one
 * string, so changes there reach all four. Parent rows are read lazily through DTO lookups and
 * cached per instance, while child rows are fetched anew on every call. The static builders splice
 * the shared SysDataSP procedure name, session values and arguments into exec statements that
 * callers run elsewhere.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics.CodeAnalysis;
	using global::ErpWeb.Services.Models;

	[Table("tbWsRmtBulkSendPaymentReqStatusHdr", Schema="dbo")]
	public partial class WsRmtBulkSendPaymentReqStatusHdr
	{
		/// <summary>
		/// Static, so one procedure name is shared by every instance and every thread; assigning
		/// SysDataSP changes the statements built by all later ALL and Row calls.
		/// </summary>
		private static string _SysDataSP = "sp_autocomplete_json";
		public string _ModelName { get { return "WsRmtBulkSendPaymentReqStatusHdr"; } }
		public string _TableName { get { return "tbWsRmtBulkSendPaymentReqStatusHdr"; } }
		public const string TABLE_NAME = "tbWsRmtBulkSendPaymentReqStatusHdr";
		public string _SelectSQL { get { return "select XUserRights.CanUpdate,XUserRights.CanCreate,XUserRights.CanDelete,vwU_WsRmtBulkSendPaymentReqStatusHdr.* from vwU_WsRmtBulkSendPaymentReqStatusHdr  LEFT OUTER JOIN  dbo.tb_vwUserRights_X (@UserEntryID, '/vw/WsRmtBulkSendPaymentReqStatusHdr') as XUserRights ON 1=1 "; } }
		public override string ToString()
		{
			// Braces become "((" and "))" and every slash is removed, so the separators between
			// columns disappear and only the dash-delimited labels remain.
			return ToStringUrlParameters(false).Replace("{", "((").Replace("}", "))").Replace("/", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Same brace rewriting as ToString, but slashes are kept, double quotes are
			// backslash-escaped so the text can sit inside a JSON string, "%2B" is turned back
			// into "+", and tabs are dropped; with parents included, each parent's nested key
			// string is escaped along with this one.
			return ToStringUrlParameters(withParents).Replace("{", "((").Replace("}", "))").Replace("\"", "\\\"").Replace("%2B", "+").Replace("\t", "");
		}
		/// <summary>
		/// Example with EntryID 5, REQUEST_ID "R1", IsDeleted false, SysRowVersion 3 and all else
		/// empty or zero gives
		/// "/-EntryID-5/-REQUEST_ID-R1/-IsDeleted-False/-SysRowVersion-3/-ClientErpWeb-".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string ret = "/";
			// Non-nullable int keys treat any value below 1 as unset and leave no segment;
			// nullable keys further down are skipped only when null.
			ret += ((this.EntryID < 1) ? "" : "-EntryID-" + this.EntryID.ToString() + "/");
			// With withParents the segment holds the parent's whole key string, which triggers the
			// lazy parent lookup and can recurse through its own parents.
			ret += ((this.WsRmtGatewayFunctionsFK < 1) ? "" : withParents ? "-WsRmtGatewayFunctionsFK-" + this.WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "/" : "-WsRmtGatewayFunctionsFK-" + this.WsRmtGatewayFunctionsFK.ToString() + "/");
			ret += (string.IsNullOrEmpty(this.REQUEST_ID) ? "" : "-REQUEST_ID-" + this.REQUEST_ID + "/");
			ret += (string.IsNullOrEmpty(this.MERCHANT_ID) ? "" : "-MERCHANT_ID-" + this.MERCHANT_ID + "/");
			ret += (string.IsNullOrEmpty(this.REQUEST_TS) ? "" : "-REQUEST_TS-" + this.REQUEST_TS + "/");
			ret += (string.IsNullOrEmpty(this.REQUEST_HASH) ? "" : "-REQUEST_HASH-" + this.REQUEST_HASH + "/");
			ret += (string.IsNullOrEmpty(this.SenderName) ? "" : "-SenderName-" + this.SenderName + "/");
			ret += (string.IsNullOrEmpty(this.SenderId) ? "" : "-SenderId-" + this.SenderId + "/");
			ret += ((this.SenderFK < 1) ? "" : withParents ? "-SenderFK-" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "/" : "-SenderFK-" + this.SenderFK.ToString() + "/");
			ret += ((this.CreatedBy == null) ? "" : "-CreatedBy-" + this.CreatedBy.ToString() + "/");
			ret += ((this.CreatedOn == null) ? "" : "-CreatedOn-" + this.CreatedOn.ToString() + "/");
			ret += ((this.UpdatedBy == null) ? "" : "-UpdatedBy-" + this.UpdatedBy.ToString() + "/");
			ret += ((this.UpdatedOn == null) ? "" : "-UpdatedOn-" + this.UpdatedOn.ToString() + "/");
			// IsDeleted and SysRowVersion are non-nullable and are always written, even on a
			// freshly constructed object.
			ret += "-IsDeleted-";
			ret += this.IsDeleted.ToString();
			ret += "/-SysRowVersion-";
			ret += this.SysRowVersion.ToString();
			ret += "/";
			ret += (string.IsNullOrEmpty(this.SysRef) ? "" : "-SysRef-" + this.SysRef + "/");
			ret += ((this.IcePaymentFK == null) ? "" : withParents ? "-IcePaymentFK-" + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "/" : "-IcePaymentFK-" + this.IcePaymentFK.ToString() + "/");
			ret += ((this.DateConfirmed == null) ? "" : "-DateConfirmed-" + this.DateConfirmed.ToString() + "/");
			ret += ((this.CustomerMandateFK == null) ? "" : withParents ? "-CustomerMandateFK-" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "/" : "-CustomerMandateFK-" + this.CustomerMandateFK.ToString() + "/");
			// The closing marker has no trailing slash, which ToStringUrl relies on when stripping
			// "/-ClientErpWeb-".
			ret += "-ClientErpWeb-";
			return ret;
		}
		public string ToStringUrl()
		{
			// Tracing the example above: removing "/-EntryID-" leaves "5/-REQUEST_ID-R1/...",
			// removing the marker and then all slashes gives
			// "5-REQUEST_ID-R1-IsDeleted-False-SysRowVersion-3". With EntryID below 1 nothing
			// matches the first replacement, so the result starts at the next label.
			return this.ToStringUrlParameters(false).Replace("/-EntryID-", "").Replace("/-ClientErpWeb-", "").Replace("/", "");
		}
		/// <summary>
		/// sqlFilter is appended right after the EntryID comparison with no separator, so it must
		/// begin with a space and a connective such as " AND ..." or " ORDER BY ..."; the empty
		/// default returns every child row, queried again on each call.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<WsRmtBulkSendPaymentReqStatusIn>> WsRmtBulkSendPaymentReqStatusInWsRmtBulkSendPaymentReqStatusHdrFKs(string sqlFilter = "")
		{
			return await DTO.WsRmtBulkSendPaymentReqStatusIn("SELECT * FROM tbWsRmtBulkSendPaymentReqStatusIn WHERE WsRmtBulkSendPaymentReqStatusHdrFK = " + this.EntryID.ToString() + sqlFilter);
		}
		private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;

		[ForeignKey("WsRmtGatewayFunctionsFK")]
		[InverseProperty("WsRmtBulkSendPaymentReqStatusHdrWsRmtGatewayFunctionsFKs")]
		public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
		{
			get
			{
				// Returns null without a query when the key is below 1; otherwise the first
				// matching row is cached in the backing field. A lookup that finds nothing leaves
				// the field null, so later reads query again.
				return this.WsRmtGatewayFunctionsFK < 1 ? null : (this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK ?? (this._WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID=" + this.WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault()));
			}
		}
		/// <summary>
		/// Same filter rule as the other child queries: sqlFilter is concatenated directly after
		/// the EntryID condition.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<WsRmtBulkSendPaymentReqStatusOut>> WsRmtBulkSendPaymentReqStatusOutWsRmtBulkSendPaymentReqStatusHdrFKs(string sqlFilter = "")
		{
			return await DTO.WsRmtBulkSendPaymentReqStatusOut("SELECT * FROM tbWsRmtBulkSendPaymentReqStatusOut WHERE WsRmtBulkSendPaymentReqStatusHdrFK = " + this.EntryID.ToString() + sqlFilter);
		}
		/// <summary>
		/// Same filter rule as the other child queries: sqlFilter is concatenated directly after
		/// the EntryID condition.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<WsRmtBulkSendPaymentReqStatusOutDetails>> WsRmtBulkSendPaymentReqStatusOutDetailsWsRmtBulkSendPaymentReqStatusHdrFKs(string sqlFilter = "")
		{
			return await DTO.WsRmtBulkSendPaymentReqStatusOutDetails("SELECT * FROM tbWsRmtBulkSendPaymentReqStatusOutDetails WHERE WsRmtBulkSendPaymentReqStatusHdrFK = " + this.EntryID.ToString() + sqlFilter);
		}
		private CustomerBankAccount _CustomerBankAccountSenderFK;

		[ForeignKey("SenderFK")]
		[InverseProperty("WsRmtBulkSendPaymentReqStatusHdrSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK
		{
			get
			{
				// The cached account is kept for the life of this instance; nothing in this class
				// clears the field when SenderFK is reassigned.
				return this.SenderFK < 1 ? null : (this._CustomerBankAccountSenderFK ?? (this._CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.SenderFK.ToString()).FirstOrDefault()));
			}
		}
		private IcePayment _IcePaymentIcePaymentFK;

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsRmtBulkSendPaymentReqStatusHdrIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				// Only null skips the lookup here, so an IcePaymentFK of 0 still runs the query.
				return this.IcePaymentFK == null ? null : (this._IcePaymentIcePaymentFK ?? (this._IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + this.IcePaymentFK.ToString()).FirstOrDefault()));
			}
		}
		private CustomerMandate _CustomerMandateCustomerMandateFK;

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsRmtBulkSendPaymentReqStatusHdrCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				// Only null skips the lookup here, so a CustomerMandateFK of 0 still runs the
				// query.
				return this.CustomerMandateFK == null ? null : (this._CustomerMandateCustomerMandateFK ?? (this._CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + this.CustomerMandateFK.ToString()).FirstOrDefault()));
			}
		}
		public static string SysDataSP
		{
			// The getter is private, so outside code can replace the procedure name but not read
			// it back.
			private get
			{
				return _SysDataSP;
			}

			set
			{
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Paging numbers are formatted with the invariant culture so the digits reach SQL
		/// unlocalized; the user id is spliced unquoted while the session id goes through
		/// SingleQuotesExceptNull.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @SysData='[{\"_SchemaName\":\"dbo\",\"_TableName\":\"vwU_WsRmtBulkSendPaymentReqStatusHdr\"}]',@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " ,@SearchValue=" + MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @SysData='[{\"_SchemaName\":\"dbo\",\"_TableName\":\"vwU_WsRmtBulkSendPaymentReqStatusHdr\"}]',@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " ,@SearchValue=" + MyCode.Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Produces the same statement text as RowFirst for the same id and search.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @SysData='[{\"_SchemaName\":\"dbo\",\"_TableName\":\"vwU_WsRmtBulkSendPaymentReqStatusHdr\"}]',@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " ,@SearchValue=" + MyCode.Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Produces the same statement text as RowFirst for the same id and search.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @SysData='[{\"_SchemaName\":\"dbo\",\"_TableName\":\"vwU_WsRmtBulkSendPaymentReqStatusHdr\"}]',@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " ,@SearchValue=" + MyCode.Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Produces the same statement text as RowFirst for the same id and search.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @SysData='[{\"_SchemaName\":\"dbo\",\"_TableName\":\"vwU_WsRmtBulkSendPaymentReqStatusHdr\"}]',@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + " ,@SearchValue=" + MyCode.Utils.valNull(search) + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Backing fields are hidden from the debugger; the non-nullable keys start at 0, which
		/// ToStringUrlParameters treats as unset.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _WsRmtGatewayFunctionsFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _REQUEST_ID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _MERCHANT_ID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _REQUEST_TS;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _REQUEST_HASH;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderName;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderId;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _SenderFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		/// <summary>
		/// A long copy of the row version, printed in decimal by ToStringUrlParameters.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _IcePaymentFK = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateConfirmed = null;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CustomerMandateFK = null;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
		public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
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
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public int WsRmtGatewayFunctionsFK { get { return _WsRmtGatewayFunctionsFK; } set { _WsRmtGatewayFunctionsFK = value; } }
	}

}
