/*
 * Holds one balance row of tbWsSynenexBalance and turns it into quoted key=value strings that
 * callers pass on as SQL-style parameters. ToStringUrlParameters builds the base string, and
 * ToString, ToStringJson and ToStringUrl each rewrite it differently. The two parent rows, found
 * through WsNibssppApiFK and CustomerBankAccountFK, are loaded lazily by DTO queries and cached
 * per instance. The static ALL and Row* builders take no row data: they combine the shared
 * SysDataSP name with session values to form list and navigation request strings.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	[Table("tbWsSynenexBalance",Schema="dbo")]
	public partial class WsSynenexBalance
	{
		public WsSynenexBalance() { }
		/// <summary>
		/// Default procedure prefix, shared by every instance because it is static. Changing it
		/// through SysDataSP changes every later ALL and Row* string.
		/// </summary>
		private static string _SysDataSP = "uspWsSynenexBalance";
		
		public string _ModelName { get => "WsSynenexBalance"; }
		public string _TableName { get => "tbWsSynenexBalance"; }
		public string _SelectSQL { get => "SELECT * FROM tbWsSynenexBalance"; }

		/// <summary>
		/// Uses the form without parents, turns quoted 'null' and 'undefined' into NULL, then
		/// removes every ampersand, including any inside values, so
		/// "&amp;EntryID='5'&amp;ClientId=NULL" becomes "EntryID='5'ClientId=NULL".
		/// </summary>
		public override string ToString() => ToStringUrlParameters().Replace("'null'", "NULL").Replace("'undefined'", "NULL").Replace("&", "");
		/// <summary>
		/// Parents are nested by default. Ampersands are kept except where "&amp;amp;" becomes
		/// "-and-", "#039;" becomes an apostrophe, and every remaining lowercase "null", including
		/// one inside a text value, becomes NULL.
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("'null'", "NULL").Replace("'undefined'", "NULL").Replace("#039;", "'").Replace("&amp;", "-and-").Replace("null", "NULL");

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		/// <summary>
		/// Each field becomes &amp;Name='value'. An EntryID below 1, a null or empty string, or a
		/// nullable with no value becomes NULL. BalanceDate, IsDeleted and SysRowVersion are always
		/// quoted. A key below 1 leaves its field out entirely. With withParents, the parent's own
		/// string replaces the key, which runs that parent's lazy query. Values go in unescaped,
		/// and the "&amp;End=End" marker always closes the string.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => $"&EntryID={(EntryID >= 1 ? "'" + EntryID.ToString() + "'" : "NULL")}" + (WsNibssppApiFK < 1 ? "" : withParents ? "&WsNibssppApiWsNibssppApiFK=" + WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) : "&WsNibssppApiFK='" + WsNibssppApiFK.ToString() + "'") + $"&ClientId={(string.IsNullOrEmpty(ClientId) ? "NULL" : "'" + ClientId + "'")}" + $"&BankSortCode={(string.IsNullOrEmpty(BankSortCode) ? "NULL" : "'" + BankSortCode + "'")}" + $"&AccountNumber={(string.IsNullOrEmpty(AccountNumber) ? "NULL" : "'" + AccountNumber + "'")}" + $"&AccountName={(string.IsNullOrEmpty(AccountName) ? "NULL" : "'" + AccountName + "'")}" + "&BalanceDate='" + BalanceDate + "'" + $"&DrAmount={(!DrAmount.HasValue ? "NULL" : "'" + DrAmount.ToString() + "'")}" + $"&Status={(string.IsNullOrEmpty(Status) ? "NULL" : "'" + Status + "'")}" + $"&Reason={(string.IsNullOrEmpty(Reason) ? "NULL" : "'" + Reason + "'")}" + $"&DateStamp={(!DateStamp.HasValue ? "NULL" : "'" + DateStamp.ToString() + "'")}" + (CustomerBankAccountFK < 1 ? "" : withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) : "&CustomerBankAccountFK='" + CustomerBankAccountFK.ToString() + "'") + $"&CreatedBy={(!CreatedBy.HasValue ? "NULL" : "'" + CreatedBy.ToString() + "'")}" + $"&CreatedOn={(!CreatedOn.HasValue ? "NULL" : "'" + CreatedOn.ToString() + "'")}" + $"&UpdatedBy={(!UpdatedBy.HasValue ? "NULL" : "'" + UpdatedBy.ToString() + "'")}" + $"&UpdatedOn={(!UpdatedOn.HasValue ? "NULL" : "'" + UpdatedOn.ToString() + "'")}" + $"&IsDeleted='{IsDeleted}'" + $"&SysRowVersion='{SysRowVersion}'" + $"&SysRef={(string.IsNullOrEmpty(SysRef) ? "NULL" : "'" + SysRef + "'")}" + $"&CrAmount={(!CrAmount.HasValue ? "NULL" : "'" + CrAmount.ToString() + "'")}" + "&End=End";
		/// <summary>
		/// Only the label "&amp;EntryID=" is removed, not its value:
		/// "&amp;EntryID='7'&amp;ClientId='A'&amp;End=End" becomes "'7'ClientId='A'".
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters().Replace("&EntryID=", "").Replace("&End=End", "").Replace("&", "");

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _WsNibssppApiFK;

		/// <summary>
		/// Queries only when WsNibssppApiFK is 1 or more, so 0 or a negative key always gives null
		/// without touching the database.
		/// </summary>
		[ForeignKey("WsNibssppApiFK"), InverseProperty("WsSynenexBalanceWsNibssppApiFKs")]
		public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK
		{
			get
			{
				WsNibssppApi result;
				if (WsNibssppApiFK >= 1)
				{
					// Returns the cached row if one exists. Otherwise it runs the query and stores
					// the first match. When no row matches, the cache stays null and the next read
					// queries again.
					result = _WsNibssppApiWsNibssppApiFK ?? (_WsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID=" + WsNibssppApiFK.ToString()).FirstOrDefault());
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _ClientId;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _BankSortCode;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _AccountNumber;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _AccountName;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime _BalanceDate;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Decimal> _DrAmount;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _Status;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _Reason;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _DateStamp;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _CustomerBankAccountFK;

		/// <summary>
		/// Same lazy pattern as the WsNibssppApi parent, against tbCustomerBankAccount and keyed by
		/// CustomerBankAccountFK.
		/// </summary>
		[ForeignKey("CustomerBankAccountFK"), InverseProperty("WsSynenexBalanceCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				CustomerBankAccount result;
				if (CustomerBankAccountFK >= 1)
				{
					result = _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault());
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean _IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int64 _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _SysRef;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Decimal> _CrAmount;
		/// <summary>
		/// Per-instance caches that only the navigation getters fill. Nothing in this class clears
		/// them.
		/// </summary>
		private WsNibssppApi _WsNibssppApiWsNibssppApiFK;
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		/// <summary>
		/// The public setter and private getter let outside code redirect the procedure name but
		/// not read it. Because the field is static, one assignment affects every caller.
		/// </summary>
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		/// <summary>
		/// Missing session values fall back to "0", and search is passed through Utils.valNull and
		/// URI-escaped. With the defaults the string ends in "&amp;pageNo=1&amp;pageSize=25" after
		/// the "~uspWsSynenexBalanceLST?" prefix.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "~" + SysDataSP + "LST" + $"?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $"&SessionDownloadID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&search={System.Uri.EscapeDataString(Utils.valNull(search))}" + $"&pageNo={pageNo}" + $"&pageSize={pageSize}";
		/// <summary>
		/// Same prefix and search as ALL, but a single rowFirst anchor replaces paging. RowLast,
		/// RowPrevious and RowNext differ only in that parameter's name, and each passes id through
		/// unchanged.
		/// </summary>
		public static string RowFirst(int id, string search = "") => "~" + SysDataSP + "LST" + $"?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $"&SessionDownloadID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&search={System.Uri.EscapeDataString(Utils.valNull(search))}" + $"&rowFirst={id}";
		public static string RowLast(int id, string search = "") => "~" + SysDataSP + "LST" + $"?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $"&SessionDownloadID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&search={System.Uri.EscapeDataString(Utils.valNull(search))}" + $"&rowLast={id}";
		public static string RowPrevious(int id, string search = "") => "~" + SysDataSP + "LST" + $"?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $"&SessionDownloadID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&search={System.Uri.EscapeDataString(Utils.valNull(search))}" + $"&rowPrevious={id}";
		public static string RowNext(int id, string search = "") => "~" + SysDataSP + "LST" + $"?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $"&SessionDownloadID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + $"&search={System.Uri.EscapeDataString(Utils.valNull(search))}" + $"&rowNext={id}";
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public System.String AccountName { get { return _AccountName; } set { _AccountName = value; } }
		public System.String AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
		/// <summary>
		/// Not nullable, so an unset value is DateTime.MinValue and is still written quoted. It is
		/// formatted with the current culture's DateTime.ToString, as are the other dates and
		/// amounts in the serializer.
		/// </summary>
		public System.DateTime BalanceDate { get { return _BalanceDate; } set { _BalanceDate = value; } }
		public System.String BankSortCode { get { return _BankSortCode; } set { _BankSortCode = value; } }
		public System.String ClientId { get { return _ClientId; } set { _ClientId = value; } }
		public System.Nullable<System.Decimal> CrAmount { get { return _CrAmount; } set { _CrAmount = value; } }
		public System.Nullable<System.Int32> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// Values below 1 mean no customer bank account: the serializer omits the field and the
		/// navigation getter returns null.
		/// </summary>
		public System.Int32 CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
		public System.Nullable<System.DateTime> DateStamp { get { return _DateStamp; } set { _DateStamp = value; } }
		public System.Nullable<System.Decimal> DrAmount { get { return _DrAmount; } set { _DrAmount = value; } }
		/// <summary>
		/// Values below 1 serialize as NULL rather than as a quoted number.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public System.Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public System.String Reason { get { return _Reason; } set { _Reason = value; } }
		public System.String Status { get { return _Status; } set { _Status = value; } }
		public System.String SysRef { get { return _SysRef; } set { _SysRef = value; } }
		/// <summary>
		/// Always written quoted, even when 0.
		/// </summary>
		public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public System.Nullable<System.Int32> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Values below 1 mean no WsNibssppApi parent, with the same effect as for
		/// CustomerBankAccountFK.
		/// </summary>
		public System.Int32 WsNibssppApiFK { get { return _WsNibssppApiFK; } set { _WsNibssppApiFK = value; } }
		// Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on WsSynenexBalance.
		public int Iid { get; set; }
		/// <summary>
		/// These auto-properties have no backing field and do not appear in any serialized string
		/// above.
		/// </summary>
		public bool IsPopup { get; set; }
		public string MailerBaseUrl { get; set; }
		public string RequestUrl { get; set; }
		public string TestAppReplAt { get; set; }
		public string TestAppUrl { get; set; }
	}
}
