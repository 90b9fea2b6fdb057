using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
	[Table("tbTaxAuditProcessingPayments", Schema = "dbo")]
	#endif
	public partial class TaxAuditProcessingPayments
	{
		#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
		private static string _SysDataSP = "spEntries_TaxAuditProcessingPayments";
		#endif

		#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
		public async virtual Task<ICollection<TaxAuditProcessingPaymentsBeneficiaries>> TaxAuditProcessingPaymentsBeneficiariesTaxAuditProcessingPaymentsFKs(string sqlFilter = "") => await DTExec.Table<TaxAuditProcessingPaymentsBeneficiaries>($"SELECT * FROM tbTaxAuditProcessingPaymentsBeneficiaries x WHERE {sqlFilter}");
		#endif

		private TaxAuditProcessing _TaxAuditProcessingFK;
		#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
		[ForeignKey("TaxAuditProcessingFK")]
		[InverseProperty("TaxAuditProcessingPaymentsTaxAuditProcessingFKs")]
		public virtual TaxAuditProcessing TaxAuditProcessingTaxAuditProcessingFK {
			get {
				return _TaxAuditProcessingFK ?? (_TaxAuditProcessingFK = DTO.TaxAuditProcessing("SELECT * FROM tbTaxAuditProcessing WHERE EntryID=" + TaxAuditProcessingFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		private Currency _CurrencyFK;
		#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
		[InverseProperty("TaxAuditProcessingPaymentsCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK {
			get {
				return CurrencyFK == null ? null : _CurrencyFK ?? (_CurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		private BankAccount _BankAccountFK;
		#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
		[ForeignKey("BankAccountFK")]
		[InverseProperty("TaxAuditProcessingPaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK {
			get {
				return _BankAccountFK ?? (_BankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		private Customer _PaidBy;
		#if REPEAT // built in TaxAuditProcessingPayments.Mapped.cs
		[ForeignKey("PaidBy")]
		[InverseProperty("TaxAuditProcessingPaymentsPaidBys")]
		public virtual Customer CustomerPaidBy {
			get {
				return PaidBy == null ? null : _PaidBy ?? (_PaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy.ToString()).Result.FirstOrDefault());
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
