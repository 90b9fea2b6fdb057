/*
 * Represents one account balance request and its response as a row of tbWsJalraviaAccountBalance,
 * with debit and credit balances, currency and audit columns. It renders the row as hand-built
 * key:value text in three escape variants. Four parent rows are loaded on demand through DTO
 * queries and cached in private fields. Static helpers build the text of a single EXEC call to a
 * shared stored procedure, carrying the session user, the session ID, a search term, and paging or
 * row-navigation settings.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table("tbWsJalraviaAccountBalance", Schema = "dbo")]
	public partial class WsJalraviaAccountBalance
	{
		/// <summary>
		/// Caches for the lazy parent getters below. Nothing clears them, so a parent already
		/// loaded is still returned after its key property changes.
		/// </summary>
		private WsJalraviaApi _wsJalraviaApi;
		private CustomerBankAccount _customerBankAccount;
		private CustomerMandate _customerMandate;
		private IppFundingAccount _ippFundingAccount;

		public WsJalraviaAccountBalance()
		{
		}



		public string _ModelName { get { return "WsJalraviaAccountBalance"; } }

		public string _TableName { get { return "tbWsJalraviaAccountBalance"; } }

		/// <summary>
		/// Lists from the vwWsJalraviaAccountBalances view rather than from the table named above.
		/// </summary>
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwWsJalraviaAccountBalances]"; } }


		/// <summary>
		/// Escapes backslashes and double quotes and drops single quotes, so the parent-free
		/// rendering can be embedded inside a quoted string.
		/// </summary>
		public override string ToString()
		{ return ToStringUrlParameters(false).Replace(@"\", @"\\").Replace(@"""", @"\""").Replace("'", ""); }

		/// <summary>
		/// Includes parents by default, and also escapes forward slashes. Every nested parent
		/// therefore goes through the same escaping once, at this outer level.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{ return ToStringUrlParameters(withParents).Replace(@"\", @"\\").Replace(@"""", @"\""").Replace(@"\\""", @"\\\""").Replace(@"/", @"\/").Replace("'", ""); }


		/// <summary>
		/// Required keys are left out when below 1 and nullable keys when null; every other column
		/// is always written, as null when empty. Values are not escaped, and numbers and dates use
		/// the current culture. With withParents, each parent's own rendering is nested in place of
		/// its key. That runs the lazy getter's query and needs the parent row to exist, because
		/// the nested call is made on the getter's result.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
			"{"
			+ ""
			+ (EntryID < 1 ? "" : @"""EntryID"":" + EntryID.ToString() + ",")
			+ (WsJalraviaApiFK < 1 ? "" : withParents ? @"""WsJalraviaApiWsJalraviaApiFK"":" + WsJalraviaApiWsJalraviaApiFK.ToStringUrlParameters(withParents) + "," : @"""WsJalraviaApiFK"":" + WsJalraviaApiFK.ToString() + ",")
			+ (CustomerBankAccountFK < 1 ? "" : withParents ? @"""CustomerBankAccountCustomerBankAccountFK"":" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "," : @"""CustomerBankAccountFK"":" + CustomerBankAccountFK.ToString() + ",")
			+ (string.IsNullOrEmpty(AccountNumber) ? @"""AccountNumber"":null," : @"""AccountNumber"":""" + AccountNumber + @""",")
			+ @"""RequestDate"":""" + RequestDate.ToString() + @""","
			+ (string.IsNullOrEmpty(ResponseCode) ? @"""ResponseCode"":null," : @"""ResponseCode"":""" + ResponseCode + @""",")
			+ (!DrBalance.HasValue ? @"""DrBalance"":null," : @"""DrBalance"":" + DrBalance.ToString() + ",")
			+ (!CrBalance.HasValue ? @"""CrBalance"":null," : @"""CrBalance"":" + CrBalance.ToString() + ",")
			+ (string.IsNullOrEmpty(this.Currency) ? @"""Currency"":null," : @"""Currency"":""" + this.Currency + @""",")
			+ (!DrBookBalance.HasValue ? @"""DrBookBalance"":null," : @"""DrBookBalance"":" + DrBookBalance.ToString() + ",")
			+ (!CrBookBalance.HasValue ? @"""CrBookBalance"":null," : @"""CrBookBalance"":" + CrBookBalance.ToString() + ",")
			+ (!DrAvailableBalance.HasValue ? @"""DrAvailableBalance"":null," : @"""DrAvailableBalance"":" + DrAvailableBalance.ToString() + ",")
			+ (!CrAvailableBalance.HasValue ? @"""CrAvailableBalance"":null," : @"""CrAvailableBalance"":" + CrAvailableBalance.ToString() + ",")
			+ @"""ResponseDate"":""" + ResponseDate.ToString() + @""","
			+ (!CreatedBy.HasValue ? @"""CreatedBy"":null," : @"""CreatedBy"":" + CreatedBy.ToString() + ",")
			+ (!CreatedOn.HasValue ? @"""CreatedOn"":null," : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",")
			+ (!UpdatedBy.HasValue ? @"""UpdatedBy"":null," : @"""UpdatedBy"":" + UpdatedBy.ToString() + ",")
			+ (!UpdatedOn.HasValue ? @"""UpdatedOn"":null," : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",")
			+ @"""IsDeleted"":""" + IsDeleted.ToString() + @""","
			+ @"""SysRowVersion"":" + SysRowVersion.ToString() + ","
			+ (string.IsNullOrEmpty(SysRef) ? @"""SysRef"":null," : @"""SysRef"":""" + SysRef + @""",")
			+ (!DateConfirmed.HasValue ? @"""DateConfirmed"":null," : @"""DateConfirmed"":""" + DateConfirmed.ToString() + @""",")
			+ (!CustomerMandateFK.HasValue ? "" : withParents ? @"""CustomerMandateCustomerMandateFK"":" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "," : @"""CustomerMandateFK"":" + CustomerMandateFK.ToString() + ",")
			+ (!IppFundingAccountFK.HasValue ? "" : withParents ? @"""IppFundingAccountIppFundingAccountFK"":" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "," : @"""IppFundingAccountFK"":" + IppFundingAccountFK.ToString() + ",")
			+ @""""
			+ "}";
		}


		/// <summary>
		/// Strips braces and every double quote from the parent-free rendering, giving text like
		/// EntryID:5,WsJalraviaApiFK:2,AccountNumber:null,...
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(@"{", "").Replace(@"""", "").Replace(@"}", "");
		}

		[InverseProperty("WsJalraviaAccountBalanceWsJalraviaApiFKs")]
		[ForeignKey("WsJalraviaApiFK")]
		public virtual WsJalraviaApi WsJalraviaApiWsJalraviaApiFK
		{
			// A key below 1 returns null without any query. Otherwise the first access runs the
			// query and caches its row. If no row matches, FirstOrDefault yields null, the cache
			// stays null, and every later access queries again.
			get { return WsJalraviaApiFK < 1 ? null : (_wsJalraviaApi == null) ? (_wsJalraviaApi = DTO.WsJalraviaApi_X("SELECT * FROM tbWsJalraviaApi WHERE EntryID = " + WsJalraviaApiFK.ToString()).FirstOrDefault()) : _wsJalraviaApi; }
		}

		[InverseProperty("WsJalraviaAccountBalanceCustomerBankAccountFKs")]
		[ForeignKey("CustomerBankAccountFK")]
		public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
		{
			get { return CustomerBankAccountFK < 1 ? null : (_customerBankAccount == null) ? (_customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault()) : _customerBankAccount; }
		}

		[InverseProperty("WsJalraviaAccountBalanceCustomerMandateFKs")]
		[ForeignKey("CustomerMandateFK")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK
		{
			// For nullable keys only null skips the query, so a key of 0 still runs a lookup.
			get { return !CustomerMandateFK.HasValue ? null : (_customerMandate == null) ? (_customerMandate = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault()) : _customerMandate; }
		}

		[InverseProperty("WsJalraviaAccountBalanceIppFundingAccountFKs")]
		[ForeignKey("IppFundingAccountFK")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
		{
			get { return !IppFundingAccountFK.HasValue ? null : (_ippFundingAccount == null) ? (_ippFundingAccount = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK.ToString()).FirstOrDefault()) : _ippFundingAccount; }
		}



		/// <summary>
		/// Shared by every instance and every builder below. Outside code can replace it, but only
		/// this class can read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "Sp_SysData";

		/// <summary>
		/// Doubles single quotes so the value stays inside one T-SQL string literal, turning it's
		/// into it''s. A null input stays null, and concatenation then adds nothing.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Arguments are positional 'Name=value' literals, and the filter and paging ones carry a
		/// leading "-- " inside the literal. Page values use the invariant culture so digits are
		/// plain. For example, ALL("x", 2, 25) ends with '-- Filter_RowsSearch=x','--
		/// Pages_PageNumber=2','-- Pages_PageSize=25'.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + @" 'UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',"
			+ @"'SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ @"','-- Filter_RowsSearch=" + SqlText(search) + @"',"
			+ @"'-- Pages_PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"',"
			+ @"'-- Pages_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
		}

		/// <summary>
		/// Same session and search header as the listing, followed by the row ID and no direction
		/// flag.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + @" 'UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',"
			+ @"'SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ @"','-- Filter_RowsSearch=" + SqlText(search) + @"',"
			+ @"'-- Filter_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
		}

		/// <summary>
		/// Puts a Last flag between the search term and the row ID; the ID stays the final
		/// argument.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + @" 'UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',"
			+ @"'SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ @"','-- Filter_RowsSearch=" + SqlText(search) + @"',"
			+ @"'-- Last=TRUE',"
			+ @"'-- Filter_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
		}

		/// <summary>
		/// Same layout, with a Previous flag instead of Last.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + @" 'UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',"
			+ @"'SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ @"','-- Filter_RowsSearch=" + SqlText(search) + @"',"
			+ @"'-- Previous=TRUE',"
			+ @"'-- Filter_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
		}

		/// <summary>
		/// Same layout, with a Next flag instead of Last.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + @" 'UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',"
			+ @"'SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ @"','-- Filter_RowsSearch=" + SqlText(search) + @"',"
			+ @"'-- Next=TRUE',"
			+ @"'-- Filter_EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
		}


		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string AccountNumber { get; set; }
		public decimal? CrAvailableBalance { get; set; }
		public decimal? CrBalance { get; set; }
		public decimal? CrBookBalance { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string Currency { get; set; }
		/// <summary>
		/// Required key; 0 counts as unset both when rendering and in the parent getter.
		/// </summary>
		public int CustomerBankAccountFK { get; set; }
		/// <summary>
		/// Nullable key; only null counts as unset.
		/// </summary>
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public decimal? DrAvailableBalance { get; set; }
		public decimal? DrBalance { get; set; }
		public decimal? DrBookBalance { get; set; }
		/// <summary>
		/// Rendering leaves this out while it is below 1.
		/// </summary>
		public int EntryID { get; set; }
		public int? IppFundingAccountFK { get; set; }
		/// <summary>
		/// Always rendered as a quoted True or False, not as a JSON boolean.
		/// </summary>
		public bool IsDeleted { get; set; }
		public DateTime RequestDate { get; set; }
		public string ResponseCode { get; set; }
		public DateTime ResponseDate { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always rendered, even when 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int WsJalraviaApiFK { get; set; }
	}

}
