/*
 * Maps rows of dbo.tbCashFlowBalance onto an object, turns its field values into ampersand-joined
 * key=value text, and loads related rows through DTO query helpers. ToStringUrlParameters builds
 * that text, and ToString, ToStringJson and ToStringUrl only post-process it. Single-reference
 * properties remember their first successful lookup in private fields, while the collection
 * methods query again on every call. The static ALL and Row methods return command strings for a
 * stored procedure whose name is completed by the shared SysDataSP value.
 */
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCashFlowBalance", Schema = "dbo")]
	public partial class CashFlowBalance 
	{

		public string _ModelName { get { return "CashFlowBalance"; } }

		public string _TableName { get { return "tbCashFlowBalance"; } }

		/// <summary>
		/// Selects every column of every row, including rows with IsDeleted set, unlike the
		/// collection methods below, which add IsDeleted = 0.
		/// </summary>
		public string _SelectSQL { get { return @"SELECT * FROM dbo.tbCashFlowBalance"; } }

		public override string ToString() {
			// Removing every '&' leaves no separator between fields, so a key follows the previous
			// value directly, e.g. "entryID=5transactionDate=...".
			return this.ToStringUrlParameters().Replace("isDeleted=false", "").Replace("isDeleted=true", "deleted=true").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true){
			// withParents defaults to true here, so each set foreign key is replaced by the
			// related object's own parameters wrapped in braces, which triggers that object's
			// database lookup.
			return this.ToStringUrlParameters(withParents).Replace("isDeleted=false", "").Replace("isDeleted=true", "deleted=true").Replace("section=json&", "").Replace("file=json&", "file=&").Replace("&file=", "");
		}

		/// <summary>
		/// Each part begins with '&amp;', so any non-empty result starts with '&amp;'. entryID and
		/// cashFlowFK are left out when below 1, and the nullable keys payerBankAccount,
		/// receiverBankAccount, parentFK, ippFundingAccountFK and receiverParentFK are left out
		/// when null. Other nullable fields still emit their key with an empty value. BalanceDate,
		/// NoticeDate, LastRunningBalance and LastNoticeSent are never emitted. Example: EntryID 0,
		/// CashFlowFK 7, withParents false gives "&amp;cashFlowFK=7&amp;transactionDate=..." with
		/// no entryID part.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false){
			return
				"" 
				+ (this.EntryID<1?"":"&entryID=" + this.EntryID + "") + (this.CashFlowFK<1?"":(withParents?"&cashFlowFK={" + this.CashFlowCashFlowFK.ToStringUrlParameters(withParents) + "}" : "&cashFlowFK=" + this.CashFlowFK + ""))
				+ "&transactionDate=" + this.TransactionDate + "" + (!this.PayerBankAccount.HasValue?"":(withParents?"&payerBankAccount={" + this.CustomerBankAccountPayerBankAccount.ToStringUrlParameters(withParents) + "}" : "&payerBankAccount=" + this.PayerBankAccount + "")) + (!this.ReceiverBankAccount.HasValue?"":(withParents?"&receiverBankAccount={" + this.CustomerBankAccountReceiverBankAccount.ToStringUrlParameters(withParents) + "}" : "&receiverBankAccount=" + this.ReceiverBankAccount + ""))
				+ (!this.PayerStartBalance.HasValue?"&payerStartBalance=":"&payerStartBalance=" + this.PayerStartBalance + "")
				+ (!this.ReceiverStartBalance.HasValue?"&receiverStartBalance=":"&receiverStartBalance=" + this.ReceiverStartBalance + "")
				+ (!this.PayerEndBalance.HasValue?"&payerEndBalance=":"&payerEndBalance=" + this.PayerEndBalance + "")
				+ (!this.ReceiverEndBalanceUnconfirmed.HasValue?"&receiverEndBalanceUnconfirmed=":"&receiverEndBalanceUnconfirmed=" + this.ReceiverEndBalanceUnconfirmed + "")
				+ (!this.ReceiverEndBalanceConfirmed.HasValue?"&receiverEndBalanceConfirmed=":"&receiverEndBalanceConfirmed=" + this.ReceiverEndBalanceConfirmed + "")
				+ (!this.CreatedBy.HasValue?"&createdBy=":"&createdBy=" + this.CreatedBy + "")
				+ (!this.CreatedOn.HasValue?"&createdOn=":"&createdOn=" + this.CreatedOn + "")
				+ (!this.UpdatedBy.HasValue?"&updatedBy=":"&updatedBy=" + this.UpdatedBy + "")
				+ (!this.UpdatedOn.HasValue?"&updatedOn=":"&updatedOn=" + this.UpdatedOn + "")
				+ "&isDeleted=" + this.IsDeleted + "" + "&sysRowVersion=" + this.SysRowVersion + "" + (string.IsNullOrEmpty(this.SysRef)?"&sysRef=":"&sysRef=" + this.SysRef + "")
				+ (!this.ParentFK.HasValue?"":(withParents?"&parentFK={" + this.CashFlowBalanceParentFK.ToStringUrlParameters(withParents) + "}" : "&parentFK=" + this.ParentFK + ""))
				+ (!this.IppFundingAccountFK.HasValue?"":(withParents?"&ippFundingAccountFK={" + this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "}" : "&ippFundingAccountFK=" + this.IppFundingAccountFK + ""))
				+ (!this.ReceiverParentFK.HasValue?"":(withParents?"&receiverParentFK={" + this.CashFlowBalanceReceiverParentFK.ToStringUrlParameters(withParents) + "}" : "&receiverParentFK=" + this.ReceiverParentFK + ""))
				+ (!this.MaxRows.HasValue?"&maxRows=":"&maxRows=" + this.MaxRows + "")
				+ ""
				;
		}

		/// <summary>
		/// Always uses the form without parents, then strips every '&amp;', so the same
		/// run-together layout as ToString results.
		/// </summary>
		public string ToStringUrl(){
			return 
				this.ToStringUrlParameters()
				.Replace("&", "")
				;
		}

		/* virtual references */

		public virtual async Task<ICollection<CashFlow>> CashFlowPayerCashFlowBalanceFKs(string sqlFilter = "")
		{
			// Returns CashFlow rows whose PayerCashFlowBalanceFK equals this EntryID. Nothing is
			// cached, so every call runs a fresh query.
			return await DTO.CashFlow("SELECT * FROM dbo.tbCashFlow WHERE IsDeleted = 0 AND PayerCashFlowBalanceFK = " + this.EntryID.ToString() + "".AddSqlFilter(sqlFilter));
		}

		/// <summary>
		/// A null value means either not loaded yet or that the last lookup found no row, so a
		/// missing row is queried again on every access.
		/// </summary>
		private CashFlow _CashFlowCashFlowFK = null;
		[ForeignKey("CashFlowFK"), InverseProperty("CashFlowBalanceCashFlowFKs")]
		public virtual CashFlow CashFlowCashFlowFK {
			get {
				// CashFlowFK is not nullable, so any value below 1 counts as no reference and no
				// query is run.
				if (this.CashFlowFK < 1) return null;
				return this._CashFlowCashFlowFK ?? (this._CashFlowCashFlowFK = DTO.CashFlow_X("SELECT * FROM dbo.tbCashFlow WHERE EntryID = " + this.CashFlowFK.ToString() + "").FirstOrDefault());
			}
		}

		private CustomerBankAccount _CustomerBankAccountPayerBankAccount = null;
		[ForeignKey("PayerBankAccount"), InverseProperty("CashFlowBalancePayerBankAccounts")]
		public virtual CustomerBankAccount CustomerBankAccountPayerBankAccount {
			get {
				// Only null counts as absent here, so a value of 0 still runs a lookup. The cached
				// object is kept even if PayerBankAccount is later changed.
				if (!this.PayerBankAccount.HasValue) return null;
				return this._CustomerBankAccountPayerBankAccount ?? (this._CustomerBankAccountPayerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM dbo.tbCustomerBankAccount WHERE EntryID = " + this.PayerBankAccount.ToString() + "").FirstOrDefault());
			}
		}

		private CustomerBankAccount _CustomerBankAccountReceiverBankAccount = null;
		[ForeignKey("ReceiverBankAccount"), InverseProperty("CashFlowBalanceReceiverBankAccounts")]
		public virtual CustomerBankAccount CustomerBankAccountReceiverBankAccount {
			get {
				// Same lookup-and-cache pattern as the payer account, keyed on
				// ReceiverBankAccount.
				if (!this.ReceiverBankAccount.HasValue) return null;
				return this._CustomerBankAccountReceiverBankAccount ?? (this._CustomerBankAccountReceiverBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM dbo.tbCustomerBankAccount WHERE EntryID = " + this.ReceiverBankAccount.ToString() + "").FirstOrDefault());
			}
		}

		private CashFlowBalance _CashFlowBalanceParentFK = null;
		[ForeignKey("ParentFK"), InverseProperty("CashFlowBalanceParentFKs")]
		public virtual CashFlowBalance CashFlowBalanceParentFK {
			get {
				// Follows this row's own ParentFK upward. The reverse direction, rows pointing at
				// this one, is CashFlowBalanceParentFKs.
				if (!this.ParentFK.HasValue) return null;
				return this._CashFlowBalanceParentFK ?? (this._CashFlowBalanceParentFK = DTO.CashFlowBalance_X("SELECT * FROM dbo.tbCashFlowBalance WHERE EntryID = " + this.ParentFK.ToString() + "").FirstOrDefault());
			}
		}

		public virtual async Task<ICollection<CashFlowBalance>> CashFlowBalanceParentFKs(string sqlFilter = "")
		{
			// Lists the non-deleted rows whose ParentFK equals this EntryID. The SQL goes through
			// Utils.V before DTO.CashFlowBalance builds the objects, unlike the CashFlow query
			// above.
			return DTO.CashFlowBalance(await Utils.V("SELECT * FROM dbo.tbCashFlowBalance WHERE IsDeleted = 0 AND ParentFK = " + this.EntryID.ToString() + "".AddSqlFilter(sqlFilter)));
		}

		private IppFundingAccount _IppFundingAccountIppFundingAccountFK = null;
		[ForeignKey("IppFundingAccountFK"), InverseProperty("CashFlowBalanceIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK {
			get {
				if (!this.IppFundingAccountFK.HasValue) return null;
				// Cached after the first found row, like the other single references.
				return this._IppFundingAccountIppFundingAccountFK ?? (this._IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM dbo.tbIppFundingAccount WHERE EntryID = " + this.IppFundingAccountFK.ToString() + "").FirstOrDefault());
			}
		}

		/* ReceiverParentFK */

		public virtual async Task<ICollection<CashFlowBalance>> CashFlowBalanceReceiverParentFKs(string sqlFilter = "")
		{
			// Mirrors CashFlowBalanceParentFKs, matching ReceiverParentFK instead of ParentFK.
			return DTO.CashFlowBalance(await Utils.V("SELECT * FROM dbo.tbCashFlowBalance WHERE IsDeleted = 0 AND ReceiverParentFK = " + this.EntryID.ToString() + "".AddSqlFilter(sqlFilter)));
		}

		private CashFlowBalance _CashFlowBalanceReceiverParentFK = null;
		[ForeignKey("ReceiverParentFK"), InverseProperty("CashFlowBalanceReceiverParentFKs")]
		public virtual CashFlowBalance CashFlowBalanceReceiverParentFK {
			get {
				if (!this.ReceiverParentFK.HasValue) return null;
				// Parent along the receiver chain, separate from the ParentFK chain above.
				return this._CashFlowBalanceReceiverParentFK ?? (this._CashFlowBalanceReceiverParentFK = DTO.CashFlowBalance_X("SELECT * FROM dbo.tbCashFlowBalance WHERE EntryID = " + this.ReceiverParentFK.ToString() + "").FirstOrDefault());
			}
		}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "[SysData$" + SysDataSP + "]@DataView=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") {
			// Same prefix as ALL, but @RowFirst carries the id in place of paging parameters.
			return "[SysData$" + SysDataSP + "]@DataView=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowLast(int id, string search = "") {
			// Same as RowFirst, passing the id as @RowLast.
			return "[SysData$" + SysDataSP + "]@DataView=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowPrevious(int id, string search = "") {
			// Same as RowFirst, passing the id as @RowPrevious.
			return "[SysData$" + SysDataSP + "]@DataView=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowNext(int id, string search = "") {
			// Same as RowFirst, passing the id as @RowNext.
			return "[SysData$" + SysDataSP + "]@DataView=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public DateTime? BalanceDate { get; set; }
		public int CashFlowFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public int? IppFundingAccountFK { get; set; }
		/// <summary>
		/// Collection queries exclude rows with this set, but the single-reference lookups by
		/// EntryID do not.
		/// </summary>
		public bool IsDeleted { get; set; }
		public DateTime? NoticeDate { get; set; }
		public int? ParentFK { get; set; }
		public int? PayerBankAccount { get; set; }
		public int? ReceiverBankAccount { get; set; }
		public int? ReceiverParentFK { get; set; }
		/// <summary>
		/// Static, so one value is shared by every instance and is inserted as-is into each ALL and
		/// Row command string.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		/// <summary>
		/// Not nullable, so transactionDate is always emitted, using the current culture's DateTime
		/// text.
		/// </summary>
		public DateTime TransactionDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public decimal? LastRunningBalance { get; set; }
		public string LastNoticeSent { get; set; }
		public decimal? PayerEndBalance { get; set; }
		public decimal? PayerStartBalance { get; set; }
		public decimal? ReceiverStartBalance { get; set; }
		/// <summary>
		/// Emitted as maxRows by ToStringUrlParameters, with an empty value when null.
		/// </summary>
		public int? MaxRows { get; set; }
		public decimal? ReceiverEndBalanceConfirmed { get; set; }
		public decimal? ReceiverEndBalanceUnconfirmed { get; set; }
	}
}
