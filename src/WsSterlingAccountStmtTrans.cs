/*
 * Maps rows of the dbo.tbWsSterlingAccountStmtTrans table to objects and turns them into query
 * text. ToStringUrlParameters is the one serializer: it builds a "?key=value&..." string from the
 * set columns, and ToString, ToStringJson and ToStringUrl only rewrite its separators. The two
 * navigation properties load the parent statement and the counterparty bank account through DTO
 * queries on first read, then keep them in private fields. The static builders compose SELECT text
 * over the table function named in the shared SysDataSP, passing the session's user and session
 * IDs.
 */
using System.Linq;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models;

[Table("tbWsSterlingAccountStmtTrans", Schema = "dbo")]
public partial class WsSterlingAccountStmtTrans
{
	/// <summary>
	/// Cache for the parent statement. It is filled on first read of the navigation property and
	/// never cleared here, so after WsSterlingAccountStmtFK changes, the getter still returns the
	/// earlier parent.
	/// </summary>
	private WsSterlingAccountStmt _WsSterlingAccountStmtWsSterlingAccountStmtFK;

	private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;

	public string _ModelName => "WsSterlingAccountStmtTrans";

	public string _TableName => "[dbo].[tbWsSterlingAccountStmtTrans]";

	public string _SelectSQL => "SELECT [dbo].[tbWsSterlingAccountStmtTrans].* FROM [dbo].[tbWsSterlingAccountStmtTrans]";

	/// <summary>
	/// This field is static, so one value is shared by every instance and by every call to ALL and
	/// the Row builders. Assigning SysDataSP redirects all of them at once.
	/// </summary>
	private static string _SysDataSP = "sysSPEditDataJS_tbWsSterlingAccountStmtTrans";

	public WsSterlingAccountStmtTrans()
	{
	}

	public override string ToString()
	{
		// Uses the same replacements as ToStringJson except that "=" is dropped, so
		// "?Qry=1&EntryID=5&Qry=0" becomes {"Qry1","EntryID5","Qry0 with keys and values run
		// together.
		return ToStringUrlParameters().Replace("&", "\",\"").Replace("?", "{\"").Replace("=", "");
	}

	public string ToStringJson(bool withParents = true)
	{
		// Turns "?Qry=1&EntryID=5&Qry=0" into {"Qry":"1","EntryID":"5","Qry":"0, and then escapes
		// every square bracket with a backslash. withParents defaults to true here, so parents are
		// loaded and their parameters are inlined.
		return ToStringUrlParameters(withParents).Replace("&", "\",\"").Replace("?", "{\"").Replace("=", "\":\"").Replace("[", "\\[")
			.Replace("]", "\\]");
	}

	public string ToStringUrlParameters(bool withParents = false)
	{
		// Each column is appended only when it is set: strings when non-empty, nullables when
		// non-null, and the two int keys when at least 1. TransactionDate, IsDeleted and
		// SysRowVersion are always written. Every pair is followed by "&Qry=0", and only the
		// leading Qry is 1. With withParents, a foreign key is replaced by the parent's own
		// parameter string, which forces the lazy load. Dates and decimals go through ToString in
		// the current culture.
		return "?" + "Qry=1" + ((EntryID < 1) ? "" : ("&EntryID=" + EntryID + "&Qry=0")) + ((WsSterlingAccountStmtFK < 1) ? "" : (withParents ? ("&" + WsSterlingAccountStmtWsSterlingAccountStmtFK.ToStringUrlParameters(withParents)) : ("&WsSterlingAccountStmtFK=" + WsSterlingAccountStmtFK + "&Qry=0"))) + (string.IsNullOrEmpty(RefNumber) ? "" : ("&RefNumber=" + RefNumber + "&Qry=0")) + "&TransactionDate=" + TransactionDate + "&Qry=0" + ((ValueDate == null) ? "" : ("&ValueDate=" + ValueDate + "&Qry=0")) + ((DrAmount == null) ? "" : ("&DrAmount=" + DrAmount + "&Qry=0")) + ((CrAmount == null) ? "" : ("&CrAmount=" + CrAmount + "&Qry=0")) + (string.IsNullOrEmpty(DC) ? "" : ("&DC=" + DC + "&Qry=0")) + (string.IsNullOrEmpty(Remark) ? "" : ("&Remark=" + Remark + "&Qry=0")) + ((DrBalanceAfterTransaction == null) ? "" : ("&DrBalanceAfterTransaction=" + DrBalanceAfterTransaction + "&Qry=0")) + ((CrBalanceAfterTransaction == null) ? "" : ("&CrBalanceAfterTransaction=" + CrBalanceAfterTransaction + "&Qry=0")) + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "" : ("&TransPartyBankSortcode=" + TransPartyBankSortcode + "&Qry=0")) + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "" : ("&TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "&Qry=0")) + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "" : ("&TransPartyEmailCsv=" + TransPartyEmailCsv + "&Qry=0")) + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "" : ("&TransPartyPhoneCsv=" + TransPartyPhoneCsv + "&Qry=0")) + (string.IsNullOrEmpty(BankUniqueID) ? "" : ("&BankUniqueID=" + BankUniqueID + "&Qry=0")) + ((TransPartyBankAccountFK == null) ? "" : (withParents ? ("&" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents)) : ("&TransPartyBankAccountFK=" + TransPartyBankAccountFK + "&Qry=0"))) + ((CreatedBy == null) ? "" : ("&CreatedBy=" + CreatedBy + "&Qry=0")) + ((CreatedOn == null) ? "" : ("&CreatedOn=" + CreatedOn + "&Qry=0")) + ((UpdatedBy == null) ? "" : ("&UpdatedBy=" + UpdatedBy + "&Qry=0")) + ((UpdatedOn == null) ? "" : ("&UpdatedOn=" + UpdatedOn + "&Qry=0")) + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&Qry=0" + (string.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + "&Qry=0")) + "&Qry=0";
	}

	public string ToStringUrl()
	{
		// The order matters: "&Qry=0" is removed before the remaining "&", or stray "Qry=0" pieces
		// would stay. For example, "?Qry=1&EntryID=5&Qry=0" yields "Qry=1EntryID=5".
		return ToStringUrlParameters().Replace("?", "").Replace("&Qry=0", "").Replace("&", "");
	}

	[ForeignKey("WsSterlingAccountStmtFK")]
	[InverseProperty("WsSterlingAccountStmtTransWsSterlingAccountStmtFKs")]
	public virtual WsSterlingAccountStmt WsSterlingAccountStmtWsSterlingAccountStmtFK
	{
		get
		{
			// A key below 1 means there is no parent, so no query is sent and null is returned.
			if (WsSterlingAccountStmtFK >= 1)
			{
				// If the query returns no row, the field stays null, so every later read sends the
				// query again.
				return _WsSterlingAccountStmtWsSterlingAccountStmtFK ?? (_WsSterlingAccountStmtWsSterlingAccountStmtFK = DTO.WsSterlingAccountStmt_X("SELECT * FROM tbWsSterlingAccountStmt WHERE EntryID=" + WsSterlingAccountStmtFK).FirstOrDefault());
			}
			return null;
		}
	}

	[InverseProperty("WsSterlingAccountStmtTransTransPartyBankAccountFKs")]
	[ForeignKey("TransPartyBankAccountFK")]
	public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
	{
		get
		{
			// Unlike the statement key, any value here triggers the lookup, including 0 or a
			// negative number.
			if (TransPartyBankAccountFK.HasValue)
			{
				return _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + TransPartyBankAccountFK).FirstOrDefault());
			}
			return null;
		}
	}

	public static string SysDataSP
	{
		// The getter is private, so only this class's builders read the name; outside code can
		// only set it.
		private get
		{
			return _SysDataSP;
		}
		set
		{
			_SysDataSP = value;
		}
	}

	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		// Both session values default to "0" when absent. The search text is appended after "
		// Qry=1" inside a double-quoted argument. The page number and size are formatted with the
		// invariant culture, so they stay plain digits.
		return "SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", \" Qry=1" + ErpWeb.Services.MyCode.Utils.valNull(search) + "\", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
	}

	public static string RowFirst(int id, string search = "")
	{
		// The Row builders take no page arguments. They put RowOption and the current row's id in
		// the search argument: 1 here, while RowLast, RowPrevious and RowNext send 4, 3 and 2.
		return "SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", \" Qry=1" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&RowOption=1&RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\")";
	}

	public static string RowLast(int id, string search = "")
	{
		return "SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", \" Qry=1" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&RowOption=4&RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\")";
	}

	public static string RowPrevious(int id, string search = "")
	{
		return "SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", \" Qry=1" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&RowOption=3&RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\")";
	}

	public static string RowNext(int id, string search = "")
	{
		return "SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + ", \" Qry=1" + ErpWeb.Services.MyCode.Utils.valNull(search) + "&RowOption=2&RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\")";
	}
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public string BankUniqueID { get; set; }
	public decimal? CrAmount { get; set; }
	public decimal? CrBalanceAfterTransaction { get; set; }
	public int? CreatedBy { get; set; }
	public DateTime? CreatedOn { get; set; }
	public string DC { get; set; }
	public decimal? DrAmount { get; set; }
	public decimal? DrBalanceAfterTransaction { get; set; }
	/// <summary>
	/// A value below 1 is treated as unsaved and left out of the parameter string.
	/// </summary>
	public int EntryID { get; set; }
	/// <summary>
	/// Always serialized, whatever its value.
	/// </summary>
	public bool IsDeleted { get; set; }
	public string RefNumber { get; set; }
	public string Remark { get; set; }
	public string SysRef { get; set; }
	/// <summary>
	/// Always serialized, together with IsDeleted and TransactionDate.
	/// </summary>
	public long SysRowVersion { get; set; }
	public int? TransPartyBankAccountFK { get; set; }
	public string TransPartyBankAccountNumber { get; set; }
	public string TransPartyBankSortcode { get; set; }
	public string TransPartyEmailCsv { get; set; }
	public string TransPartyPhoneCsv { get; set; }
	public DateTime TransactionDate { get; set; }
	public int? UpdatedBy { get; set; }
	public DateTime? UpdatedOn { get; set; }
	public DateTime? ValueDate { get; set; }
	/// <summary>
	/// This key is non-nullable, so 0 stands for no parent, and any value below 1 skips both the
	/// lookup and serialization.
	/// </summary>
	public int WsSterlingAccountStmtFK { get; set; }
}
