/*
 * Maps one row of tbWsSynenexUploadNewVendorsHdr onto private fields behind plain properties.
 * ToStringUrlParameters builds a "Name?type=value&" string from those fields, and ToString,
 * ToStringJson and ToStringUrl reshape that string by character replacement. The two parent rows
 * are loaded through DTO on first read and cached on the instance. The static SQL builders return
 * exec text for a stored procedure whose name is one static value shared by every instance and
 * caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Represents the Entity/Model for table or view [tbWsSynenexUploadNewVendorsHdr].
    /// </summary>
    [Table("tbWsSynenexUploadNewVendorsHdr", Schema = "dbo")]
	public partial class WsSynenexUploadNewVendorsHdr {

		#region [Default Constructor]

		/// <summary>
		/// Leaves every field at its default, so int keys start at 0 and count as absent wherever
		/// the code tests for a value below 1.
		/// </summary>
		public WsSynenexUploadNewVendorsHdr(){
		}

		#endregion

		#region [Fields]

		/// <summary>
		/// A value below 1 marks a row with no key: ToStringUrlParameters leaves it out and the
		/// child lookup returns an empty list without querying.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _WsNibssppApiFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _HashValue;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ScheduleId;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ClientId;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Status;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderName;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderId;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _SenderFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _UpdatedOn;
		/// <summary>
		/// Unlike the other columns, this flag and _SysRowVersion are always written by
		/// ToStringUrlParameters, even at their defaults.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;

		#endregion

		#region [Model(s)]

		public string _ModelName {
			get{
				return "WsSynenexUploadNewVendorsHdr";
			}
		}

		public string _TableName {
			get {
				return "tbWsSynenexUploadNewVendorsHdr";
			}
		}

		/// <summary>
		/// Has no WHERE clause, so it returns every row of the table, deleted-flagged ones
		/// included.
		/// </summary>
		public string _SelectSQL {
			get {
				return "select * from [tbWsSynenexUploadNewVendorsHdr]";
			}
		}

		#endregion

		#region [ToString / ToStringJson]

		/// <summary>
		/// Returns a System.String that represents the Database Record [tbWsSynenexUploadNewVendorsHdr].
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// Rewrites the separators, so EntryID 5 with defaults gives
			// "@EntryID@int=5/IsDeleted@bool=False/SysRowVersion@long=0/". A '?' or '&' inside a
			// string value is rewritten too, and any "='None'" text is dropped.
			return ToStringUrlParameters().Replace("?", "@").Replace("&", "/").Replace("='None'", "");
		}
		
		/// <summary>
		/// Returns a System.String that represents the Database Record [tbWsSynenexUploadNewVendorsHdr] Serialized Into Json.
		/// </summary>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true) {
			// withParents defaults to true here, so parent rows may be loaded and nested in. The
			// replacements run in order, and '"' becomes a single quote before '@' becomes '{ "'.
			// That order is what keeps the inserted double quotes. Every '=' is turned into ':',
			// including any '=' inside values.
			return ToStringUrlParameters(withParents).Replace("?", "@").Replace("&", "/").Replace("=", ":").Replace("\"","'").Replace("@","{ \"");
		}

		/// <summary>
		/// Returns a System.String that represents the Database Record [tbWsSynenexUploadNewVendorsHdr] Serialized as a Url Parameter String.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each column adds one "Name?type=value&" segment. Ints below 1, null or empty strings
			// and null nullables are skipped. With withParents set, a key column is replaced by
			// the parent's own serialization, which reads the lazy parent property and may query
			// the database. withParents is passed down to that nested call. Dates are concatenated
			// with the current culture's format and wrapped in single quotes.
			return "?"
				+ (EntryID < 1 ? "" : "EntryID?int=" + EntryID + "&")
				+ (WsNibssppApiFK < 1 ? "" : withParents ? "WsNibssppApiWsNibssppApiFK?WsNibssppApi=" + WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "'&" : "WsNibssppApiFK?int=" + WsNibssppApiFK + "&")
				+ (string.IsNullOrEmpty(HashValue) ? "" : "HashValue?string=" + HashValue + "&")
				+ (string.IsNullOrEmpty(ScheduleId) ? "" : "ScheduleId?string=" + ScheduleId + "&")
				+ (string.IsNullOrEmpty(ClientId) ? "" : "ClientId?string=" + ClientId + "&")
				+ (string.IsNullOrEmpty(Status) ? "" : "Status?string=" + Status + "&")
				+ (string.IsNullOrEmpty(SenderName) ? "" : "SenderName?string=" + SenderName + "&")
				+ (string.IsNullOrEmpty(SenderId) ? "" : "SenderId?string=" + SenderId + "&")
				+ (SenderFK < 1 ? "" : withParents ? "CustomerBankAccountSenderFK?CustomerBankAccount=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "'&" : "SenderFK?int=" + SenderFK + "&")
				+ (CreatedBy == null ? "" : "CreatedBy?int=" + CreatedBy + "&")
				+ (CreatedOn == null ? "" : "CreatedOn?datetime='" + CreatedOn + "'&")
				+ (UpdatedBy == null ? "" : "UpdatedBy?int=" + UpdatedBy + "&")
				+ (UpdatedOn == null ? "" : "UpdatedOn?datetime='" + UpdatedOn + "'&")
				+ "IsDeleted?bool=" + IsDeleted + "&"
				+ "SysRowVersion?long=" + SysRowVersion + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef?string=" + SysRef + "&")
				+ "";
		}

		/// <summary>
		/// Returns a System.String that represents the Database Record [tbWsSynenexUploadNewVendorsHdr] As a Url String.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("='None'", "");
		}

		#endregion

		#region [Related Tables/Foreign Keys]

		/// <summary>
		/// Return a list of WsSynenexUploadNewVendorsIn(s) filtered by (One to Many) Table=WsSynenexUploadNewVendorsIns, Column=WsSynenexUploadNewVendorsHdrFK.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsInWsSynenexUploadNewVendorsHdrFKs(string sqlFilter = ""){
			// A row without a key cannot have children, so no query is issued.
			if (EntryID < 1) return new List<WsSynenexUploadNewVendorsIn>();

			// The key is appended straight after the caller's filter in the same
			// "Name?type=value&" shape. A non-empty sqlFilter therefore has to end with its own
			// '&'.
			var _WsSynenexUploadNewVendorsInWsSynenexUploadNewVendorsHdrFKs = DTO.WsSynenexUploadNewVendorsIn_X(sqlFilter + "EntryID?long=" + EntryID + "&");
            return _WsSynenexUploadNewVendorsInWsSynenexUploadNewVendorsHdrFKs;
		}

		/// <summary>
		/// Return a WsNibssppApi filtered by (One to Many) Table=WsNibssppApis, Column=EntryID.
		/// </summary>
		[ForeignKey(@"WsNibssppApiFK")]
		[InverseProperty(@"WsSynenexUploadNewVendorsHdrWsNibssppApiFKs")]
		public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK  {
			get {
				// Returns null for an unset key without touching the database.
				if (WsNibssppApiFK < 1) return null;
				// Caches the first non-null result. A lookup that finds no row leaves the cache
				// null, so every later read queries again.
				if(_WsNibssppApiWsNibssppApiFK == null) {
					// The key is an int, so only digits (and possibly a minus sign) are
					// concatenated into the query text.
					_WsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID = " + WsNibssppApiFK).FirstOrDefault();
				}
				return _WsNibssppApiWsNibssppApiFK;
			}
		}
		private WsNibssppApi _WsNibssppApiWsNibssppApiFK;
		
		/// <summary>
		/// Return a CustomerBankAccount filtered by (One to Many) Table=CustomerBankAccounts, Column=EntryID.
		/// </summary>
		[ForeignKey(@"SenderFK")]
		[InverseProperty(@"WsSynenexUploadNewVendorsHdrSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK  {
			get {
				// Works like WsNibssppApiWsNibssppApiFK: null for a key below 1, otherwise a
				// single lookup by EntryID that is cached on the instance.
				if (SenderFK < 1) return null;
				if(_CustomerBankAccountSenderFK == null) {
					_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK).FirstOrDefault();
				}
				return _CustomerBankAccountSenderFK;
			}
		}
		private CustomerBankAccount _CustomerBankAccountSenderFK;

		#endregion

		#region [Sql]

        /// <summary>
        /// Static, so one assignment through SysDataSP changes the procedure used by every instance
        /// and every later call to the builders below.
        /// </summary>
        private static string _SysDataSP = "sysWsSynenexUploadNewVendorsHdr";

		/// <summary>
		/// The getter is private, so outside code can set the procedure name but never read it
		/// back.
		/// </summary>
		public static string SysDataSP{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { 
			return "exec " + SysDataSP + " @action='ALL'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ ",@SysRowVersion=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ ",@search=" + Utils.valNull(search)
				+ ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

		public static string RowFirst(int id, string search = "") { 
			return "exec " + SysDataSP + " @action='RowFirst'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ ",@SysRowVersion=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ ",@search=" + Utils.valNull(search)
				+ ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

		public static string RowLast(int id, string search = "") { 
			return "exec " + SysDataSP + " @action='RowLast'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ ",@SysRowVersion=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ ",@search=" + Utils.valNull(search)
				+ ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

		public static string RowPrevious(int id, string search = "") { 
			return "exec " + SysDataSP + " @action='RowPrevious'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ ",@SysRowVersion=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ ",@search=" + Utils.valNull(search)
				+ ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

		public static string RowNext(int id, string search = "") { 
			return "exec " + SysDataSP + " @action='RowNext'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
				+ ",@SysRowVersion=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
				+ ",@search=" + Utils.valNull(search)
				+ ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ "";
		}

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string ClientId { get { return _ClientId; } set { _ClientId = value; } }
		public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// The child lookup and ToStringUrlParameters treat a value below 1 as absent.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string HashValue { get { return _HashValue; } set { _HashValue = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string ScheduleId { get { return _ScheduleId; } set { _ScheduleId = value; } }
		/// <summary>
		/// Setting a new value does not clear _CustomerBankAccountSenderFK, so a parent that was
		/// already loaded keeps being returned.
		/// </summary>
		public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
		public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
		public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
		public string Status { get { return _Status; } set { _Status = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public System.Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Setting a new value does not clear _WsNibssppApiWsNibssppApiFK, so a parent that was
		/// already cached stays in place.
		/// </summary>
		public int WsNibssppApiFK { get { return _WsNibssppApiFK; } set { _WsNibssppApiFK = value; } }
	}
}
