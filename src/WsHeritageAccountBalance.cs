/*
 * Holds one row of the dbo balance table, with request and response fields, debit and credit
 * balances and two integer foreign keys. Its values are flattened into key=value text, and the
 * other string forms strip or swap those separators. The two parent rows are loaded through DTO
 * queries on first read and kept in private fields. Static methods build fetch query strings that
 * carry the shared static procedure name plus the session's user and session IDs.
 */
using System.Linq;
using System;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	/// <summary>
	///Table Name: tbWsHeritageAccountBalance
	/// </summary>
	[Table(name:"tbWsHeritageAccountBalance", Schema="dbo")]
	public partial class WsHeritageAccountBalance
	{

		public WsHeritageAccountBalance()
		{ }

		/// <summary>
		/// Static, so one value is shared by every instance and every static query builder below,
		/// and the SysDataSP setter changes it process-wide.
		/// </summary>
		private static string _SysDataSP = "spFetchWsHeritageAccountBalance";
		public string _ModelName { get { return "WsHeritageAccountBalance"; } }
		public string _TableName { get { return "tbWsHeritageAccountBalance"; } }
		/// <summary>
		/// Returns a fixed literal, so it does not follow a value assigned through SysDataSP.
		/// </summary>
		public string _SelectSQL { get { return "spFetchWsHeritageAccountBalance"; } }

		/// <summary>
		/// Strips ?, &amp; and = entirely, so keys and values run together, as in
		/// "EntryID5BatchIdB1", and cannot be split back into fields.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters(withParents:false).Replace("?","").Replace("&", "").Replace("=", ""); }
		/// <summary>
		/// Includes parents by default; &amp; becomes ■ and = becomes ▲, also inside nested parent
		/// text, and %20 turns into +.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "■").Replace("=", "▲").Replace("%20", "+"); }


		/// <summary>
		/// Writes pairs in fixed column order, skipping ints below 1, null or empty strings and
		/// null nullables, while RequestDate, IsDeleted and SysRowVersion are always written.
		/// Values are unescaped, and dates use culture-dependent ToString. With EntryID 5, BatchId
		/// "B1", both FKs 0 and the rest empty:
		/// "?EntryID=5&amp;BatchId=B1&amp;RequestDate=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
		/// With withParents, a FK of 1 or more embeds the parent's own string, which starts with
		/// "?", and reading it loads the parent row.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{ 
			return (
			"?"
			+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") // int 
			+ (WsHeritageAuthorizationTokenFK < 1 ? "" : withParents ? "WsHeritageAuthorizationToken=" + WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK.ToStringUrlParameters(withParents) + "&" : "WsHeritageAuthorizationTokenFK=" + WsHeritageAuthorizationTokenFK.ToString() + "&")// int 
			+ (string.IsNullOrEmpty(BatchId) ? "" : "BatchId=" + BatchId + "&")// string 
			+ (CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccount=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&")// int 
			+ "RequestDate=" + RequestDate.ToString() +  "&" // DateTime  
			+ (!ResponseDate.HasValue ? "" : "ResponseDate=" + ResponseDate.ToString() + "&")//(DateTime?) 
			+ (string.IsNullOrEmpty(Ccy) ? "" : "Ccy=" + Ccy + "&")// string 
			+ (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")// string 
			+ (string.IsNullOrEmpty(BankSortcode) ? "" : "BankSortcode=" + BankSortcode + "&")// string 
			+ (!DrAvailBal.HasValue ? "" : "DrAvailBal=" + DrAvailBal.ToString() + "&")//(decimal?) 
			+ (!CrAvailBal.HasValue ? "" : "CrAvailBal=" + CrAvailBal.ToString() + "&")//(decimal?) 
			+ (string.IsNullOrEmpty(ResponseCode) ? "" : "ResponseCode=" + ResponseCode + "&")// string 
			+ (string.IsNullOrEmpty(ResponseMsg) ? "" : "ResponseMsg=" + ResponseMsg + "&")// string 
			+ (string.IsNullOrEmpty(ResponseDesc) ? "" : "ResponseDesc=" + ResponseDesc + "&")// string 
			+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")//(int?) 
			+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")//(DateTime?) 
			+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")//(int?) 
			+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")//(DateTime?) 
			+ "IsDeleted=" + IsDeleted.ToString() +  "&" // Boolean  
			+ "SysRowVersion=" + SysRowVersion.ToString() + "&" // long 
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")// string 
			+ (!DrBookBal.HasValue ? "" : "DrBookBal=" + DrBookBal.ToString() + "&")//(decimal?) 
			+ (!CrBookBal.HasValue ? "" : "CrBookBal=" + CrBookBal.ToString() + "&")//(decimal?) 
			+ ""
			); 
		}

		public string ToStringUrl()
		{
			// Keeps = but drops the separators, giving "EntryID=5BatchId=B1...".
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
			
		}


		#region Relational Model


		[ForeignKey("WsHeritageAuthorizationTokenFK"), InverseProperty("WsHeritageAccountBalanceWsHeritageAuthorizationTokenFKs")]
		public virtual WsHeritageAuthorizationToken WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK
		{ 
		    // A FK below 1 returns null without querying. Otherwise the first read runs the SELECT
		    // and caches the first row; if none is found the field stays null and every later read
		    // queries again. The cache is not reset when the FK changes.
		    get { return WsHeritageAuthorizationTokenFK < 1 ? null : _WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK ?? (_WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK = DTO.WsHeritageAuthorizationToken_X("SELECT * FROM tbWsHeritageAuthorizationToken WHERE EntryID = " + WsHeritageAuthorizationTokenFK.ToString()).FirstOrDefault()); }
			
		}
		private WsHeritageAuthorizationToken _WsHeritageAuthorizationTokenWsHeritageAuthorizationTokenFK;

		[ForeignKey("CustomerBankAccountFK"), InverseProperty("WsHeritageAccountBalanceCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{ 
		    // Follows the same lazy load and caching rules as the token parent, keyed by
		    // CustomerBankAccountFK.
		    get { return CustomerBankAccountFK < 1 ? null : _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault()); }
			
		}
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;


		#endregion
	    #region DTO


		/// <summary>
		/// The getter is private, so outside code can only assign it, and an assignment redirects
		/// ALL and the Row methods for every caller afterwards.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		/// <summary>
		/// The search text passes through valNull and is then URI-escaped, and the numbers use the
		/// invariant culture, so pageNo 2 and pageSize 25 end the string with
		/// "&amp;pageNo=2&amp;pageSize=25".
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "?SPName=" + _SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&OtherValue=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
 
		/// <summary>
		/// The four Row methods share this prefix and differ only in the final key, First, Last,
		/// Previous or Next, which carries the id.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "?SPName=" + _SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&OtherValue=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search="")
		{
			return "?SPName=" + _SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&OtherValue=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search="")
		{
			return "?SPName=" + _SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&OtherValue=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search="")
		{
			return "?SPName=" + _SysDataSP + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&OtherValue=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	    #endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get; set; }
		public string BankSortcode { get; set; }
		public string BatchId { get; set; }
		public string Ccy { get; set; }
		public decimal? CrAvailBal { get; set; }
		public decimal? CrBookBal { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int CustomerBankAccountFK { get; set; }
		public decimal? DrAvailBal { get; set; }
		public decimal? DrBookBal { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public DateTime RequestDate { get; set; }
		public string ResponseCode { get; set; }
		public DateTime? ResponseDate { get; set; }
		public string ResponseDesc { get; set; }
		public string ResponseMsg { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsHeritageAuthorizationTokenFK { get; set; }
	}
}
