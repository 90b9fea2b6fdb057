using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxAuditProcessingPaymentsBeneficiaries", Schema = "dbo")]
	public partial class TaxAuditProcessingPaymentsBeneficiaries
	{
		private static string _SysDataSP = "spEntries_TaxAuditProcessingPaymentsBeneficiaries";

		private TaxAuditProcessingPayments _TaxAuditProcessingPaymentsFK;
		[ForeignKey("TaxAuditProcessingPaymentsFK")]
		[InverseProperty("TaxAuditProcessingPaymentsBeneficiariesTaxAuditProcessingPaymentsFKs")]
		public virtual TaxAuditProcessingPayments TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK {
			get {
				return _TaxAuditProcessingPaymentsFK ?? (_TaxAuditProcessingPaymentsFK = DTO.TaxAuditProcessingPayments("EntryID=" + TaxAuditProcessingPaymentsFK.ToString()).Result[0]);
			}
		}

		private TaxPayer _Beneficiary;
		[ForeignKey("Beneficiary")]
		[InverseProperty("TaxAuditProcessingPaymentsBeneficiariesBeneficiarys")]
		public virtual TaxPayer TaxPayerBeneficiary {
			get {
				return _Beneficiary ?? (_Beneficiary = DTO.TaxPayer("EntryID=" + Beneficiary.ToString()).Result[0]);
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.GetSessionValue(Sessions.SessionID) + ", "
				+ Utils.valNull(search) + ", "
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.GetSessionValue(Sessions.SessionID) + ", "
				+ Utils.valNull(search) + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.GetSessionValue(Sessions.SessionID) + ", "
				+ Utils.valNull(search) + ", "
				+ "0" + ", "
				+ "0" + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.GetSessionValue(Sessions.SessionID) + ", "
				+ Utils.valNull(search) + ", "
				+ "0" + ", "
				+ "0" + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "SELECT * FROM " + SysDataSP + "("
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.GetSessionValue(Sessions.SessionID) + ", "
				+ Utils.valNull(search) + ", "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
