using System.Linq;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in EF_WasteBillingPayments.cs
    [Table("tbWasteBillingPayments", Schema = "dbo")]
    #endif
    public partial class WasteBillingPayments
    {
        // Column names of this table, read by name in DTO.WasteBilling-WhtOnBankInterestRemittance.cs (Field.X.FieldName()).
        public enum Field
        {
            EntryID,
            WasteBillingFK,
            TransDate,
            ValueDate,
            BankAccountFK,
            Amount,
            PaymentRef,
            ReceiptRef,
            CurrencyFK,
            PaidBy,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysRef
        }
        #region "Properties"

        public static string SysDataSP { private get; set; } = "sp_GT_WasteBillingPayments";

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Waste Billing")]
        [ForeignKey("WasteBillingWasteBillingFK")]
        public int WasteBillingFK { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Trans Date")]
        public DateTime TransDate { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Value Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bank Account")]
        public int BankAccountFK { get; set; }

        [Required]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal Amount { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }

        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Paid By")]
        public int? PaidBy { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion "Properties"

        #region "Relations"

        #if REPEAT // built in EF_WasteBillingPayments.cs
        [InverseProperty("WasteBillingPaymentsWasteBillingFKs")]
        [ForeignKey("WasteBillingFK")]
        public virtual WasteBilling WasteBillingWasteBillingFK
        {
            get
            {
                if (_WasteBillingWasteBillingFK == null)
                    _WasteBillingWasteBillingFK = DTO.WasteBilling("SELECT * FROM tbWasteBilling WHERE EntryID = " + WasteBillingFK.ToString()).Result.FirstOrDefault();
                return _WasteBillingWasteBillingFK;
            }
        }
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        private WasteBilling _WasteBillingWasteBillingFK;
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        [InverseProperty("WasteBillingPaymentsBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_BankAccountBankAccountFK == null)
                    _BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK.ToString()).Result.FirstOrDefault();
                return _BankAccountBankAccountFK;
            }
        }
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        private BankAccount _BankAccountBankAccountFK;
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        [InverseProperty("WasteBillingPaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (_CurrencyCurrencyFK == null && CurrencyFK != null)
                    _CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        private Currency _CurrencyCurrencyFK;
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        [InverseProperty("WasteBillingPaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (_CustomerPaidBy == null && PaidBy != null)
                    _CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy.ToString()).Result.FirstOrDefault();
                return _CustomerPaidBy;
            }
        }
        #endif

        #if REPEAT // built in EF_WasteBillingPayments.cs
        private Customer _CustomerPaidBy;
        #endif

        #endregion "Relations"

        #region "Json Read Data"

        #if REPEAT // built in EF_WasteBillingPayments.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXEC " + SysDataSP
                + " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        public static string RowFirst(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @LastId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @PreviousId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP
                + " @UserId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + MyCode.Utils.valNull(search)
                + ", @NextId = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion "Json Read Data"
    }
}
