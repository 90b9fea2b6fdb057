/*
 * Holds the filters of a tax audit details search form as optional start and end values per
 * column, and turns the ones that are set into a single delimited string through Search. Model
 * binding fills the _1 and _2 properties, and the validation attributes check each one: digits
 * only for the key fields, a maximum length for the notes, and a GreaterThanOrEqual comparison
 * between each end value and its start value. Search then reads the session's user entry ID and
 * session ID through Utils.GetSessionValue and appends every filter that has a value. It also puts
 * the SysDataSP name first, so a caller can pass the result on as one command line.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditDetails_Search
    {
        /// <summary>
        /// Start of the EntryID range; null means no lower filter, and Search then writes nothing
        /// for it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
                      
        /// <summary>
        /// The RegularExpression check sees the value as text, so 42 passes and -5 fails because
        /// the minus sign is not a digit.
        /// </summary>
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditFK_1 { get; set; }
                      
        [Display(Name = "IncomeSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncomeSourceFK_1 { get; set; }
                      
        [Display(Name = "TaxableItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxableItemFK_1 { get; set; }
                      
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
                      
        /// <summary>
        /// DisplayFormat "0.00" renders 1234.5 as 1234.50 with two decimals. ApplyFormatInEditMode
        /// makes the edit box show the same form.
        /// </summary>
        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxableAmount_1 { get; set; }
                      
        [Display(Name = "TaxPayableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxPayableAmount_1 { get; set; }
                      
        /// <summary>
        /// Dates render and edit with the dd-MMM-yyyy pattern: a two-digit day, an abbreviated
        /// month name and a four-digit year.
        /// </summary>
        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayableDueDate_1 { get; set; }
                      
        /// <summary>
        /// MaxLength(2000) fails validation for any notes longer than 2000 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }
                      
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
                      
        /// <summary>
        /// End of the EntryID range, paired with EntryID_1 through the GenericCompare attribute set
        /// to GreaterThanOrEqual. When both are set, an end value lower than the start value shows
        /// the given error message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public int? EntryID_2 { get; set; }
                      
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuditFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public int? TaxAuditFK_2 { get; set; }
                      
        [Display(Name = "IncomeSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IncomeSourceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public int? IncomeSourceFK_2 { get; set; }
                      
        [Display(Name = "TaxableItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxableItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public int? TaxableItemFK_2 { get; set; }
                      
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public int? CurrencyFK_2 { get; set; }
                      
        /// <summary>
        /// The comparison with TaxableAmount_1 runs on decimals, so an end value of 10.00 against a
        /// start value of 10 meets GreaterThanOrEqual.
        /// </summary>
        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxableAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public decimal? TaxableAmount_2 { get; set; }
                      
        [Display(Name = "TaxPayableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxPayableAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public decimal? TaxPayableAmount_2 { get; set; }
                      
        /// <summary>
        /// Uses the same dd-MMM-yyyy display as PayableDueDate_1 and the same start-to-end
        /// comparison as the other range ends.
        /// </summary>
        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayableDueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public DateTime? PayableDueDate_2 { get; set; }
                      
        [Display(Name = "Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }
                      
        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
        public int? BillDetailsFK_2 { get; set; }


        /// <summary>
        /// The Bind Exclude on the class keeps MVC model binding from setting this from request
        /// data. It stays at its default unless code assigns it, and the private getter lets only
        /// Search read it.
        /// </summary>
        public string SysDataSP { private get; set; } = "DataTaxAuditDetailsSearch";
        
        /// <summary>
        /// Builds the delimited search string; it reads session values, so it needs a live session
        /// context when called.
        /// </summary>
        public string Search()
        {
            // The string starts with a space, then SysDataSP, user entry ID and session ID, each
            // followed by the Consts.sepComma separator. Filters follow as start then end for each
            // field, in a fixed field order, and an unset filter adds nothing, not even a
            // separator. For example, with EntryID_1 = 5 and TaxAuditFK_2 = 9 and nothing else
            // set, the tail is the separator plus valNull of "5", then the separator plus valNull
            // of "9". Decimals use InvariantCulture, so 12.5 is written with a dot under any
            // current culture. Dates go through Utils.ToDateString and call valNull without the
            // true argument that the other fields pass.
            return $" {SysDataSP}{Consts.sepComma}{Utils.GetSessionValue(Sessions.UserEntryID)}{Consts.sepComma}{Utils.GetSessionValue(Sessions.SessionID)}"
                    + (!EntryID_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(EntryID_1.ToString(), true)}")
                    + (!EntryID_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(EntryID_2.ToString(), true)}")
                    + (!TaxAuditFK_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxAuditFK_1.ToString(), true)}")
                    + (!TaxAuditFK_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxAuditFK_2.ToString(), true)}")
                    + (!IncomeSourceFK_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(IncomeSourceFK_1.ToString(), true)}")
                    + (!IncomeSourceFK_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(IncomeSourceFK_2.ToString(), true)}")
                    + (!TaxableItemFK_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxableItemFK_1.ToString(), true)}")
                    + (!TaxableItemFK_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxableItemFK_2.ToString(), true)}")
                    + (!CurrencyFK_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(CurrencyFK_1.ToString(), true)}")
                    + (!CurrencyFK_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(CurrencyFK_2.ToString(), true)}")
                    + (!TaxableAmount_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
                    + (!TaxableAmount_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
                    + (!TaxPayableAmount_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
                    + (!TaxPayableAmount_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
                    + (!PayableDueDate_1.HasValue ? "" : $"{Consts.sepComma}{Utils.valNull(Utils.ToDateString(PayableDueDate_1))}")
                    + (!PayableDueDate_2.HasValue ? "" : $"{Consts.sepComma}{Utils.valNull(Utils.ToDateString(PayableDueDate_2))}")
                    + (!BillDetailsFK_1.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(BillDetailsFK_1.ToString(), true)}")
                    + (!BillDetailsFK_2.HasValue ? "" :  $"{Consts.sepComma}{Utils.valNull(BillDetailsFK_2.ToString(), true)}");        
        }
    }
}
