using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.Mapped.cs
	[Table("tbTaxAuditProcessingPaymentsBeneficiaries", Schema = "dbo")]
	#endif
	public partial class TaxAuditProcessingPaymentsBeneficiaries
	{
		private static string _SysDataSP = "spEntries_TaxAuditProcessingPaymentsBeneficiaries";

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.Mapped.cs
		private TaxAuditProcessingPayments _TaxAuditProcessingPaymentsFK;
		#endif
		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.Mapped.cs
		[ForeignKey("TaxAuditProcessingPaymentsFK")]
		[InverseProperty("TaxAuditProcessingPaymentsBeneficiariesTaxAuditProcessingPaymentsFKs")]
		public virtual TaxAuditProcessingPayments TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK {
			get {
				return _TaxAuditProcessingPaymentsFK ?? (_TaxAuditProcessingPaymentsFK = DTO.TaxAuditProcessingPayments("SELECT * FROM tbTaxAuditProcessingPayments WHERE EntryID=" + TaxAuditProcessingPaymentsFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.Mapped.cs
		private TaxPayer _Beneficiary;
		#endif
		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.Mapped.cs
		[ForeignKey("Beneficiary")]
		[InverseProperty("TaxAuditProcessingPaymentsBeneficiariesBeneficiarys")]
		public virtual TaxPayer TaxPayerBeneficiary {
			get {
				return _Beneficiary ?? (_Beneficiary = DTO.TaxPayer("SELECT * FROM tbTaxPayer WHERE EntryID=" + Beneficiary.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", "
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		public static string RowFirst(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		public static string RowLast(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", "
				+ "0" + ", "
				+ "0" + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		public static string RowPrevious(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", "
				+ "0" + ", "
				+ "0" + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		public static string RowNext(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
				+ Utils.valNull(search) + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}
}
