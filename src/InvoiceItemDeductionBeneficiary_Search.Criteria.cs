/*
 * Holds the search criteria for invoice item deduction beneficiary records as pairs of optional
 * bounds, and turns the filled-in ones into one command string. Each criterion has a _1 start
 * value and a _2 end value. Attributes validate the input and format its display, and most _2
 * properties must compare greater than or equal to their _1 partner. Search reads the user entry
 * ID and session ID from the session, then appends a prefixed segment for each non-null criterion
 * it handles, so empty criteria add nothing. The procedure name comes from SysDataSP, which model
 * binding skips and which outside code can set but not read.
 */
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class InvoiceItemDeductionBeneficiary_Search
	{
		// properties
		// ********************************************************
		private int? _EntryID_1;
		/// <summary>
		/// The pattern admits only digits, so an entry such as -5 fails validation; leaving the
		/// field empty keeps it null, and Search then omits it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		// ********************************************************
		private int? _InvoiceItemFK_1;
		/// <summary>
		/// Same digits-only rule as EntryID_1; this is the lower bound that InvoiceItemFK_2 is
		/// compared against.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InvoiceItemFK")]
		public int? InvoiceItemFK_1 { get { return _InvoiceItemFK_1; } set { _InvoiceItemFK_1 = value; } }
		// ********************************************************
		private int? _CustomerFK_1;
		/// <summary>
		/// Digits-only lower bound; CustomerFK_2 must be greater than or equal to it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerFK")]
		public int? CustomerFK_1 { get { return _CustomerFK_1; } set { _CustomerFK_1 = value; } }
		// ********************************************************
		private int? _DeductionBeneficiaryFK_1;
		/// <summary>
		/// Digits-only lower bound for the beneficiary key range.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeductionBeneficiaryFK")]
		public int? DeductionBeneficiaryFK_1 { get { return _DeductionBeneficiaryFK_1; } set { _DeductionBeneficiaryFK_1 = value; } }
		// ********************************************************
		private DateTime? _DateStarted_1;
		/// <summary>
		/// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year;
		/// Search formats a non-null value with Utils.ToDateString before passing it on.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_1 { get { return _DateStarted_1; } set { _DateStarted_1 = value; } }
		// ********************************************************
		private DateTime? _DateStopped_1;
		/// <summary>
		/// Start of the stop-date range, with the same display format and date handling as
		/// DateStarted_1.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateStopped")]
		public DateTime? DateStopped_1 { get { return _DateStopped_1; } set { _DateStopped_1 = value; } }
		// ********************************************************
		private string _DeductionID_1;
		/// <summary>
		/// MaxLength caps the text at 50 characters; Search passes it to Utils.valNull with false,
		/// while numeric criteria pass true.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "DeductionID")]
		public string DeductionID_1 { get { return _DeductionID_1; } set { _DeductionID_1 = value; } }
		// ********************************************************
		private int? _DeductionBeneficiaryAccountFK_1;
		/// <summary>
		/// Digits-only lower bound for the account key range.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeductionBeneficiaryAccountFK")]
		public int? DeductionBeneficiaryAccountFK_1 { get { return _DeductionBeneficiaryAccountFK_1; } set { _DeductionBeneficiaryAccountFK_1 = value; } }
		// ********************************************************
		private decimal? _FixedAmount_1;
		/// <summary>
		/// Displayed with exactly two decimals, also in edit mode, so 3.5 appears as 3.50.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "FixedAmount")]
		public decimal? FixedAmount_1 { get { return _FixedAmount_1; } set { _FixedAmount_1 = value; } }
		// ********************************************************
		private decimal? _ParentPercent_1;
		/// <summary>
		/// Displayed with four decimals, so 0.125 appears as 0.1250.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "ParentPercent")]
		public decimal? ParentPercent_1 { get { return _ParentPercent_1; } set { _ParentPercent_1 = value; } }
		// ********************************************************
		private int? _ParentInvoiceItemFK_1;
		/// <summary>
		/// Digits-only lower bound for the parent invoice item range.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParentInvoiceItemFK")]
		public int? ParentInvoiceItemFK_1 { get { return _ParentInvoiceItemFK_1; } set { _ParentInvoiceItemFK_1 = value; } }
		// ********************************************************
		private string _Notes_1;
		/// <summary>
		/// MaxLength caps the note text at 150 characters.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
		// ********************************************************
		private int? _EntryID_2;
		/// <summary>
		/// GenericCompare checks this end value against EntryID_1 with greater-than-or-equal: a
		/// start of 10 and an end of 7 produces the error message, while 10 and 10 passes.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		// ********************************************************
		private int? _InvoiceItemFK_2;
		/// <summary>
		/// The end bound must not be below InvoiceItemFK_1 and must also be digits only.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InvoiceItemFK")]
		public int? InvoiceItemFK_2 { get { return _InvoiceItemFK_2; } set { _InvoiceItemFK_2 = value; } }
		// ********************************************************
		private int? _CustomerFK_2;
		/// <summary>
		/// Same ordering rule, applied to the customer key pair.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerFK")]
		public int? CustomerFK_2 { get { return _CustomerFK_2; } set { _CustomerFK_2 = value; } }
		// ********************************************************
		private int? _DeductionBeneficiaryFK_2;
		/// <summary>
		/// Same ordering rule, applied to the beneficiary key pair.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeductionBeneficiaryFK")]
		public int? DeductionBeneficiaryFK_2 { get { return _DeductionBeneficiaryFK_2; } set { _DeductionBeneficiaryFK_2 = value; } }
		// ********************************************************
		private DateTime? _DateStarted_2;
		/// <summary>
		/// Date range check: an end date earlier than DateStarted_1 fails with the end-versus-start
		/// message.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateStarted")]
		public DateTime? DateStarted_2 { get { return _DateStarted_2; } set { _DateStarted_2 = value; } }
		// ********************************************************
		private DateTime? _DateStopped_2;
		/// <summary>
		/// The stop-date end bound may not precede DateStopped_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateStopped")]
		public DateTime? DateStopped_2 { get { return _DateStopped_2; } set { _DateStopped_2 = value; } }
		// ********************************************************
		private string _DeductionID_2;
		/// <summary>
		/// Has the same 50-character cap but carries no GenericCompare, so no ordering against
		/// DeductionID_1 is enforced.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "DeductionID")]
		public string DeductionID_2 { get { return _DeductionID_2; } set { _DeductionID_2 = value; } }
		// ********************************************************
		private int? _DeductionBeneficiaryAccountFK_2;
		/// <summary>
		/// The account key end bound is compared as an integer against
		/// DeductionBeneficiaryAccountFK_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DeductionBeneficiaryAccountFK")]
		public int? DeductionBeneficiaryAccountFK_2 { get { return _DeductionBeneficiaryAccountFK_2; } set { _DeductionBeneficiaryAccountFK_2 = value; } }
		// ********************************************************
		private decimal? _FixedAmount_2;
		/// <summary>
		/// The comparison is on decimal values, so an end of 10.00 with a start of 9.99 passes.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "FixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "FixedAmount")]
		public decimal? FixedAmount_2 { get { return _FixedAmount_2; } set { _FixedAmount_2 = value; } }
		// ********************************************************
		private decimal? _ParentPercent_2;
		/// <summary>
		/// The end percent must be at least ParentPercent_1, and it keeps the four-decimal display.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "ParentPercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "ParentPercent")]
		public decimal? ParentPercent_2 { get { return _ParentPercent_2; } set { _ParentPercent_2 = value; } }
		// ********************************************************
		private int? _ParentInvoiceItemFK_2;
		/// <summary>
		/// The end bound must not be below ParentInvoiceItemFK_1.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "ParentInvoiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParentInvoiceItemFK")]
		public int? ParentInvoiceItemFK_2 { get { return _ParentInvoiceItemFK_2; } set { _ParentInvoiceItemFK_2 = value; } }
		// ********************************************************
		private string _Notes_2;
		/// <summary>
		/// Carries the 150-character cap and no ordering rule against Notes_1.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }
		// ********************************************************
		private string _SysDataSP = VelvinixConst.cSysDataSP;
		/// <summary>
		/// Only this class can read the name, because the getter is private, and the class-level
		/// Bind Exclude stops a posted form field from setting it. The value starts as
		/// VelvinixConst.cSysDataSP and is placed right after cSysExec in the Search result.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Builds and returns the command text in a fixed order: the exec prefix, the procedure
		/// name and the search action, then the criteria parameter carrying the user entry ID and
		/// the session ID parameter. The criterion segments follow. Both session values fall back
		/// to "0" when Utils.GetSessionValue uses its default.
		/// </summary>
		public string Search()
		{
			// Each criterion segment is its VelvinixConst prefix followed by Utils.valNull of the
			// value text, and a null property contributes an empty string. Decimals are formatted
			// with the invariant culture, so 12.5 becomes "12.5" even under a culture that writes
			// "12,5". Dates go through Utils.ToDateString first.
			return
				VelvinixConst.cSysExec + SysDataSP + VelvinixConst.cSysActionSearch + VelvinixConst.cSysParamCriCnd + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ VelvinixConst.cSysParamSessionID + Utils.GetSessionValue(Sessions.SessionID, "0")
				+ (EntryID_1 != null ? VelvinixConst.cStrEntryID_1 + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2 != null ? VelvinixConst.cStrEntryID_2 + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (InvoiceItemFK_1 != null ? VelvinixConst.cStrInvoiceItemFK_1 + Utils.valNull(InvoiceItemFK_1.ToString(), true) : "")
				+ (InvoiceItemFK_2 != null ? VelvinixConst.cStrInvoiceItemFK_2 + Utils.valNull(InvoiceItemFK_2.ToString(), true) : "")
				+ (CustomerFK_1 != null ? VelvinixConst.cStrCustomerFK_1 + Utils.valNull(CustomerFK_1.ToString(), true) : "")
				+ (CustomerFK_2 != null ? VelvinixConst.cStrCustomerFK_2 + Utils.valNull(CustomerFK_2.ToString(), true) : "")
				+ (DeductionBeneficiaryFK_1 != null ? VelvinixConst.cStrDeductionBeneficiaryFK_1 + Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true) : "")
				+ (DeductionBeneficiaryFK_2 != null ? VelvinixConst.cStrDeductionBeneficiaryFK_2 + Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true) : "")
				+ (DateStarted_1 != null ? VelvinixConst.cStrDateStarted_1 + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")
				+ (DateStarted_2 != null ? VelvinixConst.cStrDateStarted_2 + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")
				+ (DateStopped_1 != null ? VelvinixConst.cStrDateStopped_1 + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "")
				+ (DateStopped_2 != null ? VelvinixConst.cStrDateStopped_2 + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "")
				+ (DeductionID_1 != null ? VelvinixConst.cStrDeductionID_1 + Utils.valNull(DeductionID_1, false) : "")
				+ (DeductionBeneficiaryAccountFK_1 != null ? VelvinixConst.cStrDeductionBeneficiaryAccountFK_1 + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true) : "")
				+ (DeductionBeneficiaryAccountFK_2 != null ? VelvinixConst.cStrDeductionBeneficiaryAccountFK_2 + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true) : "")
				+ (FixedAmount_1 != null ? VelvinixConst.cStrFixedAmount_1 + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (FixedAmount_2 != null ? VelvinixConst.cStrFixedAmount_2 + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (ParentPercent_1 != null ? VelvinixConst.cStrParentPercent_1 + Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (ParentPercent_2 != null ? VelvinixConst.cStrParentPercent_2 + Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (ParentInvoiceItemFK_1 != null ? VelvinixConst.cStrParentInvoiceItemFK_1 + Utils.valNull(ParentInvoiceItemFK_1.ToString(), true) : "")
				+ (ParentInvoiceItemFK_2 != null ? VelvinixConst.cStrParentInvoiceItemFK_2 + Utils.valNull(ParentInvoiceItemFK_2.ToString(), true) : "")
				+ (Notes_1 != null ? VelvinixConst.cStrNotes_1 + Utils.valNull(Notes_1, false) : "");
		}
	}
}
