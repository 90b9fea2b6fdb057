/*
 * Maps one row of a bank reconciling-items table and drives its forms through data annotations,
 * while also building its own text forms and query strings. ToStringUrlParameters is the core
 * serializer: it walks every column in a fixed order, and ToString, ToStringJson and ToStringUrl
 * differ only in which parent mode they pass and which Replace chain they run on its output. The
 * parent navigation properties load each related record on first access and keep it in a private
 * field for the life of the instance. The static ALL and Row* builders share one prefix made from
 * SysDataSP, two session values and the search text, and differ only in their trailing arguments.
 */
using System.Linq;
using A;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	[Table("tbBankReconcilingItems", Schema = "dbo")]
	public partial class BankReconcilingItems
	{
		// Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? bank_account_balance_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string bank_account_balance_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? bank_reconciliation_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string bank_reconciliation_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? bank_reconcilinjg_item_id => EntryID;
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public System.DateTime? process_date { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string reconcilinjg_item_name { get; set; }

		/// <summary>
		/// Recomputed from A.OTWB.B on every read, with nothing cached; the same holds for
		/// _TableName and _SelectSQL.
		/// </summary>
		public string _ModelName
		{
			get
			{
				string OTWB = A.OTWB.B(724192);
				return OTWB;
			}
		}
		public string _TableName
		{
			get
			{
				string OTWB = A.OTWB.B(724233);
				return OTWB;
			}
		}
		public string _SelectSQL
		{
			get
			{
				string OTWB = A.OTWB.B(724278);
				return OTWB;
			}
		}

		/// <summary>
		/// The database assigns this identity value on insert. Anything at 0 or below is treated as
		/// unsaved, so ToStringUrlParameters takes its alternative branch instead of writing the
		/// id.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get; set; }
		/// <summary>
		/// A value below 1 counts as no parent: BankReconciliationBankReconciliationFK then returns
		/// null without a lookup, and ToStringUrlParameters omits the segment entirely.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("BankReconciliationBankReconciliationFK")]
		[Required]
		[Display(Name = "Bank Reconciliation")]
		public int BankReconciliationFK { get; set; }
		/// <summary>
		/// The 0.00 format shows 1234.5 as 1234.50. ToStringUrlParameters writes the value only
		/// when it is at least 1, so 0.75, 0 and negative amounts all produce the same alternative
		/// text.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[Required]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal Amount { get; set; }
		[Required]
		[Display(Name = "Debit Item?")]
		public bool IsDebitItem { get; set; }
		[Display(Name = "Unpresented Cheque?")]
		[Required]
		public bool IsUnpresentedCheque { get; set; }
		[Display(Name = "Uncleared Item?")]
		[Required]
		public bool IsUnclearedItem { get; set; }
		[Required]
		[Display(Name = "Our Error?")]
		public bool IsOurError { get; set; }
		[Required]
		[Display(Name = "Bank Error?")]
		public bool IsBankError { get; set; }
		/// <summary>
		/// The dd-MMM-yyyy format renders a date as two-digit day, abbreviated month name and
		/// four-digit year. Month names follow the current culture.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "Date Resolved")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateResolved { get; set; }
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Dr Bank Balance After Resolution")]
		public decimal? DrBankBalanceAfterResolution { get; set; }
		/// <summary>
		/// The 800-character limit is checked by model validation, not by this class's own code.
		/// </summary>
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		/// <summary>
		/// HiddenInput renders this as a hidden field, so the value posted back from an edit form
		/// matches the one that was loaded.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		/// <summary>
		/// The nullable debit and credit account keys use HasValue, not the below-1 check used for
		/// BankReconciliationFK. A stored 0 therefore still counts as present and triggers a
		/// lookup.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Debit Bank Account")]
		public int? DebitBankAccountFK { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Credit Bank Account")]
		public int? CreditBankAccountFK { get; set; }
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "Cr Bank Balance After Resolution")]
		public decimal? CrBankBalanceAfterResolution { get; set; }
		[Display(Name = "Bank Confirmation Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? BankConfirmationDate { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Objects")]
		public int? ObjectsFK { get; set; }
		[Display(Name = "Eid")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Eid { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Ice Payment")]
		public int? IcePaymentFK { get; set; }
		[Display(Name = "Ice Check")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK { get; set; }
		/// <summary>
		/// Static, so every instance and every SQL builder below shares one value. Only this class
		/// can read it, but any caller can replace it, and that changes all later query text.
		/// </summary>
		public static string SysDataSP { private get; set; } = A.OTWB.B(725195);
		/// <summary>
		/// These backing fields start as null and are filled on the first read of the matching
		/// navigation property. Changing the key afterwards does not clear them, so the old parent
		/// is still returned. A lookup that finds nothing leaves the field null and is retried on
		/// the next read.
		/// </summary>
		private BankReconciliation _bankReconciliation;
		private CustomerBankAccount _debitBankAccount;
		private CustomerBankAccount _creditBankAccount;
		private Objects _objects;
		private IcePayment _icePayment;
		private IceCheck _iceCheck;

		/// <summary>
		/// Serializes without parents, so no lookups run, and then applies three replacements in
		/// order. Each Replace works on the result of the one before, so reordering them can change
		/// the output.
		/// </summary>
		public override string ToString()
		{
			string result = this.ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
			return result;
		}

		/// <summary>
		/// Defaults to withParents true, so each present parent is embedded through its own
		/// ToStringUrlParameters, which may recurse further and trigger a database lookup at every
		/// level. The five replacements then run in sequence on the combined text.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			string result = this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
			return result;
		}
		/// <summary>
		/// Every column adds one segment in a fixed order. Nullable scalars write their value or an
		/// alternative marker. The five foreign keys write nothing at all when absent, and when
		/// present they write either the raw key or, if withParents is true, the parent's own
		/// serialization.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Values use their default ToString, so dates, decimals and bools follow the current
			// culture. In parent mode the navigation property is dereferenced directly: if the
			// lookup finds no row it returns null, and the call throws a NullReferenceException.
			string param = A.OTWB.B(8419) + ((EntryID >= 1) ? (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15109)) + ((BankReconciliationFK >= 1) ? ((!withParents) ? (A.OTWB.B(724361) + BankReconciliationFK.ToString() + A.OTWB.B(6461)) : (A.OTWB.B(724412) + BankReconciliationBankReconciliationFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) : "") + ((Amount >= decimal.One) ? (A.OTWB.B(26561) + Amount.ToString() + A.OTWB.B(6461)) : A.OTWB.B(26584)) + A.OTWB.B(724463) + IsDebitItem.ToString() + A.OTWB.B(724496) + IsUnpresentedCheque.ToString() + A.OTWB.B(724547) + IsUnclearedItem.ToString() + A.OTWB.B(724590) + IsOurError.ToString() + A.OTWB.B(724623) + IsBankError.ToString() + A.OTWB.B(6461) + (DateResolved.HasValue ? (A.OTWB.B(410429) + DateResolved.ToString() + A.OTWB.B(6461)) : A.OTWB.B(410464)) + ((!DrBankBalanceAfterResolution.HasValue) ? A.OTWB.B(724725) : (A.OTWB.B(724658) + DrBankBalanceAfterResolution.ToString() + A.OTWB.B(6461))) + ((!string.IsNullOrEmpty(Notes)) ? (A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) : A.OTWB.B(15845)) + (CreatedBy.HasValue ? (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15897)) + (CreatedOn.HasValue ? (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) : A.OTWB.B(15957)) + (UpdatedBy.HasValue ? (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) : A.OTWB.B(16017)) + (UpdatedOn.HasValue ? (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) : A.OTWB.B(16077)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (!string.IsNullOrEmpty(SysRef) ? (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) : A.OTWB.B(16199)) + ((DebitBankAccountFK.HasValue) ? ((!withParents) ? (A.OTWB.B(282626) + DebitBankAccountFK.ToString() + A.OTWB.B(6461)) : (A.OTWB.B(282673) + CustomerBankAccountDebitBankAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) : "") + ((CreditBankAccountFK.HasValue) ? ((!withParents) ? (A.OTWB.B(724794) + CreditBankAccountFK.ToString() + A.OTWB.B(6461)) : (A.OTWB.B(724843) + CustomerBankAccountCreditBankAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) : "") + ((CrBankBalanceAfterResolution.HasValue) ? (A.OTWB.B(724892) + CrBankBalanceAfterResolution.ToString() + A.OTWB.B(6461)) : A.OTWB.B(724959)) + (BankConfirmationDate.HasValue ? (A.OTWB.B(725028) + BankConfirmationDate.ToString() + A.OTWB.B(6461)) : A.OTWB.B(725079)) + ((ObjectsFK.HasValue) ? ((!withParents) ? (A.OTWB.B(257277) + ObjectsFK.ToString() + A.OTWB.B(6461)) : (A.OTWB.B(257306) + ObjectsObjectsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) : "") + (Eid.HasValue ? (A.OTWB.B(299558) + Eid.ToString() + A.OTWB.B(6461)) : A.OTWB.B(299575)) + ((IcePaymentFK.HasValue) ? ((!withParents) ? (A.OTWB.B(212665) + IcePaymentFK.ToString() + A.OTWB.B(6461)) : (A.OTWB.B(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) : "") + ((IceCheckFK.HasValue) ? ((!withParents) ? (A.OTWB.B(226981) + IceCheckFK.ToString() + A.OTWB.B(6461)) : (A.OTWB.B(227012) + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607))) : "") + A.OTWB.B(16224);
			return param;
		}


		/// <summary>
		/// Starts from the parentless serialization and strips three markers everywhere they occur.
		/// Any field value that contains one of those markers, such as Notes or SysRef, is altered
		/// as well.
		/// </summary>
		public string ToStringUrl()
		{
			string param = this.ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
			return param;
		}

		public virtual async Task<ICollection<BankReconcilingItemsAttachment>> BankReconcilingItemsAttachmentBankReconcilingItemsFKs(string sqlFilter = "")
		{
			ICollection<BankReconcilingItemsAttachment> result = new HashSet<BankReconcilingItemsAttachment>();
			return result;
		}

		[InverseProperty("BankReconcilingItemsBankReconciliationFKs")]
		[ForeignKey("BankReconciliationFK")]
		public virtual BankReconciliation BankReconciliationBankReconciliationFK
		{
			get
			{
				// The cache is consulted only when the key is at least 1, so a zero key never
				// touches the database. The first matching row is taken, and any further rows are
				// ignored.
				BankReconciliation result = (BankReconciliationFK < 1) ? ((BankReconciliation)null) : (_bankReconciliation ?? (_bankReconciliation = DTO.BankReconciliation_X(A.OTWB.B(725132) + BankReconciliationFK.ToString()).FirstOrDefault()));
				return result;
			}
		}

		[ForeignKey("DebitBankAccountFK")]
		[InverseProperty("BankReconcilingItemsDebitBankAccountFKs")]
		public virtual CustomerBankAccount CustomerBankAccountDebitBankAccountFK
		{
			get
			{
				// The debit and credit accounts go through the same lookup with the same prefix
				// and differ only in the key appended. Each keeps its own cache field, so both may
				// hold the same account.
				CustomerBankAccount result = (!DebitBankAccountFK.HasValue) ? ((CustomerBankAccount)null) : (_debitBankAccount ?? (_debitBankAccount = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + DebitBankAccountFK.ToString()).FirstOrDefault()));
				return result;
			}
		}

		[InverseProperty("BankReconcilingItemsCreditBankAccountFKs")]
		[ForeignKey("CreditBankAccountFK")]
		public virtual CustomerBankAccount CustomerBankAccountCreditBankAccountFK
		{
			get
			{
				CustomerBankAccount result = (!CreditBankAccountFK.HasValue) ? ((CustomerBankAccount)null) : (_creditBankAccount ?? (_creditBankAccount = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + CreditBankAccountFK.ToString()).FirstOrDefault()));
				return result;
			}
		}

		[InverseProperty("BankReconcilingItemsObjectsFKs")]
		[ForeignKey("ObjectsFK")]
		public virtual Objects ObjectsObjectsFK
		{
			get
			{
				Objects result = (!ObjectsFK.HasValue) ? ((Objects)null) : (_objects ?? (_objects = DTO.Objects_X(A.OTWB.B(257451) + ObjectsFK.ToString()).FirstOrDefault()));
				return result;
			}
		}

		[InverseProperty("BankReconcilingItemsIcePaymentFKs")]
		[ForeignKey("IcePaymentFK")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				IcePayment result = (!IcePaymentFK.HasValue) ? ((IcePayment)null) : (_icePayment ?? (_icePayment = DTO.IcePayment_X(A.OTWB.B(190235) + IcePaymentFK.ToString()).FirstOrDefault()));
				return result;
			}
		}

		[ForeignKey("IceCheckFK")]
		[InverseProperty("BankReconcilingItemsIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK
		{
			get
			{
				IceCheck result = (!IceCheckFK.HasValue) ? ((IceCheck)null) : (_iceCheck ?? (_iceCheck = DTO.IceCheck_X(A.OTWB.B(227903) + IceCheckFK.ToString()).FirstOrDefault()));
				return result;
			}
		}

		/// <summary>
		/// The query text is built by concatenation. The two session values fall back to the same
		/// default string when absent, and search is passed through valNull before being appended.
		/// Page number and size use the invariant culture, so page 2 with size 25 always appears as
		/// the digits 2 and 25 regardless of locale.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string sql = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
			return sql;
		}
		/// <summary>
		/// Shares the prefix of ALL but ends with the row id, formatted with the invariant culture,
		/// in place of the paging arguments.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			string sql = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
			return sql;
		}
		/// <summary>
		/// RowLast, RowPrevious and RowNext repeat the RowFirst pattern. They differ only in the
		/// string placed before the id, so the id passed is the key of the record the navigation
		/// starts from.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			string sql = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
			return sql;
		}
		public static string RowPrevious(int id, string search = "")
		{
			string sql = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
			return sql;
		}
		public static string RowNext(int id, string search = "")
		{
			string sql = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
			return sql;
		}
		public string Oid { get; set; }
	}
}
