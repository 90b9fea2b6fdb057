/*
 * Holds the search form for capital allotment payments and turns it into the text of a stored
 * procedure call. Each numeric or date column has a _1 start value and a _2 end value. Search adds
 * a >= test for the start and a <= test for the end, a LIKE test for PaymentRef_1 and
 * NotesOnConsideration_1, and an = test for IsPaidInKind_1, and skips any criterion left null. MVC
 * model binding excludes SysDataSP, so only code can change which procedure the returned text
 * executes.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCapitalAllotmentPayment_Search
    {
        /// <summary>
        /// Start of the EntryID range. Search writes it as the first clause with no leading And,
        /// while every later clause begins with And.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "CacCapitalAllotmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CacCapitalAllotmentFK_1 { get; set; }

        /// <summary>
        /// Lower bound for DatePaid. The dd-MMM-yyyy format also applies in edit mode, so the input
        /// box shows the day, a three-letter month and a four-digit year.
        /// </summary>
        [Display(Name = "DatePaid")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePaid_1 { get; set; }

        [Display(Name = "QuantityPaidFor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? QuantityPaidFor_1 { get; set; }

        /// <summary>
        /// Lower bound for AmountPaid. It is shown with two decimals in display and in edit mode,
        /// so 12.5 renders as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? AmountPaid_1 { get; set; }

        /// <summary>
        /// Matched with LIKE rather than a range. Only a null value leaves the clause out, so an
        /// empty string is still sent.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "PaymentRef")]
        public String PaymentRef_1 { get; set; }

        /// <summary>
        /// Nullable so that leaving it unset means no filter on IsPaidInKind. When set, it is
        /// compared with = using its ToString text.
        /// </summary>
        [Display(Name = "IsPaidInKind")]
        public Boolean? IsPaidInKind_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "NotesOnConsideration")]
        public String NotesOnConsideration_1 { get; set; }

        [Display(Name = "SourceOfCapital")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? SourceOfCapital_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is set to greater-than-or-equal against
        /// EntryID_1, so a start of 10 with an end of 5 fails validation with the message given.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CacCapitalAllotmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CacCapitalAllotmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CacCapitalAllotmentFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DatePaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DatePaid")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePaid_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "QuantityPaidFor_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "QuantityPaidFor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? QuantityPaidFor_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? AmountPaid_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "PaymentRef")]
        public String PaymentRef_2 { get; set; }

        [Display(Name = "IsPaidInKind")]
        public Boolean? IsPaidInKind_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "NotesOnConsideration")]
        public String NotesOnConsideration_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "SourceOfCapital_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "SourceOfCapital")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? SourceOfCapital_2 { get; set; }

        /// <summary>
        /// Name of the procedure that Search executes. The getter is private, so callers can point
        /// Search at another procedure but cannot read the name back.
        /// </summary>
        private string _SysDataSP = "sp_SysData";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Clauses are appended in a fixed order, and each one is empty when its criterion is
            // null. For example, EntryID_1 = 5 and EntryID_2 = 9 give " Table1.EntryID >= " and "
            // And Table1.EntryID <= ", each followed by what Utils.valNull returns for the digits.
            string Where = "";

            Where += (!EntryID_1.HasValue ? "" : " Table1.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true));
            Where += (!EntryID_2.HasValue ? "" : " And Table1.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true));
            Where += (!CacCapitalAllotmentFK_1.HasValue ? "" : " And Table1.CacCapitalAllotmentFK >= " + Utils.valNull(CacCapitalAllotmentFK_1.ToString(), true));
            Where += (!CacCapitalAllotmentFK_2.HasValue ? "" : " And Table1.CacCapitalAllotmentFK <= " + Utils.valNull(CacCapitalAllotmentFK_2.ToString(), true));
            // Dates pass through Utils.ToDateString and then Utils.valNull without the numeric
            // flag, unlike the integer and decimal bounds.
            Where += (!DatePaid_1.HasValue ? "" : " And Table1.DatePaid >= " + Utils.valNull(Utils.ToDateString(DatePaid_1)));
            Where += (!DatePaid_2.HasValue ? "" : " And Table1.DatePaid <= " + Utils.valNull(Utils.ToDateString(DatePaid_2)));
            Where += (!QuantityPaidFor_1.HasValue ? "" : " And Table1.QuantityPaidFor >= " + Utils.valNull(QuantityPaidFor_1.ToString(), true));
            Where += (!QuantityPaidFor_2.HasValue ? "" : " And Table1.QuantityPaidFor <= " + Utils.valNull(QuantityPaidFor_2.ToString(), true));
            // Formatting with the invariant culture makes the separator a dot under any culture,
            // so 1234.5 stays 1234.5 even where 1234,5 is usual.
            Where += (!AmountPaid_1.HasValue ? "" : " And Table1.AmountPaid >= " + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            Where += (!AmountPaid_2.HasValue ? "" : " And Table1.AmountPaid <= " + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            Where += (PaymentRef_1 == null ? "" : " And Table1.PaymentRef LIKE " + Utils.valNull(PaymentRef_1, false));
            Where += (!IsPaidInKind_1.HasValue ? "" : " And Table1.IsPaidInKind = " + Utils.valNull(IsPaidInKind_1.ToString(), true));
            Where += (NotesOnConsideration_1 == null ? "" : " And Table1.NotesOnConsideration LIKE " + Utils.valNull(NotesOnConsideration_1, false));
            Where += (!SourceOfCapital_1.HasValue ? "" : " And Table1.SourceOfCapital >= " + Utils.valNull(SourceOfCapital_1.ToString(), true));
            Where += (!SourceOfCapital_2.HasValue ? "" : " And Table1.SourceOfCapital <= " + Utils.valNull(SourceOfCapital_2.ToString(), true));

            // The session's user entry ID and session ID come first inside the quoted Select text,
            // followed by the accumulated clauses.
            return "EXEC " + SysDataSP + " '<Select UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + Where;
        }
    }
}
