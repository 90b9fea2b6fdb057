/*
 * Holds the filter values for a loan provider search and turns them into one query string. Each
 * filtered column has a _1 property for the lower bound and a _2 property for the upper bound.
 * Validation attributes check that the bounds are numeric and that the upper bound is not below
 * the lower one. Search joins fragments from A.OTWB.B, SysDataSP, two session values and every
 * bound that has been set, in a fixed order.
 */
using A;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so request data cannot set it and it keeps its initializer
	/// unless code assigns it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class LoanProvider_Search
	{
		/// <summary>
		/// The _1 properties are lower bounds, and the pattern accepts only digit strings.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get;
			set;
		}

		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1
		{
			get;
			set;
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "LoanPurposeFK")]
		public int? LoanPurposeFK_1
		{
			get;
			set;
		}

		/// <summary>
		/// Rates are shown and edited with four decimals, so 1.5 appears as 1.5000.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "InterestRatePerMonth")]
		public decimal? InterestRatePerMonth_1
		{
			get;
			set;
		}

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "InterestRatePerAnnum")]
		public decimal? InterestRatePerAnnum_1
		{
			get;
			set;
		}

		/// <summary>
		/// GenericCompare checks each _2 upper bound against its _1 partner with
		/// GreaterThanOrEqual, so EntryID_1 = 5 and EntryID_2 = 3 fails validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get;
			set;
		}

		[Display(Name = "CustomerBankAccountFK")]
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_2
		{
			get;
			set;
		}

		[Display(Name = "LoanPurposeFK")]
		[GenericCompare(CompareToPropertyName = "LoanPurposeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LoanPurposeFK_2
		{
			get;
			set;
		}

		[Display(Name = "InterestRatePerMonth")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "InterestRatePerMonth_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		public decimal? InterestRatePerMonth_2
		{
			get;
			set;
		}

		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "InterestRatePerAnnum")]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "InterestRatePerAnnum_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? InterestRatePerAnnum_2
		{
			get;
			set;
		}

		/// <summary>
		/// The getter is private, so only this class can read the value, and Search is the only
		/// code here that does.
		/// </summary>
		public string SysDataSP
		{
			private get;
			set;
		} = global::A.OTWB.B(1455618);

		/// <summary>
		/// Each session value is read with Utils.GetSessionValue, using the same B(1525) argument
		/// for both. Each bound adds its own fragment plus Utils.valNull of its text, or an empty
		/// string when it is null. With no bounds set, the result is the prefix, SysDataSP and the
		/// two session segments. Setting only LoanPurposeFK_2 adds just the B(601368) fragment.
		/// </summary>
		public string Search()
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((!CustomerBankAccountFK_1.HasValue) ? "" : (global::A.OTWB.B(22706) + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))) + ((!CustomerBankAccountFK_2.HasValue) ? "" : (global::A.OTWB.B(22765) + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))) + ((!LoanPurposeFK_1.HasValue) ? "" : (global::A.OTWB.B(601325) + Utils.valNull(LoanPurposeFK_1.ToString(), true))) + ((!LoanPurposeFK_2.HasValue) ? "" : (global::A.OTWB.B(601368) + Utils.valNull(LoanPurposeFK_2.ToString(), true))) + ((!InterestRatePerMonth_1.HasValue) ? "" : (global::A.OTWB.B(1455655) + Utils.valNull(InterestRatePerMonth_1.ToString(), true))) + ((!InterestRatePerMonth_2.HasValue) ? "" : (global::A.OTWB.B(1455712) + Utils.valNull(InterestRatePerMonth_2.ToString(), true))) + ((!InterestRatePerAnnum_1.HasValue) ? "" : (global::A.OTWB.B(1455769) + Utils.valNull(InterestRatePerAnnum_1.ToString(), true))) + ((!InterestRatePerAnnum_2.HasValue) ? "" : (global::A.OTWB.B(1455826) + Utils.valNull(InterestRatePerAnnum_2.ToString(), true)));
		}
	}
}
