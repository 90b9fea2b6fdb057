/*
 * Holds the start and end values of a range search over disposal records and turns them into a
 * single SQL EXEC command string. Each searchable column has a start property (suffix _1) and an
 * end property (suffix _2). Validation attributes require most numeric and date end values to be
 * greater than or equal to their start values. Search puts together the stored procedure name, a
 * fixed first argument of 6, and the user entry ID and session ID taken from the session. It then
 * appends a named parameter for each criterion that holds a value. The procedure name comes from
 * application settings, and the Bind attribute keeps it out of form model binding.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Configuration;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class FADisposals_Search 
	{
        /// <summary>
        /// Read from the SysDataSP application setting each time an instance is created; the
        /// SysDataSP property setter can overwrite it afterwards.
        /// </summary>
        string _SysDataSP = ConfigurationManager.AppSettings["SysDataSP"];

		// Start of search parameters
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// The display format applies in edit mode too, so the date input shows the day, the
		/// abbreviated month name and a four-digit year.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "TransDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1 { get; set; }

		/// <summary>
		/// Limits the text criterion to 50 characters during validation.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "TransRef")]
		public string TransRef_1 { get; set; }

		/// <summary>
		/// Displayed and edited with two decimals, so a value of 12.5 appears as 12.50.
		/// </summary>
		[DataType(DataType.Currency)]
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }

		/// <summary>
		/// Each foreign-key criterion is a nullable int, so leaving it blank keeps it out of the
		/// generated command.
		/// </summary>
		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "GoodsReceivedNotesFK")]
		public int? GoodsReceivedNotesFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BuyerFK")]
		public int? BuyerFK_1 { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "DateDisposed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateDisposed_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PostingChartProceedFK")]
		public int? PostingChartProceedFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PostingChartDepnCostFK")]
		public int? PostingChartDepnCostFK_1 { get; set; }

		/// <summary>
		/// Free-text criterion limited to 200 characters.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(200)]
		public string Notes_1 { get; set; }

		/// <summary>
		/// End of the EntryID range; GenericCompare rejects an end below the start, so a start of
		/// 10 with an end of 5 fails validation with the given message.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		/// <summary>
		/// The same format and comparison rules as the other date ranges: the end date must not
		/// fall before TransDate_1.
		/// </summary>
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_2 { get; set; }

		/// <summary>
		/// Text end values carry only a length limit and no comparison against the start value.
		/// </summary>
		[Display(Name = "TransRef")]
		[MaxLength(50)]
		public string TransRef_2 { get; set; }

		/// <summary>
		/// The comparison is numeric, so an Amount_1 of 100.00 with an Amount_2 of 99.99 fails
		/// validation.
		/// </summary>
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2 { get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EmployeeFK_2 { get; set; }

		[Display(Name = "GoodsReceivedNotesFK")]
		[GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? GoodsReceivedNotesFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "BuyerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BuyerFK")]
		public int? BuyerFK_2 { get; set; }

		/// <summary>
		/// The end of the disposal date range must be on or after DateDisposed_1.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "DateDisposed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateDisposed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateDisposed_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "PostingChartProceedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "PostingChartProceedFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartProceedFK_2 { get; set; }

		[GenericCompare(CompareToPropertyName = "PostingChartDepnCostFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "PostingChartDepnCostFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartDepnCostFK_2 { get; set; }

		/// <summary>
		/// Like TransRef_2, this has only a length limit and no comparison attribute.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(200)]
		public string Notes_2 { get; set; }

		// End of search parameters

        public string SysDataSP
        {
            // The getter is private, so outside code can assign the procedure name but not read it
            // back; only Search in this class reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns SQL text for the caller to run and does not execute anything itself.
        /// </summary>
        public string Search()
        {
            // The three positional arguments come before every named one, as T-SQL requires once
            // named parameters start. Each criterion adds ", @Name =" followed by the valNull
            // result only when the property is not null, so an empty form yields just the
            // procedure name followed by 6, the user ID and the quoted session ID. Numeric values
            // go to valNull with true, and text values with false. Dates pass through ToDateString
            // first. Amounts use the invariant culture, so 99.5 is written as 99.5 and never as
            // 99,5 on a server with another culture. For example, setting EntryID_1 to 10 and
            // Amount_2 to 99.5 appends @EntryID_1 and then @Amount_2, in that order.
            return "EXEC "
                + SysDataSP
                + " 6, "
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", "
                + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))

                + (EntryID_1 == null ? "" : (", @EntryID_1 =" + MyCode.Utils.valNull(EntryID_1.ToString(), true)))
                + (EntryID_2 == null ? "" : (", @EntryID_2 =" + MyCode.Utils.valNull(EntryID_2.ToString(), true)))
                + (TransDate_1 == null ? "" : (", @TransDate_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1))))
                + (TransDate_2 == null ? "" : (", @TransDate_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2))))
                + (TransRef_1 == null ? "" : (", @TransRef_1 =" + MyCode.Utils.valNull((TransRef_1), false)))
                + (Amount_1 == null ? "" : (", @Amount_1 =" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (Amount_2 == null ? "" : (", @Amount_2 =" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                + (CurrencyFK_1 == null ? "" : (", @CurrencyFK_1 =" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)))
                + (CurrencyFK_2 == null ? "" : (", @CurrencyFK_2 =" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)))
                + (EmployeeFK_1 == null ? "" : (", @EmployeeFK_1 =" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)))
                + (EmployeeFK_2 == null ? "" : (", @EmployeeFK_2 =" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)))
                + (GoodsReceivedNotesFK_1 == null ? "" : (", @GoodsReceivedNotesFK_1 =" + MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true)))
                + (GoodsReceivedNotesFK_2 == null ? "" : (", @GoodsReceivedNotesFK_2 =" + MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true)))
                + (BuyerFK_1 == null ? "" : (", @BuyerFK_1 =" + MyCode.Utils.valNull(BuyerFK_1.ToString(), true)))
                + (BuyerFK_2 == null ? "" : (", @BuyerFK_2 =" + MyCode.Utils.valNull(BuyerFK_2.ToString(), true)))
                + (DateDisposed_1 == null ? "" : (", @DateDisposed_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDisposed_1))))
                + (DateDisposed_2 == null ? "" : (", @DateDisposed_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDisposed_2))))
                + (PostingChartProceedFK_1 == null ? "" : (", @PostingChartProceedFK_1 =" + MyCode.Utils.valNull(PostingChartProceedFK_1.ToString(), true)))
                + (PostingChartProceedFK_2 == null ? "" : (", @PostingChartProceedFK_2 =" + MyCode.Utils.valNull(PostingChartProceedFK_2.ToString(), true)))
                + (PostingChartDepnCostFK_1 == null ? "" : (", @PostingChartDepnCostFK_1 =" + MyCode.Utils.valNull(PostingChartDepnCostFK_1.ToString(), true)))
                + (PostingChartDepnCostFK_2 == null ? "" : (", @PostingChartDepnCostFK_2 =" + MyCode.Utils.valNull(PostingChartDepnCostFK_2.ToString(), true)))
                + (Notes_1 == null ? "" : (", @Notes_1 =" + MyCode.Utils.valNull((Notes_1), false)))
;
        }
	}
}
