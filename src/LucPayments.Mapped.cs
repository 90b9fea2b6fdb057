using System.Linq;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    using System.Globalization;
    using static ErpWeb.Services.MyCode.Utils;

    /// <summary>
    /// My LucPayments class of  Model.
    /// </summary>
    #if REPEAT // built in LucPayments.cs
    [Table("tbLucPayments", Schema = "dbo")]
    #endif
    public partial class LucPayments
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="LucPayments" /> class.
        /// </summary>
        public LucPayments()
        {
        }

        /// <summary>
        /// Gets or sets the entry identifier.
        /// </summary>
        /// <value>The entry identifier.</value>
        #if REPEAT // built in LucPayments.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the luc billing fk.
        /// </summary>
        /// <value>The luc billing fk.</value>
        #if REPEAT // built in LucPayments.cs
        [Required]
        [ForeignKey("LucBillingLucBillingFK")]
        [Display(Name = "Luc Billing")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int LucBillingFK { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the trans date.
        /// </summary>
        /// <value>The trans date.</value>
        [DataType(DataType.Date)]
        [Display(Name = "Trans Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime TransDate { get; set; }

        /// <summary>
        /// Gets or sets the value date.
        /// </summary>
        /// <value>The value date.</value>
        #if REPEAT // built in LucPayments.cs
        [DataType(DataType.Date)]
        [Display(Name = "Value Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the bank account fk.
        /// </summary>
        /// <value>The bank account fk.</value>
        [Required]
        [Display(Name = "Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        #if REPEAT // built in LucPayments.cs
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [Required]
        public decimal Amount { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the payment ref.
        /// </summary>
        /// <value>The payment ref.</value>
        #if REPEAT // built in LucPayments.cs
        [MaxLength(50)]
        [Required]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the receipt ref.
        /// </summary>
        /// <value>The receipt ref.</value>
        #if REPEAT // built in LucPayments.cs
        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the currency fk.
        /// </summary>
        /// <value>The currency fk.</value>
        #if REPEAT // built in LucPayments.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the paid by.
        /// </summary>
        /// <value>The paid by.</value>
        #if REPEAT // built in LucPayments.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Paid By")]
        public int? PaidBy { get; set; }
        #endif

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>The created by.</value>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the updated by.
        /// </summary>
        /// <value>The updated by.</value>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the updated on.
        /// </summary>
        /// <value>The updated on.</value>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value><c>true</c> if this instance is deleted; otherwise, <c>false</c>.</value>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the sys row version.
        /// </summary>
        /// <value>The sys row version.</value>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Gets or sets the sys reference.
        /// </summary>
        /// <value>The sys reference.</value>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Gets the luc billing luc billing fk.
        /// </summary>
        /// <value>The luc billing luc billing fk.</value>
        #if REPEAT // built in LucPayments.cs
        [ForeignKey("LucBillingFK")]
        [InverseProperty("LucPaymentsLucBillingFKs")]
        public virtual LucBilling LucBillingLucBillingFK
        {
            get
            {
                return this.lucBillingLucBillingFK ?? (this.lucBillingLucBillingFK = DTO.LucBilling(" and ru1.EntryID = " + LucBillingFK).Result.FirstOrDefault()); ;
            }
        }
        #endif
        private LucBilling lucBillingLucBillingFK;

        /// <summary>
        /// Gets the bank account bank account fk.
        /// </summary>
        /// <value>The bank account bank account fk.</value>
        #if REPEAT // built in LucPayments.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("LucPaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                return this.bankAccountBankAccountFK ?? (this.bankAccountBankAccountFK = DTO.BankAccount(" and ru1.EntryID = " + BankAccountFK).Result.FirstOrDefault()); ;
            }
        }
        #endif
        private BankAccount bankAccountBankAccountFK;

        /// <summary>
        /// Gets the currency currency fk.
        /// </summary>
        /// <value>The currency currency fk.</value>
        #if REPEAT // built in LucPayments.cs
        [InverseProperty("LucPaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK == null ? null : (this.currencyCurrencyFK ?? (this.currencyCurrencyFK = DTO.Currency(" and ru1.EntryID = " + CurrencyFK).Result.FirstOrDefault())); ;
            }
        }
        #endif
        private Currency currencyCurrencyFK;

        /// <summary>
        /// Gets the customer paid by.
        /// </summary>
        /// <value>The customer paid by.</value>
        #if REPEAT // built in LucPayments.cs
        [ForeignKey("PaidBy")]
        [InverseProperty("LucPaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                return PaidBy == null ? null : (this.customerPaidBy ?? (this.customerPaidBy = DTO.Customer(" and ru1.EntryID = " + PaidBy).Result.FirstOrDefault())); ;
            }
        }
        #endif
        private Customer customerPaidBy;


        /// <summary>
        /// Gets or sets the sys data sp.
        /// </summary>
        /// <value>The sys data sp.</value>
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        private static string sysDataSP = "dbo.LucPayments_";

        /// <summary>
        /// Selects all.
        /// </summary>
        /// <param name="search">The search string.</param>
        /// <param name="pageNo">The page no.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <returns>System.String.</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + "Select "
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5")
                + " ,@SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5")
                + " ,@dbFilter = " + MyCode.Utils.valNull(search)
                + " ,@CurrentPage = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + " ,@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }


        /// <summary>
        /// Selects the first row id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="search">The search.</param>
        /// <returns>System.String.</returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "Select "
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5")
                + " ,@SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5")
                + " ,@dbFilter = " + MyCode.Utils.valNull(search)
                + " ,@CurrentRowID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary>
        /// Selects the last row id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="search">The search string</param>
        /// <returns>System.String.</returns>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "Select "
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5")
                + " ,@SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5")
                + " ,@dbFilter = " + MyCode.Utils.valNull(search)
                + " ,@MaxRowsToDisplay = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary>
        /// Selects the previous row id
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="search">The search</param>
        /// <returns>System.String.</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "Select "
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5")
                + " ,@SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5")
                + " ,@dbFilter = " + MyCode.Utils.valNull(search)
                + " ,@LowerRowID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }

        /// <summary>
        /// Selects the next rowid
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="search">The search</param>
        /// <returns>System.String.</returns>
        #if REPEAT // built in LucPayments.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + "Select "
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-5")
                + " ,@SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-5")
                + " ,@dbFilter = " + MyCode.Utils.valNull(search)
                + " ,@UpperRowID = " + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endif
    }
}
