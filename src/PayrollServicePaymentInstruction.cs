/*
 * Holds one payroll-service payment instruction row and builds text from it: query-string style
 * serialisations of its columns, parent records loaded by key through DTO, and EXEC statements
 * that page or step through rows with the stored procedure named by SysDataSP.
 * ToStringUrlParameters is the single serialiser, and ToString, ToStringJson and ToStringUrl only
 * post-process its output with string replacements. Each parent property caches the first record
 * its query returns, so later reads and nested serialisation reuse that object. The paging
 * builders read the user and session id from session state each time they are called, so they
 * depend on a live session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbPayrollServicePaymentInstruction", Schema = "dbo")]
	public partial class PayrollServicePaymentInstruction
	{
		#region properties

		public string _ModelName
		{
			get { return "PayrollServicePaymentInstruction"; }
		}

		public string _TableName
		{
			get { return "tbPayrollServicePaymentInstruction"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM tbPayrollServicePaymentInstruction"; }
		}
		/// <summary>
		/// Static, so it is shared by every instance. The setter is public but the getter is
		/// private, so only the paging builders below read it, and reassigning it changes every ALL
		/// or Row statement built afterwards.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.psPayrollServicePaymentInstruction_X";

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("https://", "https~//").Replace("http://", "http~//").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each set key carries its parent's own
			// serialisation. "|" is then escaped as %7C and "#tel" gets a leading backslash.
			return this.ToStringUrlParameters(withParents).Replace("https://", "https~//").Replace("http://", "http~//").Replace("|", "%7C").Replace("#tel", "\\#tel").Replace("\\'", "C");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// The output starts with "&" and every pair ends with "&", except that IsDeleted is
			// joined straight to "&SysRowVersion". Keys below 1 or null are left out entirely,
			// while other null columns appear with an empty value. Example with withParents false:
			// EntryID 0 and EmployeeFK 7 give "&EntryID=&EmployeeFK=7&PaymentStartDate=...". With
			// withParents true, a set key is followed by the parent's string and "&Description=".
			// Parents are called with the same flag, so the expansion recurses. Dates and decimals
			// use the current culture.
			return
				"&" +
				 (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
				 (EmployeeFK < 1 ? "" : (withParents == false ? "EmployeeFK=" + EmployeeFK.ToString() + "&" : "EmployeeFK=" + this.CustomerEmployeeFK.ToStringUrlParameters(withParents) + "&Description=")) +
				 (PayrollServiceFK == null ? "" : (withParents == false ? "PayrollServiceFK=" + PayrollServiceFK.ToString() + "&" : "PayrollServiceFK=" + this.PayrollServicePayrollServiceFK.ToStringUrlParameters(withParents) + "&Description=")) +
				 (EmployerBankFK == null ? "" : (withParents == false ? "EmployerBankFK=" + EmployerBankFK.ToString() + "&" : "EmployerBankFK=" + this.BankEmployerBankFK.ToStringUrlParameters(withParents) + "&Description=")) +
				 (PayeeBankAccountFK < 1 ? "" : (withParents == false ? "PayeeBankAccountFK=" + PayeeBankAccountFK.ToString() + "&" : "PayeeBankAccountFK=" + this.CustomerBankAccountPayeeBankAccountFK.ToStringUrlParameters(withParents) + "&Description=")) +
				"PaymentStartDate=" + PaymentStartDate.ToString() + "&" +
				 (PaymentEndDate == null ? "PaymentEndDate=&" : "PaymentEndDate=" + PaymentEndDate.ToString() + "&") +
				 (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				 (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				 (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				 (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() +
				"&SysRowVersion=" + SysRowVersion.ToString() + "&" +
				 (PayItemFK == null ? "" : (withParents == false ? "PayItemFK=" + PayItemFK.ToString() + "&" : "PayItemFK=" + this.PayItemPayItemFK.ToStringUrlParameters(withParents) + "&Description=")) +
				 (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
				 (ProcessingFeePercent == null ? "ProcessingFeePercent=&" : "ProcessingFeePercent=" + ProcessingFeePercent.ToString() + "&") +
				 (ProcessingFeeMinAmount == null ? "ProcessingFeeMinAmount=&" : "ProcessingFeeMinAmount=" + ProcessingFeeMinAmount.ToString() + "&") +
				 (ProcessingFeeFixedAmount == null ? "ProcessingFeeFixedAmount=&" : "ProcessingFeeFixedAmount=" + ProcessingFeeFixedAmount.ToString() + "&") +
				 (ProcessingFeeMaxAmount == null ? "ProcessingFeeMaxAmount=&" : "ProcessingFeeMaxAmount=" + ProcessingFeeMaxAmount.ToString() + "&") +
				 (PayeeAmountPercent == null ? "PayeeAmountPercent=&" : "PayeeAmountPercent=" + PayeeAmountPercent.ToString() + "&") +
				 (PayeeAmountFixed == null ? "PayeeAmountFixed=&" : "PayeeAmountFixed=" + PayeeAmountFixed.ToString() + "&") +
			 "";
		}

		public string ToStringUrl()
		{
			// Removes "#" and every "&" from the parameter string.
			return ToStringUrlParameters().Replace("#", "").Replace("#", "").Replace("&", "");
		}
		#endregion

		#region Foreign Keys

		[ForeignKey("EmployeeFK"), InverseProperty("PayrollServicePaymentInstructionEmployeeFKs")]
		public virtual Customer CustomerEmployeeFK
		{
			get
			{
				// EmployeeFK is not nullable, so 0 or a negative value means no employee and no
				// query runs.
				if (EmployeeFK < 1) return null;
				// Only a found record is cached. If the query returns no row, the field stays null
				// and the next read queries again.
				if (_CustomerEmployeeFK != null) return _CustomerEmployeeFK;

				// The key is an int, so only digits go into the SQL text. FirstOrDefault keeps
				// just the first row returned.
				_CustomerEmployeeFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault();

				return _CustomerEmployeeFK;
			}
		}
		private Customer _CustomerEmployeeFK;

		[ForeignKey("PayrollServiceFK"), InverseProperty("PayrollServicePaymentInstructionPayrollServiceFKs")]
		public virtual PayrollService PayrollServicePayrollServiceFK
		{
			get
			{
				// The key is nullable here, so only null skips the lookup; a value of 0 is still
				// queried.
				if (PayrollServiceFK == null) return null;
				if (_PayrollServicePayrollServiceFK != null) return _PayrollServicePayrollServiceFK;

				_PayrollServicePayrollServiceFK = DTO.PayrollService_X("SELECT * FROM tbPayrollService WHERE EntryID=" + PayrollServiceFK.ToString()).FirstOrDefault();

				return _PayrollServicePayrollServiceFK;
			}
		}
		private PayrollService _PayrollServicePayrollServiceFK;

		[ForeignKey("EmployerBankFK"), InverseProperty("PayrollServicePaymentInstructionEmployerBankFKs")]
		public virtual Bank BankEmployerBankFK
		{
			get
			{
				// A null key skips the lookup; any other value, including 0, is looked up. A
				// record that is found is cached like the other parents.
				if (EmployerBankFK == null) return null;
				if (_BankEmployerBankFK != null) return _BankEmployerBankFK;

				_BankEmployerBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID=" + EmployerBankFK.ToString()).FirstOrDefault();

				return _BankEmployerBankFK;
			}
		}
		private Bank _BankEmployerBankFK;

		[ForeignKey("PayeeBankAccountFK"), InverseProperty("PayrollServicePaymentInstructionPayeeBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountPayeeBankAccountFK
		{
			get
			{
				// Uses the same below-1 test as EmployeeFK, because PayeeBankAccountFK is not
				// nullable.
				if (PayeeBankAccountFK < 1) return null;
				if (_CustomerBankAccountPayeeBankAccountFK != null) return _CustomerBankAccountPayeeBankAccountFK;

				_CustomerBankAccountPayeeBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + PayeeBankAccountFK.ToString()).FirstOrDefault();

				return _CustomerBankAccountPayeeBankAccountFK;
			}
		}
		private CustomerBankAccount _CustomerBankAccountPayeeBankAccountFK;

		[ForeignKey("PayItemFK"), InverseProperty("PayrollServicePaymentInstructionPayItemFKs")]
		public virtual PayItem PayItemPayItemFK
		{
			get
			{
				// A null key returns null. Otherwise the same cache-then-query sequence applies.
				if (PayItemFK == null) return null;
				if (_PayItemPayItemFK != null) return _PayItemPayItemFK;

				_PayItemPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID=" + PayItemFK.ToString()).FirstOrDefault();

				return _PayItemPayItemFK;
			}
		}
		private PayItem _PayItemPayItemFK;
		#endregion

		#region Paging

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP +
																" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
																", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
																", @Search=" + Utils.valNull(search) + 
																", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
																", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC " + SysDataSP +
																" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
																", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
																", @Search=" + Utils.valNull(search) + 
																", @GetFirst=1" +
																", @Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP +
																" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
																", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
																", @Search=" + Utils.valNull(search) + 
																", @GetLast=1" +
																", @Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP +
																" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
																", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
																", @Search=" + Utils.valNull(search) + 
																", @GetPrevious=1" +
																", @Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP +
																" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
																", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
																", @Search=" + Utils.valNull(search) + 
																", @GetNext=1" +
																", @Id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// Not nullable, so the value 0 stands for an unset key in both the serialiser and the
		/// parent lookup.
		/// </summary>
		public int EmployeeFK { get; set; }
		public int? EmployerBankFK { get; set; }
		/// <summary>
		/// Values below 1 are serialised as an empty EntryID.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? PayItemFK { get; set; }
		public decimal? PayeeAmountFixed { get; set; }
		public decimal? PayeeAmountPercent { get; set; }
		public int PayeeBankAccountFK { get; set; }
		public DateTime? PaymentEndDate { get; set; }
		/// <summary>
		/// Not nullable, so it is always written, even when it holds the default date.
		/// </summary>
		public DateTime PaymentStartDate { get; set; }
		public int? PayrollServiceFK { get; set; }
		public decimal? ProcessingFeeFixedAmount { get; set; }
		public decimal? ProcessingFeeMaxAmount { get; set; }
		public decimal? ProcessingFeeMinAmount { get; set; }
		public decimal? ProcessingFeePercent { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always serialised, after IsDeleted.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns BusinessLogic.BillingServiceRecurringMembers-PayrollServicePaymentInstruction.cs reads on PayrollServicePaymentInstruction.
		public decimal Amount { get; set; }
		/// <summary>
		/// Neither this column nor the others from Amount down are written by
		/// ToStringUrlParameters, so none of them appear in any of the string forms above.
		/// </summary>
		public decimal AmountPaid { get; set; }
		public int? CustomerEmployerFK { get; set; }
		public decimal DeductionBeneficiaryAccountFK { get; set; }
		public decimal DeductionPayerAccountFK { get; set; }
		public string GatewayReference { get; set; }
		public decimal LoanFK { get; set; }
		public decimal LoanRepaymentFK { get; set; }
		public string Notes { get; set; }
		public DateTime PaymentDate { get; set; }
		public decimal PaymentGatewayFK { get; set; }
		public decimal PayrollPaymentTypeFK { get; set; }
		public decimal SavingsItemFK { get; set; }
		public decimal SerialNo { get; set; }
		public decimal TransactionTypeFk { get; set; }
	}
}
