using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models;

public partial class WsSterlingAccountStmtTrans_Search
{
	#if REPEAT // built in WsSterlingAccountStmtTrans_Search.Criteria.cs
	private string _SysDataSP = "sysSPEditDataJS_tbWsSterlingAccountStmtTrans";
	#endif

	#if REPEAT // built in WsSterlingAccountStmtTrans_Search.Criteria.cs
	public string SysDataSP
	{
		private get
		{
			return _SysDataSP;
		}
		set
		{
			_SysDataSP = value;
		}
	}
	#endif

	#if REPEAT // built in WsSterlingAccountStmtTrans_Search.Criteria.cs
	public string Search()
	{
		return "SELECT * FROM " + SysDataSP + "(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ") WHERE 1=1" + ((EntryID_1 == null) ? "" : (" AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isQuote: true))) + ((EntryID_2 == null) ? "" : (" AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isQuote: true))) + ((WsSterlingAccountStmtFK_1 == null) ? "" : (" AND WsSterlingAccountStmtFK >= " + ErpWeb.Services.MyCode.Utils.valNull(WsSterlingAccountStmtFK_1.ToString(), isQuote: true))) + ((WsSterlingAccountStmtFK_2 == null) ? "" : (" AND WsSterlingAccountStmtFK <= " + ErpWeb.Services.MyCode.Utils.valNull(WsSterlingAccountStmtFK_2.ToString(), isQuote: true))) + ((RefNumber_1 == null) ? "" : (" AND RefNumber LIKE " + ErpWeb.Services.MyCode.Utils.valNull(RefNumber_1)))
			+ ((TransactionDate_1 == null) ? "" : (" AND TransactionDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1)))) + ((TransactionDate_2 == null) ? "" : (" AND TransactionDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)))) + ((ValueDate_1 == null) ? "" : (" AND ValueDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)))) + ((ValueDate_2 == null) ? "" : (" AND ValueDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)))) + ((DrAmount_1 == null) ? "" : (" AND DrAmount >= " + ErpWeb.Services.MyCode.Utils.valNull(DrAmount_1.ToString(), isQuote: true))) + ((DrAmount_2 == null) ? "" : (" AND DrAmount <= " + ErpWeb.Services.MyCode.Utils.valNull(DrAmount_2.ToString(), isQuote: true))) + ((CrAmount_1 == null) ? "" : (" AND CrAmount >= " + ErpWeb.Services.MyCode.Utils.valNull(CrAmount_1.ToString(), isQuote: true))) + ((CrAmount_2 == null) ? "" : (" AND CrAmount <= " + ErpWeb.Services.MyCode.Utils.valNull(CrAmount_2.ToString(), isQuote: true)))
			+ ((DC_1 == null) ? "" : (" AND DC LIKE " + ErpWeb.Services.MyCode.Utils.valNull(DC_1))) + ((Remark_1 == null) ? "" : (" AND Remark LIKE " + ErpWeb.Services.MyCode.Utils.valNull(Remark_1))) + ((DrBalanceAfterTransaction_1 == null) ? "" : (" AND DrBalanceAfterTransaction >= " + ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_1.ToString(), isQuote: true))) + ((DrBalanceAfterTransaction_2 == null) ? "" : (" AND DrBalanceAfterTransaction <= " + ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_2.ToString(), isQuote: true))) + ((CrBalanceAfterTransaction_1 == null) ? "" : (" AND CrBalanceAfterTransaction >= " + ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_1.ToString(), isQuote: true))) + ((CrBalanceAfterTransaction_2 == null) ? "" : (" AND CrBalanceAfterTransaction <= " + ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_2.ToString(), isQuote: true)))
			+ ((TransPartyBankSortcode_1 == null) ? "" : (" AND TransPartyBankSortcode LIKE " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankSortcode_1))) + ((TransPartyBankAccountNumber_1 == null) ? "" : (" AND TransPartyBankAccountNumber LIKE " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountNumber_1))) + ((TransPartyEmailCsv_1 == null) ? "" : (" AND TransPartyEmailCsv LIKE " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyEmailCsv_1))) + ((TransPartyPhoneCsv_1 == null) ? "" : (" AND TransPartyPhoneCsv LIKE " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyPhoneCsv_1))) + ((BankUniqueID_1 == null) ? "" : (" AND BankUniqueID LIKE " + ErpWeb.Services.MyCode.Utils.valNull(BankUniqueID_1))) + ((TransPartyBankAccountFK_1 == null) ? "" : (" AND TransPartyBankAccountFK >= " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), isQuote: true)))
			+ ((TransPartyBankAccountFK_2 == null) ? "" : (" AND TransPartyBankAccountFK <= " + ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), isQuote: true)));
	}
	#endif
}
