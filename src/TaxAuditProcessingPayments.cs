using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxAuditProcessingPayments", Schema = "dbo")]
	public partial class TaxAuditProcessingPayments
	{
		private static string _SysDataSP = "spEntries_TaxAuditProcessingPayments";

		public async virtual Task<ICollection<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiariesTaxAuditProcessingPaymentsFKs(string sqlFilter = "") => await DTExec.Table<TaxAuditProcessingPaymentsBeneficiaries>($"SELECT * FROM tbTaxAuditProcessingPaymentsBeneficiaries x WHERE {sqlFilter}");

		private TaxAuditProcessing _TaxAuditProcessingFK;
		[ForeignKey("TaxAuditProcessingFK")]
		[InverseProperty("TaxAuditProcessingPaymentsTaxAuditProcessingFKs")]
		public virtual TaxAuditProcessing TaxAuditProcessingTaxAuditProcessingFK {
			get {
				return _TaxAuditProcessingFK ?? (_TaxAuditProcessingFK = DTO.TaxAuditProcessing("EntryID=" + TaxAuditProcessingFK.ToString()).Result[0]);
			}
		}

		private Currency _CurrencyFK;
		[InverseProperty("TaxAuditProcessingPaymentsCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK {
			get {
				return _CurrencyFK ?? (_CurrencyFK = DTO.Currency("EntryID=" + CurrencyFK.ToString()).Result[0]);
			}
		}

		private BankAccount _BankAccountFK;
		[ForeignKey("BankAccountFK")]
		[InverseProperty("TaxAuditProcessingPaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK {
			get {
				return _BankAccountFK ?? (_BankAccountFK = DTO.BankAccount("EntryID=" + BankAccountFK.ToString()).Result[0]);
			}
		}

		private Customer _PaidBy;
		[ForeignKey("PaidBy")]
		[InverseProperty("TaxAuditProcessingPaymentsPaidBys")]
		public virtual Customer CustomerPaidBy {
			get {
				return _PaidBy ?? (_PaidBy = DTO.Customer("EntryID=" + PaidBy.ToString()).Result[0]);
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
