using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#pragma warning disable CA1707, CS1591

    [Table("tbHealthInsurancePayments", Schema = "dbo")]
    public partial class HealthInsurancePayments
    {
        public HealthInsurancePayments()
        { }
        /// <summary>
        /// Static, so one value is shared by every instance and every URL builder below. The getter
        /// is private, so callers can replace the procedure name but cannot read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spHealthInsurancePayments"; //set by caller

        /// <summary>
        /// Builds the paged list address from the session's user entry and session IDs. pageNo and
        /// pageSize are passed through unchecked. Numbers are formatted with InvariantCulture so
        /// the query string never depends on the server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "/GetData/" + HealthInsurancePayments.SysDataSP +
                            "?uuid=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                            "&sid=" + Utils.GetSessionValue(Sessions.SessionID) +
                            "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                            "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                            "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same path, session values and
        /// search. They differ only in the text placed before the id, which the procedure receives
        /// as given.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "/GetData/" + HealthInsurancePayments.SysDataSP +
                            "?uuid=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                            "&sid=" + Utils.GetSessionValue(Sessions.SessionID) +
                            "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                            "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The id is sent with a leading "-". For id 42 the query ends in "&amp;id=-42".
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "/GetData/" + HealthInsurancePayments.SysDataSP +
                            "?uuid=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                            "&sid=" + Utils.GetSessionValue(Sessions.SessionID) +
                            "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                            "&id=-" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The id is sent with a leading "&gt;". For id 42 the query ends in "&amp;id=&gt;42".
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "/GetData/" + HealthInsurancePayments.SysDataSP +
                            "?uuid=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                            "&sid=" + Utils.GetSessionValue(Sessions.SessionID) +
                            "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                            "&id=>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The id is sent with a leading "&lt;". For id 42 the query ends in "&amp;id=&lt;42".
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "/GetData/" + HealthInsurancePayments.SysDataSP +
                            "?uuid=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                            "&sid=" + Utils.GetSessionValue(Sessions.SessionID) +
                            "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                            "&id=<" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        [Key()]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        //Health Insurance - Beginning

        [Required()]
        [Display(Name = "Health Insurance")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        [ForeignKey("HealthInsuranceHealthInsuranceFK")]
        public int HealthInsuranceFK { get; set; }

        #if REPEAT // built in HealthInsurancePayments.cs
        [InverseProperty("HealthInsurancePaymentsHealthInsuranceFKs")]
        [ForeignKey("HealthInsuranceFK")]
        public virtual HealthInsurance HealthInsuranceHealthInsuranceFK
        {
            // Loads on first read only and then keeps the result. Changing HealthInsuranceFK
            // afterwards does not reload this object. The first row of the result is taken, so the
            // filter must match at least one record.
            get { return _HealthInsuranceHealthInsuranceFK ?? (_HealthInsuranceHealthInsuranceFK = DTO.HealthInsurance("EntryID eq " + HealthInsuranceFK).Result.FirstOrDefault()); }
        }
        #endif
        HealthInsurance _HealthInsuranceHealthInsuranceFK; //avoid multiple calls
        //Health Insurance - End

        [DataType(DataType.Date)]
        [Required()]
        [Display(Name = "Trans Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] //Only works with EditorFor not DisplayFor
        public DateTime TransDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] //Only works with EditorFor not DisplayFor
        [Display(Name = "Value Date")]
        public DateTime? ValueDate { get; set; }

        //Bank Account - Beginning
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        [Required()]
        [Display(Name = "Bank Account")]
        public int BankAccountFK { get; set; }

        #if REPEAT // built in HealthInsurancePayments.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("HealthInsurancePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            // Cached after the first read. A later change to BankAccountFK is not reflected until
            // a new instance is created.
            get { return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("EntryID eq " + BankAccountFK).Result.FirstOrDefault()); }
        }
        #endif
        BankAccount _BankAccountBankAccountFK; //avoid multiple calls
        //Bank Account - End

        [Required()]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)] //Only works with EditorFor not DisplayFor
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        [MaxLength(50)]
        [Required()]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }

        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }

        //Currency - Beginning
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }

        #if REPEAT // built in HealthInsurancePayments.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("HealthInsurancePaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // CurrencyFK is nullable. When it is null, no query is made and null is returned.
            // The loaded currency is cached and is not refreshed if CurrencyFK changes.
            get { return _CurrencyCurrencyFK ?? (CurrencyFK == null ? null : (_CurrencyCurrencyFK = DTO.Currency("EntryID eq " + CurrencyFK).Result.FirstOrDefault())); }
        }
        #endif
        Currency _CurrencyCurrencyFK; //avoid multiple calls
        //Currency - End

        //Relationship Customer - Beginning
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        [Display(Name = "Paid By")]
        public int? PaidBy { get; set; }

        #if REPEAT // built in HealthInsurancePayments.cs
        [ForeignKey("PaidBy")]
        [InverseProperty("HealthInsurancePaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            // PaidBy is nullable. When it is null, no query is made and null is returned.
            // The first loaded customer is kept for the life of this instance.
            get { return _CustomerPaidBy ?? (PaidBy == null ? null : (_CustomerPaidBy = DTO.Customer("EntryID eq " + PaidBy).Result.FirstOrDefault())); }
        }
        #endif
        Customer _CustomerPaidBy; //avoid multiple calls
        //Relationship Customer - End

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] //Only works with EditorFor not DisplayFor
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] //Data annotation attribute, used only for validation
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] //Only works with EditorFor not DisplayFor
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field so the value posted back with the form matches the one that
        /// was loaded.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
    }
#pragma warning restore CA1707, CS1591
}
