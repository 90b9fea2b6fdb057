/*
 * Maps one row of an account-statement table and turns it into query strings for a
 * stored-procedure search service. ToStringUrlParameters builds the key=value text, and ToString,
 * ToStringJson and ToStringUrl reshape that text by string replacement. Parent records are fetched
 * through the DTO helpers when a foreign key is set and kept on the instance; the withParents flag
 * makes serialization pull those parents in. The static search builders share one procedure name
 * and always begin with the session's user and session identity.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbWsJalraviaAccountStmt", Schema = "dbo")]
	public partial class WsJalraviaAccountStmt
	{
		/// <summary>
		/// Static, so one assignment changes the procedure for every instance and every search
		/// builder below. The private getter means it can be read only inside these query strings.
		/// </summary>
		public static String SysDataSP { private get; set; } = "uspWsJalraviaAccountStmt_S";

		public String _ModelName { get { return "WsJalraviaAccountStmt"; } }
		public String _TableName { get { return "tbWsJalraviaAccountStmt"; } }
		public String _SelectSQL { get { return "SELECT * FROM dbo.vw_tbWsJalraviaAccountStmt "; } }

		#region Model

		/// <summary>
		/// Drops "=" entirely, so each key and value run together. EntryID 5 with nothing else set
		/// gives text starting "EntryID5, AccountNumber, ", and the text always ends in ", "
		/// because the final "&amp;" is replaced too.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", ", ").Replace("?", "").Replace("=", "");
		}

		/// <summary>
		/// Defaults to withParents true, so each set foreign key is replaced by its parent's own
		/// serialized text, which can cost a database lookup per parent. Single quotes become \"
		/// and tabs and CRLF become escape sequences, while "=" is kept.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "").Replace("'", @"\""").Replace("\t", @"\t").Replace("\r\n", @"\r\n");
		}

		/// <summary>
		/// Every fixed key is emitted even when its value is empty, and each pair ends with
		/// "&amp;", so the result always ends in "&amp;". Integer keys below 1 and null nullable
		/// keys are left out together with their name. StartDate, EndDate and RequestDate are
		/// non-nullable, so they always print in the current culture's date format. For example,
		/// EntryID 0 gives "?EntryID=&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
			"EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
			(WsJalraviaApiFK < 1 ? "" : (withParents ? "WsJalraviaApiWsJalraviaApiFK=" + WsJalraviaApiWsJalraviaApiFK.ToStringUrlParameters(withParents) + "&" : "WsJalraviaApiFK=" + WsJalraviaApiFK.ToString() + "&")) +
			(CustomerBankAccountFK < 1 ? "" : (withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&")) +
			"AccountNumber=" + (string.IsNullOrEmpty(AccountNumber) ? "" : AccountNumber) + "&" +
			"StartDate=" + (StartDate == null ? "" : StartDate.ToString()) + "&" +
			"EndDate=" + (EndDate == null ? "" : EndDate.ToString()) + "&" +
			"RequestDate=" + (RequestDate == null ? "" : RequestDate.ToString()) + "&" +
			"ResponseCode=" + (string.IsNullOrEmpty(ResponseCode) ? "" : ResponseCode) + "&" +
			"CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
			"CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
			"UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
			"UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
			"IsDeleted=" + (IsDeleted).ToString() + "&" +
			"SysRowVersion=" + SysRowVersion.ToString() + "&" +
			"SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" +
			"DateConfirmed=" + (DateConfirmed == null ? "" : DateConfirmed.ToString()) + "&" +
			(CustomerMandateFK == null ? "" : (withParents ? "CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&" : "CustomerMandateFK=" + CustomerMandateFK.ToString() + "&")) +
			(IppFundingAccountFK == null ? "" : (withParents ? "IppFundingAccountIppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "&" : "IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "&")) +
			"";
		}

		/// <summary>
		/// Removes "?" and "&amp;" but keeps "=", so "?EntryID=5&amp;AccountNumber=X&amp;" becomes
		/// "EntryID=5AccountNumber=X".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		#endregion


		#region Relationships

		/// <summary>
		/// Queries again on every call, because nothing is cached. sqlFilter is appended as it
		/// stands after the key, so it needs its own leading "&amp;". EntryID 7 with
		/// "&amp;IsDeleted=0" sends "&amp;WsJalraviaAccountStmtFK=7&amp;IsDeleted=0".
		/// </summary>
		public virtual async Task<ICollection<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTransWsJalraviaAccountStmtFKs(string sqlFilter = "")
		{
			return DTO.WsJalraviaAccountStmtTrans_X("&WsJalraviaAccountStmtFK=" + EntryID + sqlFilter);
		}

		/// <summary>
		/// Remembers the loaded parent for this instance's lifetime. Changing WsJalraviaApiFK
		/// afterwards still returns the old cached object.
		/// </summary>
		private WsJalraviaApi WsJalraviaApiWsJalraviaApiFK_Cached = null;

		[ForeignKey("WsJalraviaApiFK")]
		[InverseProperty("WsJalraviaAccountStmtWsJalraviaApiFKs")]
		public virtual WsJalraviaApi WsJalraviaApiWsJalraviaApiFK
		{
			get
			{
				// A key below 1 returns null without touching the database; otherwise the first
				// matching row is loaded once and cached.
				return (this.WsJalraviaApiFK < 1 ? null : this.WsJalraviaApiWsJalraviaApiFK_Cached ?? (this.WsJalraviaApiWsJalraviaApiFK_Cached = DTO.WsJalraviaApi_X("SELECT * FROM tbWsJalraviaApi WHERE EntryID = " + this.WsJalraviaApiFK).FirstOrDefault()));
			}
		}

		/// <summary>
		/// As with the cached API parent, a lookup that finds no row stores null, so each later
		/// read runs the query again.
		/// </summary>
		private CustomerBankAccount CustomerBankAccountCustomerBankAccountFK_Cached = null;

		[ForeignKey("CustomerBankAccountFK")]
		[InverseProperty("WsJalraviaAccountStmtCustomerBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get
			{
				return (this.CustomerBankAccountFK < 1 ? null : this.CustomerBankAccountCustomerBankAccountFK_Cached ?? (this.CustomerBankAccountCustomerBankAccountFK_Cached = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK).FirstOrDefault()));
			}
		}

		private CustomerMandate CustomerMandateCustomerMandateFK_Cached = null;

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsJalraviaAccountStmtCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			get
			{
				// Only a null key skips the lookup. Unlike the integer keys above, a key of 0
				// still runs the query.
				return (this.CustomerMandateFK == null ? null : this.CustomerMandateCustomerMandateFK_Cached ?? (this.CustomerMandateCustomerMandateFK_Cached = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + this.CustomerMandateFK).FirstOrDefault()));
			}
		}

		private IppFundingAccount IppFundingAccountIppFundingAccountFK_Cached = null;

		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("WsJalraviaAccountStmtIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get
			{
				return (this.IppFundingAccountFK == null ? null : this.IppFundingAccountIppFundingAccountFK_Cached ?? (this.IppFundingAccountIppFundingAccountFK_Cached = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + this.IppFundingAccountFK).FirstOrDefault()));
			}
		}


		#endregion
		#region Sql Search functions

		/// <summary>
		/// The defaults give page 1 with 25 rows. Only the search text is URL-escaped, and the page
		/// numbers use the invariant culture so their format does not depend on the thread culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "?SysDataSP=" + SysDataSP + "&SysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}

		/// <summary>
		/// RowLast, RowPrevious and RowNext produce exactly this same string, so nothing in the
		/// query itself marks which of first, last, previous or next is meant.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&SysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowLast(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&SysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&SysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		public static string RowNext(int id, string search = "")
		{
			return "?SysDataSP=" + SysDataSP + "&SysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SysSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(CultureInfo.InvariantCulture) + "";
		}

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value of 0 or less counts as no parent: serialization omits the key and the navigation
		/// property returns null.
		/// </summary>
		public int CustomerBankAccountFK { get; set; }
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public DateTime EndDate { get; set; }
		public int EntryID { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public bool IsDeleted { get; set; }
		public DateTime RequestDate { get; set; }
		public string ResponseCode { get; set; }
		public DateTime StartDate { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Non-nullable, so serialization always includes it, even when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsJalraviaApiFK { get; set; }
	}
}
