/*
 * Builds a SQL text that selects from a stored routine. It passes the session's user entry ID, the
 * session ID and one pipe-separated criteria string built from the search object's paired bound
 * fields. The result is only a string; whoever receives it runs the query.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class TaxAuditProcessingPayments_Search
	{
		private string _SysDataSP = "spEntries_TaxAuditProcessingPayments";

		public TaxAuditProcessingPayments_Search() {
		}

		/// <summary>
		/// Each range criterion is written as a label such as "AmountPaid=" followed by its first
		/// and second values, split by "|". PaymentRef and ReceiptRef give only one "like" value
		/// each. Amounts use invariant culture, so 1234.5 is always written with "." and never with
		/// ",".
		/// </summary>
		public string Search() {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.GetSessionValue(Sessions.SessionID) + ", "
				+ "EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "|" + Utils.valNull(EntryID_2.ToString(), true) + "|" + "TaxAuditProcessingFK=" + Utils.valNull(TaxAuditProcessingFK_1.ToString(), true) + "|" + Utils.valNull(TaxAuditProcessingFK_2.ToString(), true) + "|" + "AmountPaid=" + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "|" + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "|" + "CurrencyFK=" + Utils.valNull(CurrencyFK_1.ToString(), true) + "|" + Utils.valNull(CurrencyFK_2.ToString(), true) + "|" + "TransDate=" + Utils.valNull(Utils.ToDateString(TransDate_1)) + "|" + Utils.valNull(Utils.ToDateString(TransDate_2)) + "|" + "ValueDate=" + Utils.valNull(Utils.ToDateString(ValueDate_1)) + "|" + Utils.valNull(Utils.ToDateString(ValueDate_2)) + "|" + "BankAccountFK=" + Utils.valNull(BankAccountFK_1.ToString(), true) + "|" + Utils.valNull(BankAccountFK_2.ToString(), true) + "|" + "PaymentRef like " + Utils.valNull(PaymentRef_1, false) + "|" + "ReceiptRef like " + Utils.valNull(ReceiptRef_1, false) + "|" + "PaidBy=" + Utils.valNull(PaidBy_1.ToString(), true) + "|" + Utils.valNull(PaidBy_2.ToString(), true) + ")";
		}
	}
}
