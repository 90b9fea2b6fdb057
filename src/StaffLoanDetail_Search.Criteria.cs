/*
 * Holds optional lower and upper bounds for StaffLoanDetail columns and turns them into one SQL
 * text. Search starts from the base query in SysDataSP, adds conditions for the current user and
 * session, then adds one "and" condition per bound that has a value. Each _1 property is an
 * inclusive lower bound and each _2 an inclusive upper bound, and validation checks that each
 * upper bound is not below its lower bound. SysDataSP is left out of MVC model binding and can
 * only be read inside the class, so posted form values fill the bounds but never the base query.
 * Search only builds the text; whoever receives it runs it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class StaffLoanDetail_Search
	{
		/// <summary>
		/// Backing fields are hidden from debugger variable windows so only the bound properties
		/// appear there; all start null, meaning "no condition".
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _StaffLoanRequestFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _PeriodicRepmtAmount_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _InterestRate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _RepmtFrequencyFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _LoanStartDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _RepmtStartDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartPrincipalFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartInterestFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LoanTenorMonths_1;
		/// <summary>
		/// Upper-bound fields start here; each pairs with the _1 field of the same column above.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _StaffLoanRequestFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _PeriodicRepmtAmount_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _InterestRate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _RepmtFrequencyFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _LoanStartDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _RepmtStartDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartPrincipalFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _PostingChartInterestFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LoanTenorMonths_2;

		private string _SysDataSP = "Select a.*" +
			"        from [" + Constants.ErpDbName() + "].[erp].[StaffLoanDetail] as a" +
			"        where [SessionID]=@SessionID";

		#region "properties"

		/// <summary>
		/// Lower bound for EntryID; Search turns it into "a.[EntryID] &gt;= value" only when it is
		/// set.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		[Display(Name = "StaffLoanRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? StaffLoanRequestFK_1
		{
			get { return _StaffLoanRequestFK_1; }
			set { _StaffLoanRequestFK_1 = value; }
		}

		/// <summary>
		/// Amount bounds are shown and edited with two decimals, so 1500 displays as 1500.00.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1
		{
			get { return _Amount_1; }
			set { _Amount_1 = value; }
		}

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1
		{
			get { return _CurrencyFK_1; }
			set { _CurrencyFK_1 = value; }
		}

		[Display(Name = "PeriodicRepmtAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? PeriodicRepmtAmount_1
		{
			get { return _PeriodicRepmtAmount_1; }
			set { _PeriodicRepmtAmount_1 = value; }
		}

		/// <summary>
		/// Interest rate bounds use four decimals, so 0.05 displays as 0.0500; the Currency data
		/// type affects only how the field is rendered.
		/// </summary>
		[Display(Name = "InterestRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? InterestRate_1
		{
			get { return _InterestRate_1; }
			set { _InterestRate_1 = value; }
		}

		[Display(Name = "RepmtFrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RepmtFrequencyFK_1
		{
			get { return _RepmtFrequencyFK_1; }
			set { _RepmtFrequencyFK_1 = value; }
		}

		/// <summary>
		/// Date bounds are compared against the date part of the column only, as Search wraps the
		/// column in CONVERT(date, ...).
		/// </summary>
		[Display(Name = "LoanStartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? LoanStartDate_1
		{
			get { return _LoanStartDate_1; }
			set { _LoanStartDate_1 = value; }
		}

		[Display(Name = "RepmtStartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? RepmtStartDate_1
		{
			get { return _RepmtStartDate_1; }
			set { _RepmtStartDate_1 = value; }
		}

		[Display(Name = "PostingChartPrincipalFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartPrincipalFK_1
		{
			get { return _PostingChartPrincipalFK_1; }
			set { _PostingChartPrincipalFK_1 = value; }
		}

		[Display(Name = "PostingChartInterestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartInterestFK_1
		{
			get { return _PostingChartInterestFK_1; }
			set { _PostingChartInterestFK_1 = value; }
		}

		/// <summary>
		/// Notes_1 becomes a contains-match with LIKE, not a range; any non-null value, even an
		/// empty one, adds the condition.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(200)]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}

		[Display(Name = "LoanTenorMonths")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LoanTenorMonths_1
		{
			get { return _LoanTenorMonths_1; }
			set { _LoanTenorMonths_1 = value; }
		}

		/// <summary>
		/// GenericCompare checks during model validation that this upper bound is at least
		/// EntryID_1, so a posted range of 20 to 10 is rejected before Search is ever reached.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}

		[Display(Name = "StaffLoanRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "StaffLoanRequestFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? StaffLoanRequestFK_2
		{
			get { return _StaffLoanRequestFK_2; }
			set { _StaffLoanRequestFK_2 = value; }
		}

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2
		{
			get { return _Amount_2; }
			set { _Amount_2 = value; }
		}

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2
		{
			get { return _CurrencyFK_2; }
			set { _CurrencyFK_2 = value; }
		}

		[Display(Name = "PeriodicRepmtAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PeriodicRepmtAmount_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? PeriodicRepmtAmount_2
		{
			get { return _PeriodicRepmtAmount_2; }
			set { _PeriodicRepmtAmount_2 = value; }
		}

		[Display(Name = "InterestRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "InterestRate_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? InterestRate_2
		{
			get { return _InterestRate_2; }
			set { _InterestRate_2 = value; }
		}

		[Display(Name = "RepmtFrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RepmtFrequencyFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? RepmtFrequencyFK_2
		{
			get { return _RepmtFrequencyFK_2; }
			set { _RepmtFrequencyFK_2 = value; }
		}

		/// <summary>
		/// Date upper bound; after the date-only comparison in Search, a bound of 5 March still
		/// keeps a row stamped 5 March at 14:30.
		/// </summary>
		[Display(Name = "LoanStartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "LoanStartDate_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? LoanStartDate_2
		{
			get { return _LoanStartDate_2; }
			set { _LoanStartDate_2 = value; }
		}

		[Display(Name = "RepmtStartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "RepmtStartDate_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? RepmtStartDate_2
		{
			get { return _RepmtStartDate_2; }
			set { _RepmtStartDate_2 = value; }
		}

		[Display(Name = "PostingChartPrincipalFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartPrincipalFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PostingChartPrincipalFK_2
		{
			get { return _PostingChartPrincipalFK_2; }
			set { _PostingChartPrincipalFK_2 = value; }
		}

		[Display(Name = "PostingChartInterestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartInterestFK_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PostingChartInterestFK_2
		{
			get { return _PostingChartInterestFK_2; }
			set { _PostingChartInterestFK_2 = value; }
		}

		[Display(Name = "Notes")]
		[MaxLength(200)]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}

		[Display(Name = "LoanTenorMonths")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LoanTenorMonths_1",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? LoanTenorMonths_2
		{
			get { return _LoanTenorMonths_2; }
			set { _LoanTenorMonths_2 = value; }
		}

		/// <summary>
		/// Callers can swap the base query but never read it back; the Bind exclusion on the class
		/// keeps request values from setting it.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion
		#region "methods"
		#region "search"

		/// <summary>
		/// Builds the filter text by appending to the base query, in a fixed column order, one
		/// condition for each bound that has a value; with no bounds set, the result is the base
		/// query plus the user and session conditions.
		/// </summary>
		public string Search()
		{
			// User and session identifiers are read from the session when Search is called, so the
			// text reflects whoever is signed in at that moment. Each verbatim-string condition
			// starts with a newline and a tab, so the SQL ends up with one condition per line.
			// Lower bounds become ">=" and upper bounds "<=", so bounds of 10 and 20 on EntryID
			// keep rows 10 through 20 inclusive. Decimal bounds are formatted with the invariant
			// culture, so 1234.5 is always written with a dot, never as 1234,5 under a
			// comma-decimal culture.
			var sSqlReturn = "" +
				"	" + SysDataSP + "" +
				"	and UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
				"	and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
				"	" + (EntryID_1.HasValue ? @"
	and a.[EntryID]>=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
		(EntryID_2.HasValue ? @"
	and a.[EntryID]<=" + Utils.valNull(EntryID_2.ToString(), true) : "") + 
		(StaffLoanRequestFK_1.HasValue ? @"
	and a.[StaffLoanRequestFK]>=" + Utils.valNull(StaffLoanRequestFK_1.ToString(), true) : "") +
		(StaffLoanRequestFK_2.HasValue ? @"
	and a.[StaffLoanRequestFK]<=" + Utils.valNull(StaffLoanRequestFK_2.ToString(), true) : "") +
		(Amount_1.HasValue ? @"
	and a.[Amount]>=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
		(Amount_2.HasValue ? @"
	and a.[Amount]<=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
		(CurrencyFK_1.HasValue ? @"
	and a.[CurrencyFK]>=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
		(CurrencyFK_2.HasValue ? @"
	and a.[CurrencyFK]<=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
		(PeriodicRepmtAmount_1.HasValue ? @"
	and a.[PeriodicRepmtAmount]>=" + Utils.valNull(PeriodicRepmtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
		(PeriodicRepmtAmount_2.HasValue ? @"
	and a.[PeriodicRepmtAmount]<=" + Utils.valNull(PeriodicRepmtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
		(InterestRate_1.HasValue ? @"
	and a.[InterestRate]>=" + Utils.valNull(InterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
		(InterestRate_2.HasValue ? @"
	and a.[InterestRate]<=" + Utils.valNull(InterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
		(RepmtFrequencyFK_1.HasValue ? @"
	and a.[RepmtFrequencyFK]>=" + Utils.valNull(RepmtFrequencyFK_1.ToString(), true) : "") +
		(RepmtFrequencyFK_2.HasValue ? @"
	and a.[RepmtFrequencyFK]<=" + Utils.valNull(RepmtFrequencyFK_2.ToString(), true) : "") +
		(LoanStartDate_1.HasValue ? @"
	and CONVERT(date,a.[LoanStartDate])>=" + Utils.valNull(Utils.ToDateString(LoanStartDate_1)) : "") +
		(LoanStartDate_2.HasValue ? @"
	and CONVERT(date,a.[LoanStartDate])<=" + Utils.valNull(Utils.ToDateString(LoanStartDate_2)) : "") +
		(RepmtStartDate_1.HasValue ? @"
	and CONVERT(date,a.[RepmtStartDate])>=" + Utils.valNull(Utils.ToDateString(RepmtStartDate_1)) : "") +
		(RepmtStartDate_2.HasValue ? @"
	and CONVERT(date,a.[RepmtStartDate])<=" + Utils.valNull(Utils.ToDateString(RepmtStartDate_2)) : "") +
		(PostingChartPrincipalFK_1.HasValue ? @"
	and a.[PostingChartPrincipalFK]>=" + Utils.valNull(PostingChartPrincipalFK_1.ToString(), true) : "") +
		(PostingChartPrincipalFK_2.HasValue ? @"
	and a.[PostingChartPrincipalFK]<=" + Utils.valNull(PostingChartPrincipalFK_2.ToString(), true) : "") +
		(PostingChartInterestFK_1.HasValue ? @"
	and a.[PostingChartInterestFK]>=" + Utils.valNull(PostingChartInterestFK_1.ToString(), true) : "") +
		(PostingChartInterestFK_2.HasValue ? @"
	and a.[PostingChartInterestFK]<=" + Utils.valNull(PostingChartInterestFK_2.ToString(), true) : "") +
		(Notes_1 != null ? @"
	and a.[Notes] LIKE N'%'+ " + Utils.valNull(Notes_1, false) + " + '%'" : "") +
		(LoanTenorMonths_1.HasValue ? @"
	and a.[LoanTenorMonths]>=" + Utils.valNull(LoanTenorMonths_1.ToString(), true) : "") +
		(LoanTenorMonths_2.HasValue ? @"
	and a.[LoanTenorMonths]<=" + Utils.valNull(LoanTenorMonths_2.ToString(), true) : "") 
		+ ""
			;
			// Returns the SQL text only; no database call happens here.
			return sSqlReturn;
		}

		#endregion
		#endregion
	}
}
