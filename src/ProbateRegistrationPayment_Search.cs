/*
 * Holds the filter values of a payment search form and turns them into one text string. Each field
 * comes in a pair, _1 for a range start and _2 for a range end, and the data annotations validate
 * the pair when an MVC model binder fills the object from a request. Search then joins fixed
 * fragments from OTWB.B, the SysDataSP value, two session values and the filter values into one
 * string, in a fixed order.
 */
using System;
using A;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because SysDataSP is excluded from binding, request data cannot set it, so it keeps its
    /// initial value unless code assigns it directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProbateRegistrationPayment_Search
    {
        /// <summary>
        /// Every filter starts out null, and SysDataSP starts with its field initializer's value.
        /// </summary>
        public ProbateRegistrationPayment_Search() { }

        /// <summary>
        /// The pattern allows only digits, so a negative number such as -5 fails validation, while
        /// a null value passes, so an empty filter is accepted.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProbateApplicationFeeFK")]
        public int? ProbateApplicationFeeFK_1 { get; set; }

        /// <summary>
        /// Currency is only a display hint and does not limit the range or sign of the amount.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_1 { get; set; }

        /// <summary>
        /// The format shows the day, the abbreviated month name and a four-digit year, and
        /// ApplyFormatInEditMode uses the same format in edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        public DateTime? TransDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValueDate")]
        public DateTime? ValueDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_1 { get; set; }

        /// <summary>
        /// A value longer than 50 characters fails validation, while shorter or null values pass.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// The _2 fields are range ends, and the compare attribute names the matching _1 field and
        /// its error message. For example, EntryID_1 = 10 with EntryID_2 = 7 is an end below its
        /// start.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProbateApplicationFeeFK")]
        [GenericCompare(CompareToPropertyName = "ProbateApplicationFeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateApplicationFeeFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransDate")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ValueDate")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ValueDate_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankAccountFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaidBy_2 { get; set; }

        /// <summary>
        /// The text end fields carry length limits only, with no compare rule.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Starts with the string that OTWB.B returns for this number, and Search places it right
        /// after its first fragment.
        /// </summary>
        string sysDataSP = OTWB.B(1471806);

        public string SysDataSP
        {
            // Only code inside this class can read the value, while any caller can set it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Reads the user entry and session values each time it runs, so the string reflects the
        /// session at the moment of the call.
        /// </summary>
        public string Search()
        {
            // Each value sits between two fixed fragments, so adding or moving a filter means
            // changing the fragments on both sides. For a null numeric filter, ToString gives an
            // empty string before Utils.valNull sees it. Numbers pass true as the second argument
            // and text passes false, while dates go through Utils.ToDateString first.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) + OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) + OTWB.B(1471871) + Utils.valNull(ProbateApplicationFeeFK_1.ToString(), true) + OTWB.B(1471934) + Utils.valNull(ProbateApplicationFeeFK_2.ToString(), true) + OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true) + OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true) + OTWB.B(184220) + Utils.valNull(Utils.ToDateString(TransDate_1)) + OTWB.B(184255) + Utils.valNull(Utils.ToDateString(TransDate_2)) + OTWB.B(228187) + Utils.valNull(Utils.ToDateString(ValueDate_1)) + OTWB.B(228222) + Utils.valNull(Utils.ToDateString(ValueDate_2)) + OTWB.B(29000) + Utils.valNull(BankAccountFK_1.ToString(), true) + OTWB.B(29043) + Utils.valNull(BankAccountFK_2.ToString(), true) + OTWB.B(290645) + Utils.valNull(PaidBy_1.ToString(), true) + OTWB.B(290674) + Utils.valNull(PaidBy_2.ToString(), true) + OTWB.B(26891) + Utils.valNull(PaymentRef_1, false) + OTWB.B(281426) + Utils.valNull(ReceiptRef_1, false) + OTWB.B(17503) + Utils.valNull(Notes_1, false);
        }

    }
}
