/*
 * Holds the criteria of a search form for death registration payments and turns them into one text
 * command that runs a stored procedure. Each searchable column has a _1 and a _2 property. For
 * numbers and dates these are the lower and upper bounds of a range, and the _2 side is checked
 * against the _1 side during validation. After MVC binds and validates the form, Search reads the
 * properties and two session values and concatenates them into an exec statement that names the
 * procedure held in SysDataSP.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is left out of model binding, so a posted form field with that name cannot change
    /// which procedure Search runs. It keeps its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DeathRegistrationPayment_Search
    {
        /// <summary>
        /// Parameterless, so the MVC model binder can create the object before it fills the
        /// properties from the request.
        /// </summary>
        public DeathRegistrationPayment_Search() { }

        /// <summary>
        /// The regular expression is tested against the value's text form, and an empty value
        /// passes, so a blank box is allowed. A negative number such as -5 fails because its minus
        /// sign is not a digit.
        /// </summary>
        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

       
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeathRegistrationFeeFK")]
        public int? DeathRegistrationFeeFK_1 { get; set; }

        /// <summary>
        /// Currency is only a display and editor hint and adds no range check, so the lower bound
        /// may be any decimal.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year.
        /// The month name follows the current culture.
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? TransDate_1 { get; set; }

        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ValueDate_1 { get; set; }

        [Display(Name = "BankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK_1 { get; set; }

        [Display(Name = "PaidBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy_1 { get; set; }

        /// <summary>
        /// MaxLength rejects text longer than 50 characters during validation. It does not shorten
        /// the value.
        /// </summary>
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_1 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare is set to require it to be greater than
        /// or equal to EntryID_1 and reports the end-before-start message otherwise. The numeric
        /// and date _2 properties below follow the same pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeathRegistrationFeeFK")]
        [GenericCompare(CompareToPropertyName = "DeathRegistrationFeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeathRegistrationFeeFK_2 { get; set; }

        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get; set; }

        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [Display(Name = "BankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }

        [Display(Name = "PaidBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }

        /// <summary>
        /// The text _2 properties carry only a length limit and are not compared with their _1
        /// counterparts.
        /// </summary>
        [Display(Name = "PaymentRef")]
        [MaxLength(50)]
        public string PaymentRef_2 { get; set; }

        [Display(Name = "ReceiptRef")]
        [MaxLength(50)]
        public string ReceiptRef_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Default stored procedure name, which Search places right after exec.
        /// </summary>
        private string _sysDataSP = "rpt_Search_DeathRegistrationPayment";
        /// <summary>
        /// Only the setter is public, so other code can switch the procedure, but only this class
        /// can read the name back.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Returns the command text only; nothing here executes it.
        /// </summary>
        public string Search()
        {
            // The session values come first, wrapped in single quotes and followed by a newline. A
            // null int? becomes an empty string through ToString, and Amount gets the same empty
            // string through ?. and ??. Each of these then goes to valNull with true. Dates pass
            // through ToDateString, and strings go straight to valNull without the flag. Amount
            // uses the invariant culture, so 1234.5 is written with a period even where the
            // current culture would use a comma.
            return "exec " + SysDataSP + " @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + "\n" +
             ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)
           + ",@DeathRegistrationFeeFK_1=" + MyCode.Utils.valNull(DeathRegistrationFeeFK_1.ToString(), true) + ",@DeathRegistrationFeeFK_2=" + MyCode.Utils.valNull(DeathRegistrationFeeFK_2.ToString(), true)
           + ",@Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ",@Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
           + ",@TransDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) + ",@TransDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2))
           + ",@ValueDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) + ",@ValueDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2))
           + ",@BankAccountFK_1=" + MyCode.Utils.valNull(BankAccountFK_1.ToString(), true) + ",@BankAccountFK_2=" + MyCode.Utils.valNull(BankAccountFK_2.ToString(), true)
           + ",@PaidBy_1=" + MyCode.Utils.valNull(PaidBy_1.ToString(), true) + ",@PaidBy_2=" + MyCode.Utils.valNull(PaidBy_2.ToString(), true)
           + ",@PaymentRef_1=" + MyCode.Utils.valNull(PaymentRef_1) + ",@ReceiptRef_1=" + MyCode.Utils.valNull(ReceiptRef_1) + ",@Notes_1=" + MyCode.Utils.valNull(Notes_1);
        }
    }
}
