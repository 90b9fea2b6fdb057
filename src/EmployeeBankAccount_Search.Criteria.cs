/*
 * Holds the filter values of a bank-account search form and turns them into the text of a SQL
 * where clause. Numeric keys and dates come in pairs: the _1 value becomes a >= bound and the _2
 * value a <= bound. Text fields are matched by equality against their _1 value. Model binding
 * fills the properties but is kept away from SysDataSP, which only code can assign before Search()
 * reads it. Validation attributes cap text lengths and require each end bound to be at least its
 * start bound.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeBankAccount_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range; when it is null, Search() adds no EntryID lower
        /// condition.
        /// </summary>
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }

        [Display(Name = "BankNameFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankNameFK_1 { get; set; }

        /// <summary>
        /// Text filters use only this _1 value, compared with = in Search(); MaxLength(150) limits
        /// what validation accepts.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "AccountName")]
        public string AccountName_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "IBAN")]
        public string IBAN_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Date filters pair like the numeric ones: DateOpened_1 gives a &gt;= condition and
        /// DateOpened_2 a &lt;= condition, both passed through Utils.ToDateString first.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateOpened")]
        public DateTime? DateOpened_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateClosed")]
        public DateTime? DateClosed_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BVN")]
        public string BVN_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountID")]
        public string AccountID_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Upper bound for EntryID. GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so a request with EntryID_1 = 9 and EntryID_2 = 5 fails validation
        /// with the end-value message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_2 { get; set; }

        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BankNameFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankNameFK")]
        public int? BankNameFK_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "AccountName")]
        public string AccountName_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "IBAN")]
        public string IBAN_2 { get; set; }

        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }

        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateOpened_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateOpened")]
        public DateTime? DateOpened_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateClosed_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateClosed")]
        public DateTime? DateClosed_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "BVN")]
        public string BVN_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountID")]
        public string AccountID_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Extra SQL text inserted right after "where 1=1". It starts empty, so the clause has no
        /// extra part unless something assigns it.
        /// </summary>
        private string _SysDataSP = "";
        public string SysDataSP
        {
            // The getter is private, so outside code can write this value but only this class
            // reads it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the clause as one interpolated string with one line per filter; a null filter
        /// yields an empty line, so unused filters leave only whitespace.
        /// </summary>
        public string Search()
        {

            // "where 1=1" is always true, which lets every following condition begin with "and" no
            // matter which filters are set. The two session conditions are always present:
            // LinkedModuleName is compared with the quoted UserEntryID session value, and
            // OwnerRowID with the unquoted SessionID value. For EntryID_1 = 5 and EntryID_2 = 9
            // the lines become "and [EntryID] >= " and "and [EntryID] <= ", each followed by
            // Utils.valNull of "5" or "9" with its second argument true.
            return $@"where 1=1 {SysDataSP} 
and LinkedModuleName = '{Utils.GetSessionValue(Sessions.UserEntryID)}' and OwnerRowID = {Utils.GetSessionValue(Sessions.SessionID)} 
{((EntryID_1 == null) ? "" : "and [EntryID] >= " + Utils.valNull(EntryID_1.ToString(), true))}
{((EntryID_2 == null) ? "" : "and [EntryID] <= " + Utils.valNull(EntryID_2.ToString(), true))}
{((EmployeeFK_1 == null) ? "" : "and [EmployeeFK] >= " + Utils.valNull(EmployeeFK_1.ToString(), true))}
{((EmployeeFK_2 == null) ? "" : "and [EmployeeFK] <= " + Utils.valNull(EmployeeFK_2.ToString(), true))}
{((BankNameFK_1 == null) ? "" : "and [BankNameFK] >= " + Utils.valNull(BankNameFK_1.ToString(), true))}
{((BankNameFK_2 == null) ? "" : "and [BankNameFK] <= " + Utils.valNull(BankNameFK_2.ToString(), true))}
{((AccountName_1 == null) ? "" : "and [AccountName] = " + Utils.valNull(AccountName_1))}
{((AccountNumber_1 == null) ? "" : "and [AccountNumber] = " + Utils.valNull(AccountNumber_1))}
{((IBAN_1 == null) ? "" : "and [IBAN] = " + Utils.valNull(IBAN_1))}
{((CurrencyFK_1 == null) ? "" : "and [CurrencyFK] >= " + Utils.valNull(CurrencyFK_1.ToString(), true))}
{((CurrencyFK_2 == null) ? "" : "and [CurrencyFK] <= " + Utils.valNull(CurrencyFK_2.ToString(), true))}
{((DateOpened_1 == null) ? "" : "and [DateOpened] >= " + Utils.valNull(Utils.ToDateString(DateOpened_1)))}
{((DateOpened_2 == null) ? "" : "and [DateOpened] <= " + Utils.valNull(Utils.ToDateString(DateOpened_2)))}
{((DateClosed_1 == null) ? "" : "and [DateClosed] >= " + Utils.valNull(Utils.ToDateString(DateClosed_1)))}
{((DateClosed_2 == null) ? "" : "and [DateClosed] <= " + Utils.valNull(Utils.ToDateString(DateClosed_2)))}
{((BVN_1 == null) ? "" : "and [BVN] = " + Utils.valNull(BVN_1))}
{((AccountID_1 == null) ? "" : "and [AccountID] = " + Utils.valNull(AccountID_1))}
{((Notes_1 == null) ? "" : "and [Notes] = " + Utils.valNull(Notes_1))}
";
        }
    }
}
