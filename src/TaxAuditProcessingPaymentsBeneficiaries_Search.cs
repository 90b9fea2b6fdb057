using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class TaxAuditProcessingPaymentsBeneficiaries_Search
	{
		private string _SysDataSP = "spEntries_TaxAuditProcessingPaymentsBeneficiaries";

		public TaxAuditProcessingPaymentsBeneficiaries_Search() {
		}

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries_Search.Criteria.cs
		public string Search() {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ "EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "|" + Utils.valNull(EntryID_2.ToString(), true) + "|" + "TaxAuditProcessingPaymentsFK=" + Utils.valNull(TaxAuditProcessingPaymentsFK_1.ToString(), true) + "|" + Utils.valNull(TaxAuditProcessingPaymentsFK_2.ToString(), true) + "|" + "Beneficiary=" + Utils.valNull(Beneficiary_1.ToString(), true) + "|" + Utils.valNull(Beneficiary_2.ToString(), true) + "|" + "Amount=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "|" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ")";
		}
		#endif
	}
}
