/*
 * Maps one row of the table named in the Table attribute and builds the command text and string
 * forms used to read and show it. Plain properties wrap the private fields. Five parent properties
 * each fetch a related InvoiceItem, Customer or CustomerBankAccount through a DTO lookup on first
 * read and keep it in a private field. The static data-call methods build a command string from
 * SysDataSP, the current session's user and session IDs, a search value and either paging or
 * row-navigation arguments. ToStringUrlParameters writes every field into one delimited string,
 * and ToString, ToStringJson and ToStringUrl derive their output from it by string replacement.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using ErpWeb.Services.MyCode;
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Diagnostics;
	using System.Globalization;

	[Table("tbInvoiceItemDeductionBeneficiary", Schema = "dbo")]
	public partial class InvoiceItemDeductionBeneficiary
	{
		#region Declarations

		/// <summary>
		/// Backs EntryID. ToStringUrlParameters treats any value below 1 as a row without an ID and
		/// writes a fixed fragment instead of the number.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _InvoiceItemFK;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _CustomerFK;

		/// <summary>
		/// Second Customer key, separate from CustomerFK. As with CustomerFK, a value below 1 makes
		/// the parent getter return null without a lookup.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _DeductionBeneficiaryFK;

		/// <summary>
		/// DateStarted is not nullable, so ToStringUrlParameters always writes it. DateStopped is
		/// nullable and gets a fixed fragment when it has no value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateStarted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		/// <summary>
		/// Type: datetime
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		/// <summary>
		/// Type: datetime
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		/// <summary>
		/// Written into ToStringUrlParameters on every call with no absent case, unlike most of the
		/// other fields.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		/// <summary>
		/// Type: timestamp
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		/// <summary>
		/// For SysRef, null and empty string are handled the same way in ToStringUrlParameters:
		/// both produce the absent fragment.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _DeductionID;

		/// <summary>
		/// Nullable key. Its parent getter tests HasValue rather than "&lt; 1", so a stored 0 still
		/// triggers a lookup.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _DeductionBeneficiaryAccountFK;

		/// <summary>
		/// FixedAmount and ParentPercent are nullable decimals. Each writes its own fixed fragment
		/// when it has no value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FixedAmount;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _ParentPercent;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentInvoiceItemFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;

		/// <summary>
		/// Cache for InvoiceItemInvoiceItemFK. If the lookup finds no row, the cache stays null and
		/// the next read queries again.
		/// </summary>
		private InvoiceItem _InvoiceItemInvoiceItemFK;

		/// <summary>
		/// The two Customer caches are kept apart because CustomerFK and DeductionBeneficiaryFK can
		/// name different customers.
		/// </summary>
		private Customer _CustomerCustomerFK;

		private Customer _CustomerDeductionBeneficiaryFK;

		private CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;

		private InvoiceItem _InvoiceItemParentInvoiceItemFK;

		#endregion

		#region Parents

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[ForeignKey("InvoiceItemFK")]
		[InverseProperty("InvoiceItemDeductionBeneficiaryInvoiceItemFKs")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK
		{
			// Runs no query when InvoiceItemFK is below 1. Otherwise it returns the cached row, or
			// calls DTO.InvoiceItem_X with a fixed prefix followed by the key and keeps the first
			// result. For example, a key of 42 sends that prefix followed by "42".
			get { return InvoiceItemFK < 1 ? null : _InvoiceItemInvoiceItemFK ?? (_InvoiceItemInvoiceItemFK = DTO.InvoiceItem_X(__c.B(227456) + InvoiceItemFK).FirstOrDefault()); }
		}

		/// <summary>
		/// Type: int(4)
		/// </summary>
		[ForeignKey("CustomerFK")]
		[InverseProperty("InvoiceItemDeductionBeneficiaryCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			// Same pattern as InvoiceItemInvoiceItemFK, using DTO.Customer_X, its prefix and
			// CustomerFK.
			get { return CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(__c.B(182262) + CustomerFK).FirstOrDefault()); }
		}

		[ForeignKey("DeductionBeneficiaryFK")]
		[InverseProperty("InvoiceItemDeductionBeneficiaryDeductionBeneficiaryFKs")]
		public virtual Customer CustomerDeductionBeneficiaryFK
		{
			// Uses the same Customer_X call and prefix as CustomerCustomerFK, but is keyed by
			// DeductionBeneficiaryFK and cached in its own field.
			get { return DeductionBeneficiaryFK < 1 ? null : _CustomerDeductionBeneficiaryFK ?? (_CustomerDeductionBeneficiaryFK = DTO.Customer_X(__c.B(182262) + DeductionBeneficiaryFK).FirstOrDefault()); }
		}

		[ForeignKey("DeductionBeneficiaryAccountFK")]
		[InverseProperty("InvoiceItemDeductionBeneficiaryDeductionBeneficiaryAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
		{
			// The nullable key is concatenated directly, so a value of 5 is appended as "5".
			get { return !DeductionBeneficiaryAccountFK.HasValue ? null : _CustomerBankAccountDeductionBeneficiaryAccountFK ?? (_CustomerBankAccountDeductionBeneficiaryAccountFK = DTO.CustomerBankAccount_X(__c.B(22075) + DeductionBeneficiaryAccountFK).FirstOrDefault()); }
		}

		[ForeignKey("ParentInvoiceItemFK")]
		[InverseProperty("InvoiceItemDeductionBeneficiaryParentInvoiceItemFKs")]
		public virtual InvoiceItem InvoiceItemParentInvoiceItemFK
		{
			// Same lookup and prefix as InvoiceItemInvoiceItemFK, keyed by ParentInvoiceItemFK
			// instead.
			get { return !ParentInvoiceItemFK.HasValue ? null : _InvoiceItemParentInvoiceItemFK ?? (_InvoiceItemParentInvoiceItemFK = DTO.InvoiceItem_X(__c.B(227456) + ParentInvoiceItemFK).FirstOrDefault()); }
		}
		#endregion

		#region Sys

		/// <summary>
		/// Static, so one value is shared by every instance and by all the data-call methods.
		/// Setting it changes the command text of every later call. Only code inside this class can
		/// read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = __c.B(1134275);

		/// <summary>
		/// _ModelName, _TableName and _SelectSQL each return a fixed string on every read and hold
		/// no state.
		/// </summary>
		public string _ModelName
		{
			get { return __c.B(1133874); }
		}

		public string _TableName
		{
			get { return __c.B(1133937); }
		}

		public string _SelectSQL
		{
			get { return __c.B(1134004); }
		}

		#endregion

		#region Data calls

		/// <summary>
		/// Returns command text and does not execute it. Both session values are read with the same
		/// fallback argument, and search goes through Utils.valNull. Page number and size are
		/// formatted with InvariantCulture so their digits do not depend on the current culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return __c.B(5722) + SysDataSP + __c.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, __c.B(1525))
				+ __c.B(16392) + Utils.GetSessionValue(Sessions.SessionID, __c.B(1525))
				+ __c.B(16427) + Utils.valNull(search)
				+ __c.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture)
				+ __c.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Shares the prefix of ALL up to the search value, then appends a row marker and id in
		/// place of paging. RowLast, RowPrevious and RowNext differ from this only in that marker.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return __c.B(5722) + SysDataSP + __c.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, __c.B(1525))
				+ __c.B(16392) + Utils.GetSessionValue(Sessions.SessionID, __c.B(1525))
				+ __c.B(16427) + Utils.valNull(search)
				+ __c.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same as RowFirst with a different marker before id.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return __c.B(5722) + SysDataSP + __c.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, __c.B(1525))
				+ __c.B(16392) + Utils.GetSessionValue(Sessions.SessionID, __c.B(1525))
				+ __c.B(16427) + Utils.valNull(search)
				+ __c.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same as RowFirst with a different marker before id.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return __c.B(5722) + SysDataSP + __c.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, __c.B(1525))
				+ __c.B(16392) + Utils.GetSessionValue(Sessions.SessionID, __c.B(1525))
				+ __c.B(16427) + Utils.valNull(search)
				+ __c.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same as RowFirst with a different marker before id.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return __c.B(5722) + SysDataSP + __c.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, __c.B(1525))
				+ __c.B(16392) + Utils.GetSessionValue(Sessions.SessionID, __c.B(1525))
				+ __c.B(16427) + Utils.valNull(search)
				+ __c.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

		#region ToString and ToStringJson

		/// <summary>
		/// Always builds the string without parents. Of its three replacements, the last removes
		/// every copy of the separator that ToStringUrlParameters places after each written value.
		/// </summary>
		public override string ToString()
		{
			var r = ToStringUrlParameters();
			return r
				.Replace(__c.B(10112), __c.B(4394))
				.Replace(__c.B(15062), __c.B(8419))
				.Replace(__c.B(6461), "");
		}

		/// <summary>
		/// withParents defaults to true here, so each key that is present is replaced by the
		/// parent's own full string. That parent call passes true as well, so nesting continues up
		/// each chain and runs the lookups. The first two replacements match ToString, and three
		/// more follow.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			var r = ToStringUrlParameters(withParents);

			return r
				.Replace(__c.B(10112), __c.B(4394))
				.Replace(__c.B(15062), __c.B(8419))
				.Replace(__c.B(3788), __c.B(11900))
				.Replace(__c.B(15067), __c.B(3604))
				.Replace(__c.B(15074), __c.B(15079));
		}

		/// <summary>
		/// For each field it picks one of two fragments. The absent fragment is used for a key
		/// below 1, no value, or a null or empty string. Otherwise it writes a fragment with the
		/// value and a trailing separator. DeductionBeneficiaryFK, DeductionBeneficiaryAccountFK
		/// and ParentInvoiceItemFK write nothing when absent. Example: EntryID 0 gives one fixed
		/// fragment, while EntryID 7 gives another fragment followed by "7" and the separator.
		/// Field order is fixed.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return __c.B(8419) + (EntryID < 1 ? __c.B(15109) : __c.B(15084) + EntryID + __c.B(6461)) +
				(InvoiceItemFK < 1 ?
					__c.B(1134296)
					:
					withParents ?
					__c.B(226388) + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + __c.B(3607)
					:
					__c.B(226351) + InvoiceItemFK + __c.B(6461)
					) +
				(CustomerFK < 1 ?
					__c.B(1134306)
					:
					withParents ?
					__c.B(182231) + CustomerCustomerFK.ToStringUrlParameters(withParents) + __c.B(3607)
					:
					__c.B(182200) + CustomerFK + __c.B(6461)
					) +
				(DeductionBeneficiaryFK < 1 ?
					""
					:
					withParents ?
					__c.B(529024) + CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + __c.B(3607)
					:
					__c.B(528969) + DeductionBeneficiaryFK +__c.B(6461)
					) +
				__c.B(177704) + DateStarted + __c.B(6461) +
				(!DateStopped.HasValue ?
				__c.B(177770)
				:
				__c.B(177737) + DateStopped + __c.B(6461)
				) +
				(!CreatedBy.HasValue ?
					__c.B(15897)
					:
					__c.B(15868) + CreatedBy + __c.B(6461)
					) +
				(!CreatedOn.HasValue ?
					__c.B(15957)
					:
					__c.B(15928) + CreatedOn + __c.B(6461)
					) +
				(!UpdatedBy.HasValue ?
					__c.B(16017)
					:
					__c.B(15988) + UpdatedBy + __c.B(6461)
					) +
				(!UpdatedOn.HasValue ?
					__c.B(16077)
					:
					__c.B(16048) + UpdatedOn + __c.B(6461)
					) +
				__c.B(16108) + IsDeleted +
				__c.B(16137) + SysRowVersion + __c.B(6461) +
				(string.IsNullOrEmpty(SysRef) ? __c.B(16199) : __c.B(16176) + SysRef + __c.B(6461)) +
				(string.IsNullOrEmpty(DeductionID) ? __c.B(1134142) : __c.B(1134109) + DeductionID + __c.B(6461)) +
				(!DeductionBeneficiaryAccountFK.HasValue ?
				""
				:
				withParents ?
				__c.B(529148) + CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + __c.B(3607)
				:
				__c.B(529079) + DeductionBeneficiaryAccountFK +__c.B(6461)
				) +
				(!FixedAmount.HasValue ?
					__c.B(196802)
					:
					__c.B(196769) + FixedAmount + __c.B(6461)
					) +
				(!ParentPercent.HasValue ?
					__c.B(314382)
					:
					__c.B(314345) + ParentPercent + __c.B(6461)
					) +
				(!ParentInvoiceItemFK.HasValue ?
				""
				:
				withParents ?
				__c.B(1134226) + InvoiceItemParentInvoiceItemFK.ToStringUrlParameters(withParents) + __c.B(3607)
				:
				__c.B(1134177) + ParentInvoiceItemFK +__c.B(6461)
				) +
				(string.IsNullOrEmpty(Notes) ? __c.B(15845) : __c.B(15824) + Notes + __c.B(6461)) +
				__c.B(16224);
		}

		/// <summary>
		/// Strips the opening piece, the closing piece and every separator from the parent-free
		/// string.
		/// </summary>
		public string ToStringUrl()
		{
			var r = ToStringUrlParameters();
			return r
				.Replace(__c.B(8419), "")
				.Replace(__c.B(16224), "")
				.Replace(__c.B(6461), "");
		}
		#endregion
		/// <summary>
		/// Accessors only store and return the value, with no validation and no other side effect
		/// in this class.
		/// </summary>
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
		public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
		public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
		public int? DeductionBeneficiaryAccountFK { get { return _DeductionBeneficiaryAccountFK; } set { _DeductionBeneficiaryAccountFK = value; } }
		public int DeductionBeneficiaryFK { get { return _DeductionBeneficiaryFK; } set { _DeductionBeneficiaryFK = value; } }
		public string DeductionID { get { return _DeductionID; } set { _DeductionID = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public decimal? FixedAmount { get { return _FixedAmount; } set { _FixedAmount = value; } }
		public int InvoiceItemFK { get { return _InvoiceItemFK; } set { _InvoiceItemFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public int? ParentInvoiceItemFK { get { return _ParentInvoiceItemFK; } set { _ParentInvoiceItemFK = value; } }
		public decimal? ParentPercent { get { return _ParentPercent; } set { _ParentPercent = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
