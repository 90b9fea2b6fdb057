/*
 * Maps a row of dbo.tbJobAuditFees, loads its parent records on demand, and builds strings that
 * serialise the row or call a shared stored procedure. Each navigation getter checks its key, runs
 * a SELECT through DTO on first read and keeps the first row in a private field, so later reads
 * reuse it. ToStringUrlParameters is the base serialiser that ToString, ToStringJson and
 * ToStringUrl post-process. With parents, it recurses through those same getters into each
 * parent's own serialiser. The static builders return EXEC text for the procedure held in
 * SysDataSP, which every instance shares; running that text is left to the caller.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table(@"tbJobAuditFees", Schema = "dbo")]
	public partial class JobAuditFees
	{
		/// <summary>
		/// Every property starts at its type default, so int keys are 0 and nullable keys null,
		/// which the getters below read as no parent.
		/// </summary>
		public JobAuditFees()
		{
		}
				
		[ForeignKey(nameof(JobFK))][InverseProperty(nameof(Job.JobAuditFeesJobFKs))]
		public virtual Job JobJobFK {
			get {
				// Because >= binds tighter than ==, a JobFK of 0 or below returns null without a
				// query. If no row matches, FirstOrDefault gives null, the cache stays null and
				// every later read queries again.
				return this.JobFK >= 1 == false ? null : (this._JobJobFK = this._JobJobFK ?? DTO.Job_X(@"SELECT * FROM tbJob WHERE EntryID = " + this.JobFK.ToString()).FirstOrDefault());
			}
		}
		/// <summary>
		/// Nothing here clears this cache, so changing JobFK after the first read still returns the
		/// earlier parent.
		/// </summary>
		private Job _JobJobFK;
				
		[ForeignKey(nameof(Auditors))][InverseProperty(nameof(Customer.JobAuditFeesAuditorss))]
		public virtual Customer CustomerAuditors {
			get {
				// Same load-once pattern, keyed on Auditors and reading tbCustomer.
				return this.Auditors >= 1 == false ? null : (this._CustomerAuditors = this._CustomerAuditors ?? DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID = " + this.Auditors.ToString()).FirstOrDefault());
			}
		}
		private Customer _CustomerAuditors;
				
		[ForeignKey(nameof(FinancialAuditFK))][InverseProperty(nameof(FinancialAudit.JobAuditFeesFinancialAuditFKs))]
		public virtual FinancialAudit FinancialAuditFinancialAuditFK {
			get {
				return this.FinancialAuditFK >= 1 == false ? null : (this._FinancialAuditFinancialAuditFK = this._FinancialAuditFinancialAuditFK ?? DTO.FinancialAudit_X(@"SELECT * FROM tbFinancialAudit WHERE EntryID = " + this.FinancialAuditFK.ToString()).FirstOrDefault());
			}
		}
		private FinancialAudit _FinancialAuditFinancialAuditFK;
				
		[ForeignKey(nameof(BillingFrequencyFK))][InverseProperty(nameof(Frequency.JobAuditFeesBillingFrequencyFKs))]
		public virtual Frequency FrequencyBillingFrequencyFK {
			get {
				// Nullable keys are checked only with HasValue, so a stored 0 or negative value
				// still runs a query, unlike the int keys above.
				return this.BillingFrequencyFK.HasValue == false ? null : (this._FrequencyBillingFrequencyFK = this._FrequencyBillingFrequencyFK ?? DTO.Frequency_X(@"SELECT * FROM tbFrequency WHERE EntryID = " + this.BillingFrequencyFK.ToString()).FirstOrDefault());
			}
		}
		private Frequency _FrequencyBillingFrequencyFK;
				
		[ForeignKey(nameof(CurrencyFK))][InverseProperty(nameof(Currency.JobAuditFeesCurrencyFKs))]
		public virtual Currency CurrencyCurrencyFK {
			get {
				return this.CurrencyFK.HasValue == false ? null : (this._CurrencyCurrencyFK = this._CurrencyCurrencyFK ?? DTO.Currency_X(@"SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault());
			}
		}
		private Currency _CurrencyCurrencyFK;
				
		[ForeignKey(nameof(CostAllocation))][InverseProperty(nameof(Job.JobAuditFeesCostAllocations))]
		public virtual Job JobCostAllocation {
			get {
				// Loads a second Job through CostAllocation, cached apart from JobJobFK even when
				// both keys are equal.
				return this.CostAllocation.HasValue == false ? null : (_JobCostAllocation = this._JobCostAllocation ?? DTO.Job_X(@"SELECT * FROM tbJob WHERE EntryID = " + this.CostAllocation.ToString()).FirstOrDefault());
			}
		}
		private Job _JobCostAllocation;
		
		/// <summary>
		/// GetType() reports the runtime type, so a derived class gives its own name; here it is
		/// "JobAuditFees", not tbJobAuditFees from the Table attribute.
		/// </summary>
		public string _ModelName { get { return GetType().Name; } }
		public string _TableName { get { return _ModelName; } }
		public string _SelectSQL { get { return null; } }
		
		/// <summary>
		/// Static, so one procedure name serves every instance and every builder below.
		/// </summary>
		private static string _SysDataSP = @"sysdata_s";
		
		public override string ToString() {
			// Escapes braces with a backslash and drops every ampersand, so
			// "&EntryID=5&IsDeleted=False&" becomes "EntryID=5IsDeleted=False".
			return ToStringUrlParameters().Replace(@"{", @"\{").Replace(@"}", @"\}").Replace(@"&", "");
		}
		public string ToStringJson(bool withParents = true) {
			// Parents are included by default. "&EntryID=5&IsDeleted=False&" becomes ", EntryID:5,
			// IsDeleted:False, ", and the last Replace turns a comma followed by two spaces into a
			// bare comma.
			return ToStringUrlParameters(withParents).Replace(@"{", @"\{").Replace(@"}", @"\}").Replace(@"=", @":").Replace(@"&", @", ").Replace(@",  ", @",");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			// Each field set here adds "Name=value&" after the leading "&". Skipped are ints below
			// 1, an Amount of 0, null nullables and empty strings; TransDate, IsDeleted and
			// SysRowVersion are always written. With withParents, a key is replaced by its
			// parent's string, which brings its own leading "&" and gets no trailing one here.
			return 
				@"&" +
				$@"{(this.EntryID < 1 ? "" : @"EntryID=" + this.EntryID.ToString() + @"&")}" +
				$@"{(this.JobFK < 1 ? "" : withParents == true ? @"JobJobFK=" + this.JobJobFK.ToStringUrlParameters(withParents) + @"" : @"JobFK=" + this.JobFK.ToString() + @"&")}" +
				$@"{(this.Auditors < 1 ? "" : withParents == true ? @"CustomerAuditors=" + this.CustomerAuditors.ToStringUrlParameters(withParents) + @"" : @"Auditors=" + this.Auditors.ToString() + @"&")}" +
				$@"{(this.TeamSize < 1 ? "" : @"TeamSize=" + this.TeamSize.ToString() + @"&")}" +
				$@"{(this.FinancialAuditFK < 1 ? "" : withParents == true ? @"FinancialAuditFinancialAuditFK=" + this.FinancialAuditFinancialAuditFK.ToStringUrlParameters(withParents) + @"" : @"FinancialAuditFK=" + this.FinancialAuditFK.ToString() + @"&")}" +
				$@"{(!this.BillingRate.HasValue ? "" : @"BillingRate=" + this.BillingRate.ToString() + @"&")}" +
				$@"{(!this.BillingFrequencyFK.HasValue ? "" : withParents == true ? @"BillingFrequencyFK=" + this.FrequencyBillingFrequencyFK.ToStringUrlParameters(withParents) + @"" : @"BillingFrequencyFK=" + this.BillingFrequencyFK.ToString() + @"&")}" +
				$@"{(this.Amount == 0 ? "" : @"Amount=" + this.Amount.ToString() + @"&")}" +
				$@"{(!this.CurrencyFK.HasValue ? "" : withParents == true ? @"CurrencyCurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + @"" : @"CurrencyFK=" + this.CurrencyFK.ToString() + @"&")}" +
				$@"TransDate={this.TransDate.ToString()}" + @"&" +
				$@"{(string.IsNullOrEmpty(this.Reference) == true ? "" : @"Reference=" + this.Reference + @"&")}" +
				$@"{(string.IsNullOrEmpty(this.Notes) == true ? "" : @"Notes=" + this.Notes + @"&")}" +
				$@"{(!this.CreatedBy.HasValue ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&")}" +
				$@"{(!this.CreatedOn.HasValue ? "" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&")}" +
				$@"{(!this.UpdatedBy.HasValue ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&")}" +
				$@"{(!this.UpdatedOn.HasValue ? "" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&")}" +
				$@"IsDeleted={this.IsDeleted.ToString()}" + @"&" +
				$@"SysRowVersion={this.SysRowVersion.ToString()}" + @"&" +
				$@"{(string.IsNullOrEmpty(this.SysRef) == true ? "" : @"SysRef=" + this.SysRef + @"&")}" +
				$@"{(!this.CostAllocation.HasValue ? "" : withParents == true ? @"JobCostAllocation=" + this.JobCostAllocation.ToStringUrlParameters(withParents) + @"" : @"CostAllocation=" + this.CostAllocation.ToString() + @"&")}" +
				$@"{(!this.ItemCount.HasValue ? "" : @"ItemCount=" + this.ItemCount.ToString() + @"&")}" +
				"";
		}
		public string ToStringUrl() {
			// The first Replace already removes every ampersand, so the result equals ToString
			// without the brace escaping.
			return ToStringUrlParameters().Replace(@"&", "").Replace(@"&", "").Replace(@"&", "");
		}
		/// <summary>
		/// A write changes the procedure for all later ALL and Row* calls across every instance.
		/// The getter is private, so outside code can only set it.
		/// </summary>
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// Page values use the invariant culture so digits are never localised. For example,
			// ALL("", 2, 25) with no session values gives "EXEC sysdata_s 7, '-1', '-1', ", then
			// valNull's text for the search, then ", 2, 25".
			return $@"EXEC {SysDataSP} 7, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"-1")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"-1")}', { ErpWeb.Services.MyCode.Utils.valNull(search) }, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "") {
			// Same layout as ALL, with the id in place of paging and mode 3.
			return $@"EXEC {SysDataSP} 3, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"-1")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"-1")}', { ErpWeb.Services.MyCode.Utils.valNull(search) }, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "") {
			// Mode 2.
			return $@"EXEC {SysDataSP} 2, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"-1")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"-1")}', { ErpWeb.Services.MyCode.Utils.valNull(search) }, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "") {
			// Mode 1.
			return $@"EXEC {SysDataSP} 1, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"-1")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"-1")}', { ErpWeb.Services.MyCode.Utils.valNull(search) }, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "") {
			// Mode 0.
			return $@"EXEC {SysDataSP} 0, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"-1")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, @"-1")}', { ErpWeb.Services.MyCode.Utils.valNull(search) }, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
		/// <summary>
		/// A zero is treated as unset and left out of the serialised string.
		/// </summary>
		public decimal Amount { get; set; }
		public int Auditors { get; set; }
		public int? BillingFrequencyFK { get; set; }
		public decimal? BillingRate { get; set; }
		public int? CostAllocation { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		/// <summary>
		/// Values below 1 are omitted when serialising.
		/// </summary>
		public int EntryID { get; set; }
		public int FinancialAuditFK { get; set; }
		/// <summary>
		/// Always serialised, as True or False.
		/// </summary>
		public bool IsDeleted { get; set; }
		public int? ItemCount { get; set; }
		public int JobFK { get; set; }
		public string Notes { get; set; }
		public string Reference { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always serialised, including when it is 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		/// <summary>
		/// A byte, so only 0 to 255; 0 is omitted when serialising.
		/// </summary>
		public byte TeamSize { get; set; }
		/// <summary>
		/// Not nullable, so it is always serialised, using the current culture's date format.
		/// </summary>
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
