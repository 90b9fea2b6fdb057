/*
 * Holds optional start and end filters for billed customer item schedule entries, validated by MVC
 * data annotations, and turns the filters that are set into one string through Search. Each _1
 * property is a range start, and its _2 partner is the range end, checked against the start by
 * GenericCompare. Search reads the properties in a fixed order and appends a fragment only for
 * those that hold a value. SysDataSP supplies leading text, and the Bind exclusion keeps model
 * binding from setting it from request data.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BilledCustomerItemSchedule_Search
	{
		/// <summary>
		/// Start of the EntryID range. When it is left null, it adds nothing to the Search result.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			get;
			set;
		}

		[Display(Name = "BilledCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BilledCustomerFK_1
		{
			get;
			set;
		}

		[Display(Name = "BilledCustomerItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BilledCustomerItemFK_1
		{
			get;
			set;
		}

		/// <summary>
		/// The display format shows two decimals in both display and edit mode, so 12.5 appears as
		/// 12.50.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1
		{
			get;
			set;
		}

		/// <summary>
		/// Stored as a short, so it cannot hold a year above 32767.
		/// </summary>
		[Display(Name = "BillYear")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public short? BillYear_1
		{
			get;
			set;
		}

		[Display(Name = "BillMonth")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillMonth_1
		{
			get;
			set;
		}

		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1
		{
			get;
			set;
		}

		/// <summary>
		/// Search checks this against null, not empty, so an empty string still appends its
		/// fragment. It is passed to Utils.valNull with false, where the numeric filters pass true.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1
		{
			get;
			set;
		}

		/// <summary>
		/// End of the EntryID range. GreaterThanOrEqual against EntryID_1 means a start of 10 with
		/// an end of 5 fails, while 10 with 10 passes.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get;
			set;
		}

		[Display(Name = "BilledCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BilledCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BilledCustomerFK_2
		{
			get;
			set;
		}

		[Display(Name = "BilledCustomerItemFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BilledCustomerItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BilledCustomerItemFK_2
		{
			get;
			set;
		}

		/// <summary>
		/// Uses the same two-decimal format as Amount_1, plus the greater-than-or-equal check
		/// against it.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Amount_2
		{
			get;
			set;
		}

		[Display(Name = "BillYear")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public short? BillYear_2
		{
			get;
			set;
		}

		[Display(Name = "BillMonth")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillMonth_2
		{
			get;
			set;
		}

		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartFK_2
		{
			get;
			set;
		}

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2
		{
			get;
			set;
		}

		/// <summary>
		/// Default leading text for Search. Because binding excludes SysDataSP, only code that
		/// assigns it can replace this value.
		/// </summary>
		private string sysDataSP = global::A.OTWB.B(316683);
		public string SysDataSP
		{
			// The getter is private, so outside code can set the value but only this class can
			// read it.
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}

		/// <summary>
		/// Builds the result in two stages: a fixed prefix, then one fragment for each filter that
		/// has a value.
		/// </summary>
		public string Search()
		{
			// The prefix order is SysDataSP, then the user entry ID from the session, then the
			// session ID, with fixed text between them.
			string query = global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525));

			// Each set filter adds its own fixed text and its value, run through Utils.valNull
			// with true. A null filter adds an empty string, so unset filters leave the result
			// unchanged.
			query += ((!EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)));
			query += ((!EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)));

			query += ((!BilledCustomerFK_1.HasValue) ? "" : (global::A.OTWB.B(295924) + Utils.valNull(BilledCustomerFK_1.ToString(), true)));
			query += ((!BilledCustomerFK_2.HasValue) ? "" : (global::A.OTWB.B(295973) + Utils.valNull(BilledCustomerFK_2.ToString(), true)));

			query += ((!BilledCustomerItemFK_1.HasValue) ? "" : (global::A.OTWB.B(300529) + Utils.valNull(BilledCustomerItemFK_1.ToString(), true)));
			query += ((!BilledCustomerItemFK_2.HasValue) ? "" : (global::A.OTWB.B(300586) + Utils.valNull(BilledCustomerItemFK_2.ToString(), true)));

			// Decimal ToString keeps the value's scale, so 12.50m is appended as 12.50.
			query += ((!Amount_1.HasValue) ? "" : (global::A.OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true)));
			query += ((!Amount_2.HasValue) ? "" : (global::A.OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true)));

			query += ((!BillYear_1.HasValue) ? "" : (global::A.OTWB.B(305870) + Utils.valNull(BillYear_1.ToString(), true)));
			query += ((!BillYear_2.HasValue) ? "" : (global::A.OTWB.B(305903) + Utils.valNull(BillYear_2.ToString(), true)));

			query += ((!BillMonth_1.HasValue) ? "" : (global::A.OTWB.B(305936) + Utils.valNull(BillMonth_1.ToString(), true)));
			query += ((!BillMonth_2.HasValue) ? "" : (global::A.OTWB.B(305971) + Utils.valNull(BillMonth_2.ToString(), true)));

			query += ((!PostingChartFK_1.HasValue) ? "" : (global::A.OTWB.B(17413) + Utils.valNull(PostingChartFK_1.ToString(), true)));
			query += ((!PostingChartFK_2.HasValue) ? "" : (global::A.OTWB.B(17458) + Utils.valNull(PostingChartFK_2.ToString(), true)));

			query += ((Notes_1 == null) ? "" : (global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false)));

			// With no filters set, the returned string is only the prefix.
			return query;
		}
	}
}
