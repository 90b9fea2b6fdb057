/*
 * Holds the range criteria for a budget search and turns them into a command string. Each searched
 * column has a _1 start and a _2 end property. Model binding fills them from the search form, and
 * the attributes check that key fields hold digits only and that each end is not below its start.
 * Search then reads them. SysDataSP names the routine the command calls; it can be set but only
 * read inside the class, and [Bind(Exclude)] keeps a posted form from setting it.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class Budget_Search          
	{
		/// <summary>
		/// Parameterless constructor so model binding can create an empty instance; every criterion
		/// starts null, which Search treats as no filter on that column.
		/// </summary>
		public Budget_Search()
		{
		}

		#region Properties 

		/// <summary>
		/// The pattern is matched against the value's text, so a negative ID such as -5 fails
		/// because of its minus sign.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AccountChartFK")]
		public int? AccountChartFK_1 { get; set; }
		
		/// <summary>
		/// BudgetYear uses short and BudgetMonth uses byte, so a typed value outside those types'
		/// ranges fails binding before any attribute runs.
		/// </summary>
		[Display(Name = "BudgetYear")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]		
		public short? BudgetYear_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BudgetMonth")]
		public byte? BudgetMonth_1 { get; set; }
		
		/// <summary>
		/// Range start for MonthBudget, shown and edited with two decimals: 1234.5 displays as
		/// 1234.50.
		/// </summary>
		[DataType(DataType.Currency)]
		[Display(Name = "MonthBudget")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? MonthBudget_1 { get; set; }
		
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "MonthActual")]
		[DataType(DataType.Currency)]		
		public decimal? MonthActual_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "JobFK")]
		public int? JobFK_1 { get; set; }
		
		/// <summary>
		/// MaxLength caps the text at 500 characters, matching VarianceNotes_2.
		/// </summary>
		[MaxLength(500)]
		[Display(Name = "VarianceNotes")]
		public string VarianceNotes_1 { get; set; }
		
		/// <summary>
		/// Range end for EntryID; GenericCompare rejects an end below EntryID_1, so start 10 with
		/// end 7 fails, while 10 with 10 passes.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AccountChartFK")]
		[GenericCompare(CompareToPropertyName = "AccountChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AccountChartFK_2 { get; set; }
		
		[Display(Name = "BudgetYear")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BudgetYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public short? BudgetYear_2 { get; set; }
		
		[Display(Name = "BudgetMonth")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BudgetMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public byte? BudgetMonth_2 { get; set; }
		
		/// <summary>
		/// The same two-decimal display as the start value, so a start of 100.00 and an end of
		/// 250.00 compare on the decimals actually entered.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "MonthBudget_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "MonthBudget")]
		[DataType(DataType.Currency)]
		public decimal? MonthBudget_2 { get; set; }
		
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "MonthActual")]
		[GenericCompare(CompareToPropertyName = "MonthActual_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? MonthActual_2 { get; set; }
		
		[GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "JobFK")]
		public int? JobFK_2 { get; set; }
		
		[MaxLength(500)]
		[Display(Name = "VarianceNotes")]
		public string VarianceNotes_2 { get; set; }
		/// <summary>
		/// Default routine name that Search uses until a caller assigns SysDataSP.
		/// </summary>
		private string _sysDataSP = global::A.OTWB.B(320878);
		/// <summary>
		/// The private getter means only code in this class can read the routine name back.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		#endregion

		#region Get Search SQL
		/// <summary>
		/// Builds the command text from the current criteria without running it; the caller
		/// executes the returned string.
		/// </summary>
		public string Search()
		{
			// The fixed prefix, the routine name, the user ID and the session ID always come first
			// in that order, and the same fallback text is passed for both session keys when they
			// are missing. Each criterion then adds its own named fragment only when it is
			// non-null, in a fixed order from EntryID to VarianceNotes. Numbers go through valNull
			// with true and text with false. For example, EntryID_1 = 5 and EntryID_2 = 9 with all
			// else null give the prefix followed by just the two EntryID fragments.
			string s = global::A.OTWB.B(5722) + (SysDataSP) + global::A.OTWB.B(16373) + (Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))) + global::A.OTWB.B(16392) + (Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))) + 
			((
			EntryID_1 == null
			) ? "" : (global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((
			EntryID_2 == null
			) ? "" : (global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((
			AccountChartFK_1 == null
			) ? "" : (global::A.OTWB.B(237285) + Utils.valNull(AccountChartFK_1.ToString(), true))) + ((
			AccountChartFK_2 == null
			) ? "" : (global::A.OTWB.B(237330) + Utils.valNull(AccountChartFK_2.ToString(), true))) + ((
			BudgetYear_1 == null
			) ? "" : (global::A.OTWB.B(202484) + Utils.valNull(BudgetYear_1.ToString(), true))) + ((
			BudgetYear_2 == null
			) ? "" : (global::A.OTWB.B(202521) + Utils.valNull(BudgetYear_2.ToString(), true))) + ((
			BudgetMonth_1 == null
			) ? "" : (global::A.OTWB.B(202558) + Utils.valNull(BudgetMonth_1.ToString(), true))) + ((
			BudgetMonth_2 == null
			) ? "" : (global::A.OTWB.B(202597) + Utils.valNull(BudgetMonth_2.ToString(), true))) + ((
			MonthBudget_1 == null
			) ? "" : (global::A.OTWB.B(320903) + Utils.valNull(MonthBudget_1.ToString(), true))) + ((
			MonthBudget_2 == null
			) ? "" : (global::A.OTWB.B(320942) + Utils.valNull(MonthBudget_2.ToString(), true))) + ((
			MonthActual_1 == null
			) ? "" : (global::A.OTWB.B(320981) + Utils.valNull(MonthActual_1.ToString(), true))) + ((
			MonthActual_2 == null
			) ? "" : (global::A.OTWB.B(321020) + Utils.valNull(MonthActual_2.ToString(), true))) + ((
			JobFK_1 == null
			) ? "" : (global::A.OTWB.B(229591) + Utils.valNull(JobFK_1.ToString(), true))) + ((
			JobFK_2 == null
			) ? "" : (global::A.OTWB.B(229618) + Utils.valNull(JobFK_2.ToString(), true))) + ((
			VarianceNotes_1 == null
			) ? "" : (global::A.OTWB.B(202800) + Utils.valNull(VarianceNotes_1, false)));
            // With no criteria set, the result is just the prefix, routine name and session
            // values.
            return s;
		}
		#endregion
	}
}
