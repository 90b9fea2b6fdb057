/*
 * Maps an investment record to tbInvestment and gives it string renderings, lazily loaded parent
 * records, and builders for stored-procedure calls. Every string form is derived from
 * ToStringUrlParameters and only post-processes its key=value output. Each parent property runs
 * its own SELECT through a DTO helper on first read and keeps the row in a private field on that
 * instance. The static builders return EXEC text for one shared procedure, reading the current
 * user and session through Utils each time they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbInvestment", Schema = "dbo")]
	public partial class Investment
	{
		public string _ModelName
		{
			get { return "Investment"; }
		}
		public string _TableName
		{
			get { return "tbInvestment"; }
		}
		public string _SelectSQL
		{
			// Listing queries read from the vwInvestment view, while writes and the Table
			// attribute target tbInvestment.
			get { return "SELECT * FROM vwInvestment"; }
		}

		public override string ToString()
		{
			// Strips the '?', turns each '&' into a line break and deletes every '=', so
			// "EntryID=5&DaysTenor=30&" becomes "EntryID5<br/>DaysTenor30<br/>". Parent records
			// are not loaded, because withParents defaults to false here.
			return ToStringUrlParameters().Replace("?", "").Replace("&", "<br/>").Replace("=", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Backslashes are doubled before quotes are escaped; in the other order the
			// backslashes added for quotes would be doubled as well. Unlike ToString, '=' is kept,
			// and parents are expanded by default, so reading this can trigger database queries.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "<br/>")
					.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Optional values are skipped when null, zero, below 1 or empty, as each check shows.
			// StartDate, MaturityDate, IsUpfrontInterest, IsDeleted and SysRowVersion are always
			// written, and a null date yields "StartDate= &". Every pair ends in '&', so the
			// result always has a trailing '&'. With withParents, each foreign key becomes "Label:
			// " plus the parent's own string, which loads that parent. If the key is set but no
			// row exists, the parent property returns null and the nested call throws.
			return "?" +
				(this.EntryID <= 0 ? "" : "EntryID=" + (this.EntryID) + "&")


				+ (!this.BankFK.HasValue ? "" : withParents
					? ("Bank: " + this.BankBankFK.ToStringUrlParameters(withParents) + "&")
					: "BankFK=" + this.BankFK + "&"
				)
				+ (!this.DebtorFK.HasValue ? "" : withParents
					? ("CustomerBankAccountDebtor: " + this.CustomerBankAccountDebtorFK.ToStringUrlParameters(withParents) + "&")
					: "DebtorFK=" + this.DebtorFK + "&"
				)
				+ (!this.DaysTenor.HasValue ? "" : "DaysTenor=" + this.DaysTenor + "&")
				+ (this.InvestmentAmount == 0 ? "" : "InvestmentAmount=" + this.InvestmentAmount + "&")


				+ "StartDate= " + this.StartDate + "&"


				+ "MaturityDate= " + this.MaturityDate + "&"


				+ (!this.InterestRate.HasValue ? "" : "InterestRate=" + this.InterestRate + "&")


				+ "IsUpfrontInterest=" + this.IsUpfrontInterest + "&"



				+ (!this.ReturnsFrequencyFK.HasValue ? "" : withParents
					? ("FrequencyReturnsFrequency: " + this.FrequencyReturnsFrequencyFK.ToStringUrlParameters(withParents) + "&")
					: "ReturnsFrequencyFK=" + this.ReturnsFrequencyFK + "&"
				)
				+ (this.InvestmentTypeFK < 1 ? "" : withParents
					? ("InvestmentTypeInvestmentType: " + this.InvestmentTypeInvestmentTypeFK.ToStringUrlParameters(withParents) + "&")
					: "InvestmentTypeFK=" + this.InvestmentTypeFK + "&"
				)
				+ (!this.InvestmentPrincipalPostingFK.HasValue ? "" : withParents
					? ("PostingChartInvestmentPrincipalPosting: " + this.PostingChartInvestmentPrincipalPostingFK.ToStringUrlParameters(withParents) + "&")
					: "InvestmentPrincipalPostingFK=" + this.InvestmentPrincipalPostingFK + "&"
				)
				+ (!this.InvestmentRepaymentPostingFK.HasValue ? "" : withParents
					? ("PostingChartInvestmentRepaymentPosting: " + this.PostingChartInvestmentRepaymentPostingFK.ToStringUrlParameters(withParents) + "&")
					: "InvestmentRepaymentPostingFK=" + this.InvestmentRepaymentPostingFK + "&"
				)
				+ (!this.InvestmentReturnsPostingFK.HasValue ? "" : withParents
					? ("PostingChartInvestmentReturnsPosting: " + this.PostingChartInvestmentReturnsPostingFK.ToStringUrlParameters(withParents) + "&")
					: "InvestmentReturnsPostingFK=" + this.InvestmentReturnsPostingFK + "&"
				)
				+ (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + (this.Notes) + "&")


				+ (this.InvestorFK < 1 ? "" : withParents
					? ("CustomerBankAccountInvestor: " + this.CustomerBankAccountInvestorFK.ToStringUrlParameters(withParents) + "&")
					: "InvestorFK=" + this.InvestorFK + "&"
				)
				+ (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&")
				+ (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&")
				+ (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&")
				+ (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&")

				+ "IsDeleted=" + this.IsDeleted + "&"

				+ "SysRowVersion=" + this.SysRowVersion + "&"
				+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + (this.SysRef) + "&")

				+ "";
		}
		/// <summary>
		/// Removes '?', every literal "%2520" and every '&amp;', so pairs run together with no
		/// separator: "EntryID=5&amp;DaysTenor=30&amp;" becomes "EntryID=5DaysTenor=30".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "")
					.Replace("%2520", "")
					.Replace("&", "");
		}
		/// <summary>
		/// sqlFilter is appended directly after the WHERE clause, so a non-empty filter must begin
		/// with a connective such as " AND ". An empty filter returns every return row for this
		/// EntryID. The method contains no await, so the query runs synchronously before the task
		/// is returned.
		/// </summary>
		public virtual async Task<ICollection<InvestmentReturns>> InvestmentReturnsInvestmentFKs(string sqlFilter = "")
		{
			return DTO.InvestmentReturns_X("SELECT * FROM tbInvestmentReturns WHERE InvestmentFK=" + this.EntryID + sqlFilter);
		}

		//####Parents
		//Bank
		[InverseProperty("InvestmentBankFKs")]
		[ForeignKey("BankFK")]
		public virtual Bank BankBankFK
		{
			get
			{
				// A null key returns null without a query. Only a found row is cached: when
				// FirstOrDefault yields null, the ?? runs the query again on every read.
				if (this.BankFK == null) return null;
				return _Bank ?? (_Bank = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID = " + this.BankFK).FirstOrDefault());
			}
		}
		/// <summary>
		/// Filled on the first successful read of BankBankFK. Changing BankFK afterwards still
		/// returns the cached Bank unless this field is cleared.
		/// </summary>
		private Bank _Bank = null;

		//CustomerBankAccount
		[InverseProperty("InvestmentDebtorFKs")]
		[ForeignKey("DebtorFK")]
		public virtual CustomerBankAccount CustomerBankAccountDebtorFK
		{
			get
			{
				if (this.DebtorFK == null) return null;
				// Same lazy-load pattern as BankBankFK, keyed on the nullable DebtorFK.
				return _DebtorFK ?? (_DebtorFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.DebtorFK).FirstOrDefault());
			}
		}
		private CustomerBankAccount _DebtorFK = null;

		//Frequency
		[InverseProperty("InvestmentReturnsFrequencyFKs")]
		[ForeignKey("ReturnsFrequencyFK")]
		public virtual Frequency FrequencyReturnsFrequencyFK
		{
			get
			{
				if (this.ReturnsFrequencyFK == null) return null;
				// Same lazy-load pattern, keyed on ReturnsFrequencyFK.
				return _ReturnsFrequencyFK ?? (_ReturnsFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.ReturnsFrequencyFK).FirstOrDefault());
			}
		}
		private Frequency _ReturnsFrequencyFK = null;

		//InvestmentType
		[InverseProperty("InvestmentInvestmentTypeFKs")]
		[ForeignKey("InvestmentTypeFK")]
		public virtual InvestmentType InvestmentTypeInvestmentTypeFK
		{
			get
			{
				// InvestmentTypeFK cannot be null, so any value below 1 means there is no parent.
				// Zero or a negative value returns null without querying.
				if (this.InvestmentTypeFK < 1) return null;
				return _InvestmentTypeFK ?? (_InvestmentTypeFK = DTO.InvestmentType_X("SELECT * FROM tbInvestmentType WHERE EntryID = " + this.InvestmentTypeFK).FirstOrDefault());
			}
		}
		private InvestmentType _InvestmentTypeFK = null;

		//PostingChart
		[InverseProperty("InvestmentInvestmentPrincipalPostingFKs")]
		[ForeignKey("InvestmentPrincipalPostingFK")]
		public virtual PostingChart PostingChartInvestmentPrincipalPostingFK
		{
			get
			{
				if (this.InvestmentPrincipalPostingFK == null) return null;
				// Principal, repayment and returns postings all point into tbPostingChart. Each
				// has its own key and cache field, so the three never share a loaded row.
				return _InvestmentPrincipalPostingFK ?? (_InvestmentPrincipalPostingFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.InvestmentPrincipalPostingFK).FirstOrDefault());
			}
		}
		private PostingChart _InvestmentPrincipalPostingFK = null;

		//PostingChart
		[InverseProperty("InvestmentInvestmentRepaymentPostingFKs")]
		[ForeignKey("InvestmentRepaymentPostingFK")]
		public virtual PostingChart PostingChartInvestmentRepaymentPostingFK
		{
			get
			{
				if (this.InvestmentRepaymentPostingFK == null) return null;
				// Same pattern as the principal posting, keyed on InvestmentRepaymentPostingFK.
				return _InvestmentRepaymentPostingFK ?? (_InvestmentRepaymentPostingFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.InvestmentRepaymentPostingFK).FirstOrDefault());
			}
		}
		private PostingChart _InvestmentRepaymentPostingFK = null;

		//PostingChart
		[InverseProperty("InvestmentInvestmentReturnsPostingFKs")]
		[ForeignKey("InvestmentReturnsPostingFK")]
		public virtual PostingChart PostingChartInvestmentReturnsPostingFK
		{
			get
			{
				if (this.InvestmentReturnsPostingFK == null) return null;
				// Same pattern again, keyed on InvestmentReturnsPostingFK.
				return _InvestmentReturnsPostingFK ?? (_InvestmentReturnsPostingFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.InvestmentReturnsPostingFK).FirstOrDefault());
			}
		}
		private PostingChart _InvestmentReturnsPostingFK = null;

		//CustomerBankAccount
		[InverseProperty("InvestmentInvestorFKs")]
		[ForeignKey("InvestorFK")]
		public virtual CustomerBankAccount CustomerBankAccountInvestorFK
		{
			get
			{
				// Like InvestmentTypeFK, InvestorFK cannot be null and uses values below 1 as "no
				// investor".
				if (this.InvestorFK < 1) return null;
				return _InvestorFK ?? (_InvestorFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.InvestorFK).FirstOrDefault());
			}
		}
		private CustomerBankAccount _InvestorFK = null;


		//####SP
		static string SysDataSP = "System_CompanyEntry";
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// @Param1 names the model, and @Param2 carries the session user id unquoted. @Param7
			// carries the session id, quoted unless it is null. Paging numbers are formatted with
			// the invariant culture so they are never rendered with local digit grouping. For
			// pageNo 2 and pageSize 25, the call ends in ", @Param4 = 2, @Param5 = 25".
			return "EXEC " + SysDataSP
				+ " @Param1 = 'Investment'"
				+ ", @Param2 = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @Param7 = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @StringParam = " + Utils.valNull(search)
				+ ", @Param4 = " + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @Param5 = " + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @Param1 = 'Investment'"
				+ ", @Param2 = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @Param7 = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @StringParam = " + Utils.valNull(search)
				+ ", @Param6 = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @Param1 = 'Investment'"
				+ ", @Param2 = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @Param7 = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @StringParam = " + Utils.valNull(search)
				+ ", @Param8 = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @Param1 = 'Investment'"
				+ ", @Param2 = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @Param7 = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @StringParam = " + Utils.valNull(search)
				+ ", @Param9 = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @Param1 = 'Investment'"
				+ ", @Param2 = " + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @Param7 = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ", @StringParam = " + Utils.valNull(search)
				+ ", @Param10 = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		}



		/// <summary>
		/// AddressLocationFK is a non-nullable int, so its null comparison in the AddressLocation
		/// property is always false and the lookup always runs.
		/// </summary>
		public int AddressLocationFK { get; set; }
		public int? BankFK { get; set; }
		public int? BillDetailsFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? DaysTenor { get; set; }
		public int? DebtorFK { get; set; }
		/// <summary>
		/// The string builders treat an EntryID of zero or less as unsaved and leave it out.
		/// InvestmentReturnsInvestmentFKs still filters on it as-is.
		/// </summary>
		public int EntryID { get; set; }
		public decimal? InterestRate { get; set; }
		/// <summary>
		/// A zero amount is left out of the string forms, so zero and unset cannot be told apart
		/// there.
		/// </summary>
		public decimal InvestmentAmount { get; set; }
		public int? InvestmentPrincipalPostingFK { get; set; }
		public int? InvestmentRepaymentPostingFK { get; set; }
		public int? InvestmentReturnsPostingFK { get; set; }
		public int InvestmentTypeFK { get; set; }
		public int InvestorFK { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsUpfrontInterest { get; set; }
		public DateTime? MaturityDate { get; set; }
		public string Notes { get; set; }
		public int? ReturnsFrequencyFK { get; set; }
		public DateTime? StartDate { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// SysRowVersion is always written to the string forms, even when it is zero.
		/// </summary>
		public long SysRowVersion { get; set; }
		/// <summary>
		/// These sum, policy and bill fields, AddressLocationFK and the covered dates never appear
		/// in the string renderings.
		/// </summary>
		public int? TotalActualSumInsured { get; set; }
		public int? TotalAddonSumInsured { get; set; }
		public int? TotalTotalSumInsured { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int? OldPolicyNo { get; set; }
		public int? PolicyNo { get; set; }
		// Columns BusinessLogic.Inspection-InsuranceCompany.cs reads on Investment.
		public virtual AddressLocation AddressLocationAddressLocationFK => AddressLocationFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.AddressLocation(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new AddressLocation()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", AddressLocationFK)).GetAwaiter().GetResult()));
		/// <summary>
		/// CoveredEnd and CoveredStart are non-nullable, so an unset value reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		public DateTime CoveredEnd { get; set; }
		public DateTime CoveredStart { get; set; }
		// Columns BusinessLogic.Inspection-InsuranceCompany.cs reads on Investment.
		public Customer CustomerCustomerFK { get; set; }
	}
}
