/*
 * Holds the filters of an advance-payment search form and turns them into the text of one
 * stored-procedure call. MVC model binding fills the _1 (start) and _2 (end) properties from the
 * request. The attributes then check digit-only input, text lengths, and that each numeric or date
 * end value is not below its start. The caller sets SysDataSP in code and then calls Search.
 * Search reads two session values plus every non-null filter and returns an exec statement as a
 * string without running it.
 */
using System.Globalization;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #region search class

    /// <summary>
    /// InvoiceAdvancePayment_Search - search class for InvoiceAdvancePayment table
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceAdvancePayment_Search
    {
        /// <summary>
        /// Backing field for SysDataSP, empty until a caller assigns it.
        /// </summary>
        private string sysDataSP = "";

        /// <summary>
        /// The model binder needs this parameterless constructor. Every filter starts null, so an
        /// unfilled instance adds no filter parameters in Search.
        /// </summary>
        public InvoiceAdvancePayment_Search() {}

        /// <summary>
        /// The _1 properties hold lower bounds, or the single value for text filters. The
        /// digits-only pattern is checked against the value's string form, so a negative number
        /// such as -3 fails validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EntryID")]
        public Int32? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="InvoiceRequestFK")]
        public Int32? InvoiceRequestFK_1 { get; set; }

        /// <summary>
        /// AdvanceAmount has no digits-only pattern, so fractional amounts are accepted; the
        /// display format shows two decimals, so 12.5 appears as 12.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="AdvanceAmount")]
        [DataTypeAttribute(DataType.Currency)]
        public Decimal? AdvanceAmount_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="CustomerRecipientFK")]
        public Int32? CustomerRecipientFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EmployeeRecipientFK")]
        public Int32? EmployeeRecipientFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="CustomerRecipientAccountFK")]
        public Int32? CustomerRecipientAccountFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="EmployeeRecipientAccountFK")]
        public Int32? EmployeeRecipientAccountFK_1 { get; set; }

        /// <summary>
        /// Byte keeps DueDays within 0 to 255, so both the start and the end of this range must fit
        /// that span.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="DueDays")]
        public Byte? DueDays_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="PostingChartFK")]
        public Int32? PostingChartFK_1 { get; set; }

        /// <summary>
        /// Rejects notes longer than 250 characters; PaymentRef below allows 100.
        /// </summary>
        [MaxLength(250)]
        [Display(Name="Notes")]
        public String Notes_1 { get; set; }

        [MaxLength(100)]
        [Display(Name="PaymentRef")]
        public String PaymentRef_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="DatePaid")]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? DatePaid_1 { get; set; }

        /// <summary>
        /// The _2 properties are inclusive upper bounds. GenericCompare checks EntryID_2 against
        /// EntryID_1 with GreaterThanOrEqual, so 5 to 9 and 5 to 5 pass, while 5 to 3 fails with
        /// the message shown.
        /// </summary>
        [Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name="InvoiceRequestFK")]
        [GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? InvoiceRequestFK_2 { get; set; }

        /// <summary>
        /// The same start/end check applied to decimal amounts, so 100.00 to 99.99 fails while
        /// 100.00 to 100.00 passes.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="AdvanceAmount")]
        [GenericCompare(CompareToPropertyName = "AdvanceAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataTypeAttribute(DataType.Currency)]
        public Decimal? AdvanceAmount_2 { get; set; }

        [Display(Name="CustomerRecipientFK")]
        [GenericCompare(CompareToPropertyName = "CustomerRecipientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerRecipientFK_2 { get; set; }

        [Display(Name="EmployeeRecipientFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeRecipientFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EmployeeRecipientFK_2 { get; set; }

        [Display(Name="CustomerRecipientAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerRecipientAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerRecipientAccountFK_2 { get; set; }

        [Display(Name="EmployeeRecipientAccountFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeRecipientAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EmployeeRecipientAccountFK_2 { get; set; }

        /// <summary>
        /// Because both ends are Byte, a DueDays range can span at most 0 to 255.
        /// </summary>
        [Display(Name="DueDays")]
        [GenericCompare(CompareToPropertyName = "DueDays_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Byte? DueDays_2 { get; set; }

        [Display(Name="PostingChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PostingChartFK_2 { get; set; }

        /// <summary>
        /// Text end values carry only a length limit and have no comparison with their _1
        /// counterpart.
        /// </summary>
        [MaxLength(250)]
        [Display(Name="Notes")]
        public String Notes_2 { get; set; }

        [MaxLength(100)]
        [Display(Name="PaymentRef")]
        public String PaymentRef_2 { get; set; }

        /// <summary>
        /// The end date must be on or after DatePaid_1; both dates still pass through ToDateString
        /// when Search builds the call.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="DatePaid")]
        [GenericCompare(CompareToPropertyName = "DatePaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? DatePaid_2 { get; set; }

        /// <summary>
        /// Gives the prefix placed before .InvoiceAdvancePayment_Search in the exec text. The
        /// class-level Bind exclusion stops request data from setting it, so it must be assigned in
        /// code before Search runs.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means outside code can set the prefix but cannot read it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }


        public string Search()
        {
            // The whole call is built as one string expression and returned; nothing here opens a
            // connection.
            string sql;
            // The session user id and session id are always emitted first, each followed by a
            // newline, and every later fragment begins with ", ", so any subset of filters still
            // joins correctly. A null filter adds "" and its parameter is left out of the call.
            // For example, with EntryID_1 = 5, EntryID_2 = 9 and all else null, the text ends with
            // ", @EntryID_1 = " and then ", @EntryID_2 = ", each followed by valNull's rendering
            // of the value. Numbers pass true to valNull, text passes false, and dates use the
            // one-argument overload after ToDateString. AdvanceAmount uses InvariantCulture, so
            // the decimal separator is always a dot whatever the server culture.
            sql =
            "exec " + SysDataSP + ".InvoiceAdvancePayment_Search\n" + 
            "@Sess_UserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\n" +
            ", @Sess_SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "\n" +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (InvoiceRequestFK_1 == null ? "" : ", @InvoiceRequestFK_1 = " + MyCode.Utils.valNull(InvoiceRequestFK_1.ToString(), true)) +
            (InvoiceRequestFK_2 == null ? "" : ", @InvoiceRequestFK_2 = " + MyCode.Utils.valNull(InvoiceRequestFK_2.ToString(), true)) +
            (AdvanceAmount_1 == null ? "" : ", @AdvanceAmount_1 = " + MyCode.Utils.valNull(AdvanceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (AdvanceAmount_2 == null ? "" : ", @AdvanceAmount_2 = " + MyCode.Utils.valNull(AdvanceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CustomerRecipientFK_1 == null ? "" : ", @CustomerRecipientFK_1 = " + MyCode.Utils.valNull(CustomerRecipientFK_1.ToString(), true)) +
            (CustomerRecipientFK_2 == null ? "" : ", @CustomerRecipientFK_2 = " + MyCode.Utils.valNull(CustomerRecipientFK_2.ToString(), true)) +
            (EmployeeRecipientFK_1 == null ? "" : ", @EmployeeRecipientFK_1 = " + MyCode.Utils.valNull(EmployeeRecipientFK_1.ToString(), true)) +
            (EmployeeRecipientFK_2 == null ? "" : ", @EmployeeRecipientFK_2 = " + MyCode.Utils.valNull(EmployeeRecipientFK_2.ToString(), true)) +
            (CustomerRecipientAccountFK_1 == null ? "" : ", @CustomerRecipientAccountFK_1 = " + MyCode.Utils.valNull(CustomerRecipientAccountFK_1.ToString(), true)) +
            (CustomerRecipientAccountFK_2 == null ? "" : ", @CustomerRecipientAccountFK_2 = " + MyCode.Utils.valNull(CustomerRecipientAccountFK_2.ToString(), true)) +
            (EmployeeRecipientAccountFK_1 == null ? "" : ", @EmployeeRecipientAccountFK_1 = " + MyCode.Utils.valNull(EmployeeRecipientAccountFK_1.ToString(), true)) +
            (EmployeeRecipientAccountFK_2 == null ? "" : ", @EmployeeRecipientAccountFK_2 = " + MyCode.Utils.valNull(EmployeeRecipientAccountFK_2.ToString(), true)) +
            (DueDays_1 == null ? "" : ", @DueDays_1 = " + MyCode.Utils.valNull(DueDays_1.ToString(), true)) +
            (DueDays_2 == null ? "" : ", @DueDays_2 = " + MyCode.Utils.valNull(DueDays_2.ToString(), true)) +
            (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = " + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) +
            (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = " + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) +
            (Notes_1 == null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false)) +
            (PaymentRef_1 == null ? "" : ", @PaymentRef_1 = " + MyCode.Utils.valNull(PaymentRef_1, false)) +
            (DatePaid_1 == null ? "" : ", @DatePaid_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_1))) +
            (DatePaid_2 == null ? "" : ", @DatePaid_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_2)));

            // Returns the statement text only; running it and reading its results is left to the
            // caller.
            return sql;
        }
    }


	#endregion

}
