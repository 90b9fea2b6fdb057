/*
 * Maps one row of dbo.tbBillPaymentInstruction and builds the SQL text that reads, pages and walks
 * those rows. The static ALL and Row* methods return EXEC strings for one shared paging procedure,
 * filling in the current user and session from Utils and the inner procedure name as @SP. The
 * instance methods flatten the fields into key=value strings, optionally nesting each parent's own
 * string. The parent properties load their row on first read through the DTO *_X calls and keep it
 * in the private fields below.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBillPaymentInstruction", Schema="dbo")]
	public partial class BillPaymentInstruction
	{
		/// <summary>
		/// Each field caches one parent row after its first successful load, and later reads return
		/// the cached row without querying again.
		/// </summary>
		private Customer _customerBillerFK;
		private BillHeader _billHeaderBillHeaderFK;
		private Bank _bankPayerBankFK;
		private CustomerBankAccount _customerBankAccountPayeeBankAccountFK;
		private BillItem _billItemBillItemFK;

		/// <summary>
		/// Static, so every instance and every caller in the process shares it: assigning SysDataSP
		/// changes the procedure that all later ALL and Row* strings execute.
		/// </summary>
		private static string _sysDataSP = "SysDataGetPageActiveV2";

		public string _ModelName { get { return "BillPaymentInstruction"; } }
		public string _TableName { get { return "tbBillPaymentInstruction"; } }
		/// <summary>
		/// Notes, IsActive, StartDate, EndDate, IsAutoDebit and the properties after
		/// PayeeAmountPercent are not in this column list, so this statement does not return them.
		/// </summary>
		public string _SelectSQL { get { return @"SELECT t0.EntryID, t0.BillerFK, t0.BillHeaderFK, t0.PayerBankFK, t0.PayeeBankAccountFK, t0.PaymentStartDate, t0.PaymentEndDate, t0.CreatedBy, t0.CreatedOn, t0.UpdatedBy, t0.UpdatedOn, t0.IsDeleted, t0.SysRowVersion, t0.SysRef, t0.BillItemFK, t0.ProcessingFeePercent, t0.ProcessingFeeMinAmount, t0.ProcessingFeeFixedAmount, t0.ProcessingFeeMaxAmount, t0.PayeeAmountPercent, t0.PayeeAmountFixed FROM dbo.tbBillPaymentInstruction t0"; } }

		/// <summary>
		/// Callers can set this property, but only this class can read it back.
		/// </summary>
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGuid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SP = 'BillPaymentInstructionSelectPageActive', @Search = " + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGuid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SP = 'BillPaymentInstructionSelectPageActive', @Search = " + Utils.valNull(search) + ",@DoFirst=1, @AnchorId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGuid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SP = 'BillPaymentInstructionSelectPageActive', @Search = " + Utils.valNull(search) + ",@DoLast=1, @AnchorId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGuid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SP = 'BillPaymentInstructionSelectPageActive', @Search = " + Utils.valNull(search) + ",@DoPrevious=1, @AnchorId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionGuid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SP = 'BillPaymentInstructionSelectPageActive', @Search = " + Utils.valNull(search) + ",@DoNext=1, @AnchorId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Removes every '&amp;', so the pairs run together: "?EntryID=5&amp;IsDeleted=False&amp;"
		/// becomes "%3FEntryID=5IsDeleted=False".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(",", "%2C").Replace("?", "%3F").Replace("&", "");
		}

		/// <summary>
		/// Turns the pairs into quoted fragments by replacing '&amp;' with "," and '=' with ":".
		/// For example, "?EntryID=5&amp;IsDeleted=False&amp;" becomes
		/// %3FEntryID":"5","IsDeleted":"False"," with a trailing separator. Any '=' or '&amp;'
		/// inside a value is rewritten the same way.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(",", "%2C").Replace("?", "%3F").Replace("&", "\",\"").Replace("=", "\":\"").Replace("amp;", "");
		}

		/// <summary>
		/// Every emitted pair ends in '&amp;'. A key that is null or below 1 is left out, while
		/// PaymentStartDate, IsDeleted and SysRowVersion are always written. When withParents is
		/// true, a parent key is replaced by that parent's own parameter string, which reads the
		/// lazy property and can run a query for each parent, recursively. Dates and decimals use
		/// the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return  "?" + 
				((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&") + 
				((BillerFK < 1) ? "" : (withParents) ? "CustomerBillerFK=" + CustomerBillerFK.ToStringUrlParameters(withParents) + "&" : "BillerFK=" + BillerFK.ToString() + "&") + 
				((BillHeaderFK == null) ? "" : (withParents) ? "BillHeaderBillHeaderFK=" + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + "&" : "BillHeaderFK=" + BillHeaderFK.ToString() + "&") + 
				((PayerBankFK == null) ? "" : (withParents) ? "BankPayerBankFK=" + BankPayerBankFK.ToStringUrlParameters(withParents) + "&" : "PayerBankFK=" + PayerBankFK.ToString() + "&") + 
				((PayeeBankAccountFK < 1) ? "" : (withParents) ? "CustomerBankAccountPayeeBankAccountFK=" + CustomerBankAccountPayeeBankAccountFK.ToStringUrlParameters(withParents) + "&" : "PayeeBankAccountFK=" + PayeeBankAccountFK.ToString() + "&") + 
				"PaymentStartDate=" + PaymentStartDate.ToString() + "&" + 
				((PaymentEndDate == null) ? "" : "PaymentEndDate=" + PaymentEndDate.ToString() + "&") + 
				((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
				((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
				((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
				((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + 
				"IsDeleted=" + IsDeleted.ToString() + "&" + 
				"SysRowVersion=" + SysRowVersion.ToString() + "&" + 
				(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + 
				((BillItemFK == null) ? "" : (withParents) ? "BillItemBillItemFK=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "BillItemFK=" + BillItemFK.ToString() + "&") + 
				((ProcessingFeePercent == null) ? "" : "ProcessingFeePercent=" + ProcessingFeePercent.ToString() + "&") + 
				((ProcessingFeeMinAmount == null) ? "" : "ProcessingFeeMinAmount=" + ProcessingFeeMinAmount.ToString() + "&") + 
				((ProcessingFeeFixedAmount == null) ? "" : "ProcessingFeeFixedAmount=" + ProcessingFeeFixedAmount.ToString() + "&") + 
				((ProcessingFeeMaxAmount == null) ? "" : "ProcessingFeeMaxAmount=" + ProcessingFeeMaxAmount.ToString() + "&") + 
				((PayeeAmountPercent == null) ? "" : "PayeeAmountPercent=" + PayeeAmountPercent.ToString() + "&") + 
				((PayeeAmountFixed == null) ? "" : "PayeeAmountFixed=" + PayeeAmountFixed.ToString() + "&");
		}
				
		/// <summary>
		/// Drops '?' and '&amp;' with no separator in their place, so
		/// "?EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID=5IsDeleted=False".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
				
		/// <summary>
		/// Contains no await, so the query runs before the returned task exists. sqlFilter is
		/// appended right after the EntryID test, so it has to start with its own connector, such
		/// as " AND ...". Each call queries again, because nothing is cached.
		/// </summary>
		public virtual async Task<System.Collections.Generic.ICollection<ProcessingFeeBill>> ProcessingFeeBillBillPaymentInstructionFKs(string sqlFilter = "")
		{
			return DTO.ProcessingFeeBill_X("SELECT * FROM tbProcessingFeeBill WHERE BillPaymentInstructionFK = " + EntryID.ToString() + sqlFilter);
		}
				
		[ForeignKey("BillerFK")]
		[InverseProperty("BillPaymentInstructionBillerFKs")]
		public virtual Customer CustomerBillerFK
		{
			get
			{ 
				// Returns null without a query when BillerFK is null or below 1. If no row
				// matches, FirstOrDefault leaves the cache null, so the next read queries again.
				return (BillerFK == null || BillerFK < 1) ? null : _customerBillerFK ?? (_customerBillerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BillerFK.ToString()).FirstOrDefault());
			}
		}
		
		[ForeignKey("BillHeaderFK")]
		[InverseProperty("BillPaymentInstructionBillHeaderFKs")]
		public virtual BillHeader BillHeaderBillHeaderFK
		{
			get
			{ 
				// Only null is tested, so a key of 0 still runs a query, which then caches
				// whatever row comes back.
				return (BillHeaderFK == null) ? null : _billHeaderBillHeaderFK ?? (_billHeaderBillHeaderFK = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID = " + BillHeaderFK.ToString()).FirstOrDefault());
			}
		}
		
		[ForeignKey("PayerBankFK")]
		[InverseProperty("BillPaymentInstructionPayerBankFKs")]
		public virtual Bank BankPayerBankFK
		{
			get
			{ 
				// Same pattern as BillHeaderBillHeaderFK, keyed on PayerBankFK.
				return (PayerBankFK == null) ? null : _bankPayerBankFK ?? (_bankPayerBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + PayerBankFK.ToString()).FirstOrDefault());
			}
		}
		
		[ForeignKey("PayeeBankAccountFK")]
		[InverseProperty("BillPaymentInstructionPayeeBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountPayeeBankAccountFK
		{
			get
			{ 
				// PayeeBankAccountFK is a non-nullable int, so the default value 0 is treated as
				// no parent and returns null.
				return (PayeeBankAccountFK < 1) ? null : _customerBankAccountPayeeBankAccountFK ?? (_customerBankAccountPayeeBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PayeeBankAccountFK.ToString()).FirstOrDefault());
			}
		}
		
		[ForeignKey("BillItemFK")]
		[InverseProperty("BillPaymentInstructionBillItemFKs")]
		public virtual BillItem BillItemBillItemFK
		{
			get
			{ 
				// Same null-only test as the other nullable keys.
				return (BillItemFK == null) ? null : _billItemBillItemFK ?? (_billItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + BillItemFK.ToString()).FirstOrDefault());
			}
		}
		public int? BillHeaderFK { get; set; }
		public int? BillItemFK { get; set; }
		public int? BillerFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? EndDate { get; set; }
		public int EntryID { get; set; }
		public bool IsActive { get; set; }
		public bool IsAutoDebit { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Non-nullable, unlike the other keys, so an unset value is 0, which ToStringUrlParameters
		/// omits.
		/// </summary>
		public int PayeeBankAccountFK { get; set; }
		public int? PayerBankFK { get; set; }
		public DateTime? PaymentEndDate { get; set; }
		public DateTime? PaymentStartDate { get; set; }
		public decimal? ProcessingFeeFixedAmount { get; set; }
		public decimal? ProcessingFeeMaxAmount { get; set; }
		public decimal? ProcessingFeeMinAmount { get; set; }
		public decimal? ProcessingFeePercent { get; set; }
		/// <summary>
		/// StartDate and EndDate are separate from PaymentStartDate and PaymentEndDate, and neither
		/// is written by ToStringUrlParameters.
		/// </summary>
		public DateTime? StartDate { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written out, even when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public decimal? PayeeAmountFixed { get; set; }
		public decimal? PayeeAmountPercent { get; set; }
		// Columns BusinessLogic.PayrollServiceRecurring-BillPaymentInstruction.cs reads on BillPaymentInstruction.
		public int DebitDay { get; set; }
		/// <summary>
		/// Non-nullable, so a row that is never charged holds DateTime.MinValue here, not null.
		/// </summary>
		public DateTime LastCharged { get; set; }
		public string SysRefBiller { get; set; }
		public string SysRefPayer { get; set; }
		public string SysRefWallet { get; set; }
		public string UniqueIdentifier { get; set; }
	}
}
