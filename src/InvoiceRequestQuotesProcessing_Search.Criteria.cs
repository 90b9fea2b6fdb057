/*
 * Holds the criteria of a search form for invoice-request-quote processing entries and turns them
 * into the text of a stored-procedure call. Most columns appear as a pair: _1 holds the start
 * value and _2 the end value. The attributes check digits-only input, text length, and that each
 * numeric or date end value is not below its start. The MVC model binder fills these properties
 * from the request but skips SysDataSP, so only code can change the procedure name. Search reads
 * that name and two session values, then appends named parameters for the criteria that hold
 * values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestQuotesProcessing_Search
    {
        /// <summary>
        /// The regex runs against the value's string form, so 42 passes and -5 fails. A null value,
        /// such as an empty field, passes because the attribute only checks non-empty input.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { set; get; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceRequestQuotesFK")]
        public Nullable<int> InvoiceRequestQuotesFK_1 { set; get; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceRequestQuotesProcessingActionFK")]
        public Nullable<int> InvoiceRequestQuotesProcessingActionFK_1 { set; get; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public Nullable<int> ActionBy_1 { set; get; }
        /// <summary>
        /// Shown and edited as a two-digit day, abbreviated month name and four-digit year;
        /// ApplyFormatInEditMode keeps the same format inside input boxes.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public Nullable<DateTime> DateStarted_1 { set; get; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public Nullable<DateTime> DateCompleted_1 { set; get; }
        /// <summary>
        /// Input longer than 150 characters fails validation.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { set; get; }



        /// <summary>
        /// Configured to validate this end value as greater than or equal to EntryID_1, so a start
        /// of 10 with an end of 5 reports the end-value message. The same pattern repeats for every
        /// numeric and date pair below.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { set; get; }

        [GenericCompare(CompareToPropertyName = "InvoiceRequestQuotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceRequestQuotesFK")]
        public Nullable<int> InvoiceRequestQuotesFK_2 { set; get; }

        [GenericCompare(CompareToPropertyName = "InvoiceRequestQuotesProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceRequestQuotesProcessingActionFK")]
        public Nullable<int> InvoiceRequestQuotesProcessingActionFK_2 { set; get; }

        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public Nullable<int> ActionBy_2 { set; get; }

        /// <summary>
        /// Dates are compared the same way: an end date earlier than DateStarted_1 fails with the
        /// end-value message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public Nullable<DateTime> DateStarted_2 { set; get; }

        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public Nullable<DateTime> DateCompleted_2 { set; get; }

        /// <summary>
        /// This text pair has only a length limit, with no start-to-end comparison.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { set; get; }



        /// <summary>
        /// Default procedure name placed at the front of the command text; code may replace it
        /// through SysDataSP before calling Search.
        /// </summary>
        private string _sysDataSP = "spInvoiceRequestQuotesProcessing_Search";
        /// <summary>
        /// Write-only to callers: the setter is public and the getter private, so Search is the
        /// only reader here.
        /// </summary>
        public string SysDataSP
        {
            set
            {
                _sysDataSP = value;
            }
            private get
            {
                return _sysDataSP;
            }
        }
        /// <summary>
        /// Builds the command text only; it does not open a connection or run the procedure, which
        /// is left to the caller.
        /// </summary>
        public string Search()
        {



            // Order matters. The procedure name and a space come first, then the fixed @UserFK and
            // @SessionKey arguments. Every optional segment starts with a comma so it joins that
            // list. Integers pass true as valNull's flag, dates go through Utils.ToDateString
            // first, and Notes_1 passes false. With only EntryID_1 = 5 set, the text ends with
            // ",@EntryID_1=" followed by valNull("5", true).
            string searchString =
            SysDataSP +
            " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
            ",@SessionKey=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (InvoiceRequestQuotesFK_1.HasValue ? ",@InvoiceRequestQuotesFK_1=" + Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true) : "") +
            (InvoiceRequestQuotesFK_2.HasValue ? ",@InvoiceRequestQuotesFK_2=" + Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true) : "") +
            (InvoiceRequestQuotesProcessingActionFK_1.HasValue ? ",@InvoiceRequestQuotesProcessingActionFK_1=" + Utils.valNull(InvoiceRequestQuotesProcessingActionFK_1.ToString(), true) : "") +
            (InvoiceRequestQuotesProcessingActionFK_2.HasValue ? ",@InvoiceRequestQuotesProcessingActionFK_2=" + Utils.valNull(InvoiceRequestQuotesProcessingActionFK_2.ToString(), true) : "") +
            (ActionBy_1.HasValue ? ",@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true) : "") +
            (ActionBy_2.HasValue ? ",@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true) : "") +
            (DateStarted_1.HasValue ? ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
            (DateStarted_2.HasValue ? ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
            (DateCompleted_1.HasValue ? ",@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
            (DateCompleted_2.HasValue ? ",@DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
            (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "");
            return searchString;







        }
    }
}
