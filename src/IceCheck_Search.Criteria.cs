/*
 * Holds the criteria of an ice check search form and turns them into one T-SQL EXEC statement for
 * a stored procedure. Each searchable column has a _1 and a _2 property, and MVC model binding
 * fills them from the posted form. The class-level Bind attribute keeps SysDataSP out of that
 * binding. Search reads the procedure name, the session user and the session ID, then appends a
 * named parameter for each criterion that has a value, prefixed E_ for _1 and EE_ for _2. The
 * validation attributes are checked when MVC binds the form, not inside Search.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IceCheck_Search
    {
        /// <summary>
        /// Lower bound for the entry ID, where null leaves it out of the EXEC. Because the pattern
        /// accepts only digits, a negative start such as -3 fails validation, as it does on every
        /// numeric criterion that carries this pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PaymentModeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentModeFK_1 { get; set; }

        /// <summary>
        /// Date lower bound. ApplyFormatInEditMode makes the edit box show a two-digit day, short
        /// month name and four-digit year, so the posted text must parse back from that shape.
        /// Search passes the date through ToDateString rather than ToString and calls valNull
        /// without the second argument.
        /// </summary>
        [Display(Name = "PaymentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentDate_1 { get; set; }

        /// <summary>
        /// Money lower bound shown with two decimals, so 12.5 displays as 12.50. Search formats it
        /// with the invariant culture, so a value bound as 12.50 goes out as 12.50 and never as
        /// 12,50, whatever the server culture is.
        /// </summary>
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? AmountPaid_1 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [Display(Name = "BankPaidIntoFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankPaidIntoFK_1 { get; set; }

        /// <summary>
        /// Text criterion limited to 150 characters. By default MVC binding turns an empty text box
        /// into null, so a blank field adds nothing, because Search tests text for null and not for
        /// emptiness. Text is passed to valNull with false, which sets it apart from the numbers.
        /// </summary>
        [Display(Name = "PaymentReference")]
        [MaxLength(150)]
        public string PaymentReference_1 { get; set; }

        [Display(Name = "PayerAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerAccountFK_1 { get; set; }

        [Display(Name = "PayerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayerFK_1 { get; set; }

        [Display(Name = "ApiCheckDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApiCheckDate_1 { get; set; }

        [Display(Name = "ApiConfirmedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApiConfirmedDate_1 { get; set; }

        [Display(Name = "BankUniqueID")]
        [MaxLength(50)]
        public string BankUniqueID_1 { get; set; }

        [Display(Name = "AccountPaidIntoFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccountPaidIntoFK_1 { get; set; }

        [Display(Name = "ObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectsFK_1 { get; set; }

        [Display(Name = "Eid")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Eid_1 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IppFundingAccountFK_1 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; }

        /// <summary>
        /// A nullable flag where null means no filter. True or false goes through ToString as True
        /// or False and is passed to valNull with true, the same flag the numbers use. It has no
        /// digit pattern.
        /// </summary>
        [Display(Name = "IsWithdrawal")]
        public bool? IsWithdrawal_1 { get; set; }

        [Display(Name = "PostedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostedBy_1 { get; set; }

        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public string ipAddress_1 { get; set; }

        [Display(Name = "BalanceFromBank")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? BalanceFromBank_1 { get; set; }

        [Display(Name = "Clientname")]
        [MaxLength(50)]
        public string Clientname_1 { get; set; }
        /// <summary>
        /// Upper bound tied to EntryID_1 through GenericCompare with GreaterThanOrEqual. A range of
        /// 5 to 5 passes, and 9 to 5 gets the end-value message. Search tests each bound on its
        /// own, so either can be sent without the other.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PaymentModeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentModeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaymentModeFK_2 { get; set; }

        /// <summary>
        /// Date upper bound compared against PaymentDate_1. It uses the same display format, so
        /// both ends of the range post back in one shape.
        /// </summary>
        [Display(Name = "PaymentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentDate_2 { get; set; }

        /// <summary>
        /// Compared against AmountPaid_1 and formatted with the invariant culture, just as the
        /// lower bound is.
        /// </summary>
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountPaid_2 { get; set; }

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "BankPaidIntoFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankPaidIntoFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankPaidIntoFK_2 { get; set; }

        /// <summary>
        /// Text upper value with the same 150 limit as its _1 counterpart. It carries no
        /// GenericCompare check.
        /// </summary>
        [Display(Name = "PaymentReference")]
        [MaxLength(150)]
        public string PaymentReference_2 { get; set; }

        [Display(Name = "PayerAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayerAccountFK_2 { get; set; }

        [Display(Name = "PayerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayerFK_2 { get; set; }

        /// <summary>
        /// Date upper bound compared against ApiCheckDate_1 and sent through ToDateString.
        /// </summary>
        [Display(Name = "ApiCheckDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApiCheckDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ApiCheckDate_2 { get; set; }

        /// <summary>
        /// Date upper bound compared against ApiConfirmedDate_1.
        /// </summary>
        [Display(Name = "ApiConfirmedDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApiConfirmedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ApiConfirmedDate_2 { get; set; }

        /// <summary>
        /// Text upper value limited to 50 characters, with no GenericCompare check.
        /// </summary>
        [Display(Name = "BankUniqueID")]
        [MaxLength(50)]
        public string BankUniqueID_2 { get; set; }

        [Display(Name = "AccountPaidIntoFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AccountPaidIntoFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AccountPaidIntoFK_2 { get; set; }

        [Display(Name = "ObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectsFK_2 { get; set; }

        [Display(Name = "Eid")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Eid_2 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IppFundingAccountFK_2 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerMandateFK_2 { get; set; }

        /// <summary>
        /// Nullable flag with no GenericCompare check, unlike the numeric and date upper bounds.
        /// </summary>
        [Display(Name = "IsWithdrawal")]
        public bool? IsWithdrawal_2 { get; set; }

        [Display(Name = "PostedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostedBy_2 { get; set; }

        /// <summary>
        /// Text upper value limited to 50 characters, with no GenericCompare check.
        /// </summary>
        [Display(Name = "ipAddress")]
        [MaxLength(50)]
        public string ipAddress_2 { get; set; }

        /// <summary>
        /// Compared against BalanceFromBank_1 and formatted with the invariant culture.
        /// </summary>
        [Display(Name = "BalanceFromBank")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "BalanceFromBank_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? BalanceFromBank_2 { get; set; }

        /// <summary>
        /// Text upper value limited to 50 characters, with no GenericCompare check.
        /// </summary>
        [Display(Name = "Clientname")]
        [MaxLength(50)]
        public string Clientname_2 { get; set; }



        /// <summary>
        /// The procedure name used when server code never assigns SysDataSP. It is placed directly
        /// after EXEC.
        /// </summary>
        private string _SysDataSP = "pIceCheck_View";
        /// <summary>
        /// Server code can replace the procedure name through the public setter. Because Bind
        /// excludes this property, a posted field with the same name does not reach the setter.
        /// </summary>
        public string SysDataSP
        {
            // A private getter keeps the name readable only inside the class, where Search is its
            // one reader.
            private get { return _SysDataSP; }
            // The setter stores the value as given. Search places it unchanged after EXEC, so it
            // must name the procedure exactly.
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the statement in a single expression and keeps no state between calls. Calling it
        /// twice gives the same text as long as the properties and session values have not changed.
        /// </summary>
        public string Search()
        {
            // SQL Server matches named parameters by name, so the fragment order does not matter.
            // Every name used must exist on the procedure, though, and every parameter left out
            // needs a default there. An empty form sends only @UserEntryID and @SessionID. If only
            // EntryID_1 = 7 and AmountPaid_2 = 12.5 are set, the session part is followed by
            // @E_EntryID built from "7" and then @EE_AmountPaid built from "12.5".
            return "EXEC "
                + this.SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (this.EntryID_1.HasValue ? ", @E_EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true) : "")
                + (this.EntryID_2.HasValue ? ", @EE_EntryID=" + Utils.valNull(this.EntryID_2.ToString(), true) : "")
                + (this.PaymentModeFK_1.HasValue ? ", @E_PaymentModeFK=" + Utils.valNull(this.PaymentModeFK_1.ToString(), true) : "")
                + (this.PaymentModeFK_2.HasValue ? ", @EE_PaymentModeFK=" + Utils.valNull(this.PaymentModeFK_2.ToString(), true) : "")
                + (this.PaymentDate_1.HasValue ? ", @E_PaymentDate=" + Utils.valNull(Utils.ToDateString(this.PaymentDate_1)) : "")
                + (this.PaymentDate_2.HasValue ? ", @EE_PaymentDate=" + Utils.valNull(Utils.ToDateString(this.PaymentDate_2)) : "")
                + (this.AmountPaid_1.HasValue ? ", @E_AmountPaid=" + Utils.valNull(this.AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (this.AmountPaid_2.HasValue ? ", @EE_AmountPaid=" + Utils.valNull(this.AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (this.CurrencyFK_1.HasValue ? ", @E_CurrencyFK=" + Utils.valNull(this.CurrencyFK_1.ToString(), true) : "")
                + (this.CurrencyFK_2.HasValue ? ", @EE_CurrencyFK=" + Utils.valNull(this.CurrencyFK_2.ToString(), true) : "")
                + (this.BankPaidIntoFK_1.HasValue ? ", @E_BankPaidIntoFK=" + Utils.valNull(this.BankPaidIntoFK_1.ToString(), true) : "")
                + (this.BankPaidIntoFK_2.HasValue ? ", @EE_BankPaidIntoFK=" + Utils.valNull(this.BankPaidIntoFK_2.ToString(), true) : "")
                + (this.PaymentReference_1 != null ? ", @E_PaymentReference=" + Utils.valNull(this.PaymentReference_1, false) : "")
                + (this.PayerAccountFK_1.HasValue ? ", @E_PayerAccountFK=" + Utils.valNull(this.PayerAccountFK_1.ToString(), true) : "")
                + (this.PayerAccountFK_2.HasValue ? ", @EE_PayerAccountFK=" + Utils.valNull(this.PayerAccountFK_2.ToString(), true) : "")
                + (this.PayerFK_1.HasValue ? ", @E_PayerFK=" + Utils.valNull(this.PayerFK_1.ToString(), true) : "")
                + (this.PayerFK_2.HasValue ? ", @EE_PayerFK=" + Utils.valNull(this.PayerFK_2.ToString(), true) : "")
                + (this.ApiCheckDate_1.HasValue ? ", @E_ApiCheckDate=" + Utils.valNull(Utils.ToDateString(this.ApiCheckDate_1)) : "")
                + (this.ApiCheckDate_2.HasValue ? ", @EE_ApiCheckDate=" + Utils.valNull(Utils.ToDateString(this.ApiCheckDate_2)) : "")
                + (this.ApiConfirmedDate_1.HasValue ? ", @E_ApiConfirmedDate=" + Utils.valNull(Utils.ToDateString(this.ApiConfirmedDate_1)) : "")
                + (this.ApiConfirmedDate_2.HasValue ? ", @EE_ApiConfirmedDate=" + Utils.valNull(Utils.ToDateString(this.ApiConfirmedDate_2)) : "")
                + (this.BankUniqueID_1 != null ? ", @E_BankUniqueID=" + Utils.valNull(this.BankUniqueID_1, false) : "")
                + (this.AccountPaidIntoFK_1.HasValue ? ", @E_AccountPaidIntoFK=" + Utils.valNull(this.AccountPaidIntoFK_1.ToString(), true) : "")
                + (this.AccountPaidIntoFK_2.HasValue ? ", @EE_AccountPaidIntoFK=" + Utils.valNull(this.AccountPaidIntoFK_2.ToString(), true) : "")
                + (this.ObjectsFK_1.HasValue ? ", @E_ObjectsFK=" + Utils.valNull(this.ObjectsFK_1.ToString(), true) : "")
                + (this.ObjectsFK_2.HasValue ? ", @EE_ObjectsFK=" + Utils.valNull(this.ObjectsFK_2.ToString(), true) : "")
                + (this.Eid_1.HasValue ? ", @E_Eid=" + Utils.valNull(this.Eid_1.ToString(), true) : "")
                + (this.Eid_2.HasValue ? ", @EE_Eid=" + Utils.valNull(this.Eid_2.ToString(), true) : "")
                + (this.IppFundingAccountFK_1.HasValue ? ", @E_IppFundingAccountFK=" + Utils.valNull(this.IppFundingAccountFK_1.ToString(), true) : "")
                + (this.IppFundingAccountFK_2.HasValue ? ", @EE_IppFundingAccountFK=" + Utils.valNull(this.IppFundingAccountFK_2.ToString(), true) : "")
                + (this.IcePaymentFK_1.HasValue ? ", @E_IcePaymentFK=" + Utils.valNull(this.IcePaymentFK_1.ToString(), true) : "")
                + (this.IcePaymentFK_2.HasValue ? ", @EE_IcePaymentFK=" + Utils.valNull(this.IcePaymentFK_2.ToString(), true) : "")
                + (this.DateConfirmed_1.HasValue ? ", @E_DateConfirmed=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_1)) : "")
                + (this.DateConfirmed_2.HasValue ? ", @EE_DateConfirmed=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_2)) : "")
                + (this.CustomerMandateFK_1.HasValue ? ", @E_CustomerMandateFK=" + Utils.valNull(this.CustomerMandateFK_1.ToString(), true) : "")
                + (this.CustomerMandateFK_2.HasValue ? ", @EE_CustomerMandateFK=" + Utils.valNull(this.CustomerMandateFK_2.ToString(), true) : "")
                + (this.IsWithdrawal_1.HasValue ? ", @E_IsWithdrawal=" + Utils.valNull(this.IsWithdrawal_1.ToString(), true) : "")
                + (this.PostedBy_1.HasValue ? ", @E_PostedBy=" + Utils.valNull(this.PostedBy_1.ToString(), true) : "")
                + (this.PostedBy_2.HasValue ? ", @EE_PostedBy=" + Utils.valNull(this.PostedBy_2.ToString(), true) : "")
                + (this.ipAddress_1 != null ? ", @E_ipAddress=" + Utils.valNull(this.ipAddress_1, false) : "")
                + (this.BalanceFromBank_1.HasValue ? ", @E_BalanceFromBank=" + Utils.valNull(this.BalanceFromBank_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (this.BalanceFromBank_2.HasValue ? ", @EE_BalanceFromBank=" + Utils.valNull(this.BalanceFromBank_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (this.Clientname_1 != null ? ", @E_Clientname=" + Utils.valNull(this.Clientname_1, false) : "")
                ;
        }

 
    }
}
