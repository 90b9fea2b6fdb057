/*
 * Holds optional lower (_1) and upper (_2) bounds for remittance search fields and turns them into
 * one text command through Search. The command runs the procedure named in SysDataSP with 'Search'
 * and the user entry ID as positional arguments, then @Session and one named parameter for each
 * bound that is not null. SysDataSP is excluded from MVC binding and only Search can read it, so
 * code must set it before calling Search; its default "" leaves the procedure name blank. Data
 * annotations check digits-only input and that each end bound is not below its start bound.
 */
using System.Globalization;
/*
 Search Criteria for WhtOnRentRemittance
*/
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{ 
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnRentRemittance_Search 
    {
        /// <summary>
        /// All bounds start null, so a new instance adds no filter parameters until properties are
        /// set.
        /// </summary>
        public WhtOnRentRemittance_Search ()
        {
           
        }
        /// <summary>
        /// Bind Exclude stops a form post from choosing the procedure name. With the default "",
        /// Search yields "exec  'Search', ..." with nothing after exec.
        /// </summary>
        public string SysDataSP { private get; set; } = "";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
 
        public int? EntryID_1 { get; set; }
 
        [Display(Name = "WhtOnRentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
 
        public int? WhtOnRentFK_1 { get; set; }
 
        /// <summary>
        /// The 0.00 format applies only to display and edit. Search uses InvariantCulture, so
        /// 1234.5 becomes "1234.5" with a dot in any server culture.
        /// </summary>
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
 
        public decimal? AmountPaid_1 { get; set; }
 
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
 
        public int? CurrencyFK_1 { get; set; }
 
        /// <summary>
        /// Search formats this date with Utils.ToDateString, not the dd-MMM-yyyy display format.
        /// </summary>
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
 
        public DateTime? TransDate_1 { get; set; }
 
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
 
        public DateTime? ValueDate_1 { get; set; }
 
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
 
        public int? CustomerBankAccountFK_1 { get; set; }
 
        /// <summary>
        /// Search passes this text to valNull with false, where the numeric bounds pass true.
        /// </summary>
        [MaxLength(50), Display(Name = "PaymentRef")]
 
        public string PaymentRef_1 { get; set; }
 
        [MaxLength(50), Display(Name = "ReceiptRef")]
 
        public string ReceiptRef_1 { get; set; }
 
        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
 
        public int? PaidBy_1 { get; set; }
 
        /// <summary>
        /// nameof keeps the compared property name in step with EntryID_1 if it is renamed.
        /// Validation fails when the end value is below the start value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } 
        [Display(Name = "WhtOnRentFK")]
        [GenericCompare(CompareToPropertyName = nameof(WhtOnRentFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtOnRentFK_2 { get; set; } 
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = nameof(AmountPaid_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountPaid_2 { get; set; } 
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = nameof(CurrencyFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; } 
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(TransDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; } 
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(ValueDate_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; } 
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = nameof(CustomerBankAccountFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; } 
        /// <summary>
        /// This end bound has MaxLength only, with no GenericCompare ordering check against
        /// PaymentRef_1.
        /// </summary>
        [MaxLength(50), Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; } 
        [MaxLength(50), Display(Name = "ReceiptRef")]
        public string ReceiptRef_2 { get; set; } 
        [Display(Name = "PaidBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(PaidBy_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }

        public string Search()
        {
             // 'Search' and the user ID come before @Session because in a T-SQL EXEC, once a
             // parameter is passed by name, every later one must be named too.
             return "exec "
                           + SysDataSP + " "
                           + "'Search', "
                           + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                           + ", @Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                           + (EntryID_1 == null ? "": ", @EntryID_1="  + Utils.valNull(EntryID_1.ToString(),true))
                           + (EntryID_2 == null ? "": ", @EntryID_2="  + Utils.valNull(EntryID_2.ToString(),true))
                           + (WhtOnRentFK_1 == null ? "": ", @WhtOnRentFK_1="  + Utils.valNull(WhtOnRentFK_1.ToString(),true))
                           + (WhtOnRentFK_2 == null ? "": ", @WhtOnRentFK_2="  + Utils.valNull(WhtOnRentFK_2.ToString(),true))
                           + (AmountPaid_1 == null ? "": ", @AmountPaid_1="  + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                           + (AmountPaid_2 == null ? "": ", @AmountPaid_2="  + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
                           + (CurrencyFK_1 == null ? "": ", @CurrencyFK_1="  + Utils.valNull(CurrencyFK_1.ToString(),true))
                           + (CurrencyFK_2 == null ? "": ", @CurrencyFK_2="  + Utils.valNull(CurrencyFK_2.ToString(),true))
                           + (TransDate_1 == null ? "": ", @TransDate_1="  + Utils.valNull(Utils.ToDateString(TransDate_1)))
                           + (TransDate_2 == null ? "": ", @TransDate_2="  + Utils.valNull(Utils.ToDateString(TransDate_2)))
                           + (ValueDate_1 == null ? "": ", @ValueDate_1="  + Utils.valNull(Utils.ToDateString(ValueDate_1)))
                           + (ValueDate_2 == null ? "": ", @ValueDate_2="  + Utils.valNull(Utils.ToDateString(ValueDate_2)))
                           + (CustomerBankAccountFK_1 == null ? "": ", @CustomerBankAccountFK_1="  + Utils.valNull(CustomerBankAccountFK_1.ToString(),true))
                           + (CustomerBankAccountFK_2 == null ? "": ", @CustomerBankAccountFK_2="  + Utils.valNull(CustomerBankAccountFK_2.ToString(),true))
                           + (PaymentRef_1 == null ? "": ", @PaymentRef_1="  + Utils.valNull(PaymentRef_1,false))
                           + (ReceiptRef_1 == null ? "": ", @ReceiptRef_1="  + Utils.valNull(ReceiptRef_1,false))
                           + (PaidBy_1 == null ? "": ", @PaidBy_1="  + Utils.valNull(PaidBy_1.ToString(),true))
                           + (PaidBy_2 == null ? "": ", @PaidBy_2="  + Utils.valNull(PaidBy_2.ToString(),true));
        }
    }
}
