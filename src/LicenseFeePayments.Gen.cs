using System.Linq;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using System.Data.SqlClient;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;

    using ErpWeb.Services.MyCode;
    
    #if REPEAT // built in LicenseFeePayments.Generated.cs
    [Table("tbLicenseFeePayments", Schema = "dbo")]
    #endif
    public partial class LicenseFeePayments
    {
        private LicenseFee _licenseFeeLicenseFeeFK;
        private BankAccount _bankAccountBankAccountFK;
        private Currency _currencyCurrencyFK;
        private Customer _customerPaidBy;

        public LicenseFeePayments()
        {

        }

        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]        public int EntryID { get; set; }
        [ForeignKeyAttribute("LicenseFeeLicenseFeeFK")]
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "License Fee")]
        [Required]
        public int LicenseFeeFK { get; set; }
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Trans Date")]
        [Required]
        public DateTime TransDate { get; set; }
        [Display(Name = "Value Date")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate { get; set; }
        [Required]
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bank Account")]
        public int BankAccountFK { get; set; }
        [DataTypeAttribute(DataType.Currency)]
        [Display(Name = "Amount")]
        [Required]
        public decimal Amount { get; set; }
        [MaxLength(50)]
        [Required]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }
        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Currency")]
        public int? CurrencyFK { get; set; }
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Paid By")]
        public int? PaidBy { get; set; }
        [Display(Name = "Created By")]
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpressionAttribute(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #region "Navigable Objects"

        #if REPEAT // built in LicenseFeePayments.Generated.cs
        [InverseProperty("LicenseFeePaymentsLicenseFeeFKs")]
        [ForeignKey("LicenseFeeFK")]
        public virtual LicenseFee LicenseFeeLicenseFeeFK
        {
            get
            {
                if (_licenseFeeLicenseFeeFK == null) _licenseFeeLicenseFeeFK = DTO.LicenseFee("SELECT * FROM tbLicenseFee WHERE Entryid=" + LicenseFeeFK.ToString()).Result.FirstOrDefault();
                return _licenseFeeLicenseFeeFK;
            }
        }
        #endif

        #if REPEAT // built in LicenseFeePayments.Generated.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("LicenseFeePaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (_bankAccountBankAccountFK == null) _bankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE Entryid=" + BankAccountFK.ToString()).Result.FirstOrDefault();
                return _bankAccountBankAccountFK;
            }
        }
        #endif

        #if REPEAT // built in LicenseFeePayments.Generated.cs
        [InverseProperty("LicenseFeePaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (_currencyCurrencyFK == null && CurrencyFK.HasValue) _currencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE Entryid=" + CurrencyFK.ToString()).Result.FirstOrDefault();
                return _currencyCurrencyFK;
            }
        }
        #endif

        #if REPEAT // built in LicenseFeePayments.Generated.cs
        [ForeignKey("PaidBy")]
        [InverseProperty("LicenseFeePaymentsPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                if (_customerPaidBy == null && PaidBy.HasValue) _customerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE Entryid=" + PaidBy.ToString()).Result.FirstOrDefault();
                return _customerPaidBy;
            }
        }
        #endif

        #endregion
        #region "substitutable queries"

        private static string _sysData = "dbo";
        public static string SysDataSP { private get { return _sysData; } set { _sysData = value; } }

        private static string SearchLiteral(string search) => (search ?? string.Empty).Replace("'", "''");

        #if REPEAT // built in LicenseFeePayments.Generated.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => SysDataSP + ".LicenseFeePayments_ALL " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",'" + SearchLiteral(search) + "'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id,string search = "") => SysDataSP + ".LicenseFeePayments_ROW_FIRST " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",'" + SearchLiteral(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id,string search = "") => SysDataSP + ".LicenseFeePayments_ROW_LAST " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",'" + SearchLiteral(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id,string search = "") => SysDataSP + ".LicenseFeePayments_ROW_PREVIOUS " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",'" + SearchLiteral(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id,string search = "") => SysDataSP + ".LicenseFeePayments_ROW_NEXT " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",'" + SearchLiteral(search) + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif
        #endregion
    }
}
