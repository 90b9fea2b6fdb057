using System.Linq;
namespace ErpWeb.Services.Models {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using static ErpWeb.Services.MyCode.Utils;

    [Table("tbPropertyInsurancePayments", Schema = "dbo")]
    public partial class PropertyInsurancePayments {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32 EntryID { get; set; }
        [Required()]
        [Display(Name = "Property Insurance")]
        [ForeignKey(nameof(PropertyInsurancePropertyInsuranceFK))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32 PropertyInsuranceFK { get; set; }
        [Required()]
        [Display(Name = "Trans Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public System.DateTime TransDate { get; set; }
        [Display(Name = "Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<System.DateTime> ValueDate { get; set; }
        [Required()]
        [Display(Name = "Bank Account")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32 BankAccountFK { get; set; }
        [Required()]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public System.Decimal Amount { get; set; }
        [Required()]
        [MaxLength(50)]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }
        [Display(Name = "Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }
        [Display(Name = "Currency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> CurrencyFK { get; set; }
        [Display(Name = "Paid By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> PaidBy { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<System.Int32> UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        [Required()]
        [Display(Name = "Deleted?")]
        public System.Boolean IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public System.Int64 SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        private static string SqlText(string value) => $"{value}".Replace("'", "''");
        #if REPEAT // built in PropertyInsurancePayments.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => "exec " + SysDataSP + " "
                + GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) + ","
                + $"'{nameof(PropertyInsurancePayments)}','',"
                + $"'{SqlText(search)}',"
                + $"{pageNo},"
                + $"{pageSize}";
        #endif
        public static string RowFirst(int id, string search = "")
            => "exec " + SysDataSP + " "
                + GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) + ","
                + $"'{nameof(PropertyInsurancePayments)}','',"
                + $"'{SqlText(search)}',"
                + $"-1,"
                + $"{id}";
        public static string RowLast(int id, string search = "")
            => "exec " + SysDataSP + " "
                + GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) + ","
                + $"'{nameof(PropertyInsurancePayments)}','',"
                + $"'{SqlText(search)}',"
                + $"-2,"
                + $"{id}";
        public static string RowPrevious(int id, string search = "")
            => "exec " + SysDataSP + " "
                + GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) + ","
                + $"'{nameof(PropertyInsurancePayments)}','',"
                + $"'{SqlText(search)}',"
                + $"-3,"
                + $"{id}";
        public static string RowNext(int id, string search = "")
            => "exec " + SysDataSP + " "
                + GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) + ","
                + $"'{nameof(PropertyInsurancePayments)}','',"
                + $"'{SqlText(search)}',"
                + $"-4,"
                + $"{id}";

        private PropertyInsurance _PropertyInsurancePropertyInsuranceFK;
        #if REPEAT // built in PropertyInsurancePayments.cs
        [InverseProperty(nameof(PropertyInsurance.PropertyInsurancePaymentsPropertyInsuranceFKs))]
        [ForeignKey(nameof(PropertyInsuranceFK))]
        public virtual PropertyInsurance PropertyInsurancePropertyInsuranceFK {
            get {
                if (_PropertyInsurancePropertyInsuranceFK is null)
                    _PropertyInsurancePropertyInsuranceFK = DTO.PropertyInsurance(ERPSystemSP_GenerativeData + " '-1','-1',-1,EntryID=" + PropertyInsuranceFK).Result.FirstOrDefault();
                return _PropertyInsurancePropertyInsuranceFK;
            }
        }
        #endif

        private BankAccount _BankAccountBankAccountFK;
        #if REPEAT // built in PropertyInsurancePayments.cs
        [InverseProperty(nameof(BankAccount.PropertyInsurancePaymentsBankAccountFKs))]
        [ForeignKey(nameof(BankAccountFK))]
        public virtual BankAccount BankAccountBankAccountFK {
            get {
                if (_BankAccountBankAccountFK is null)
                    _BankAccountBankAccountFK = DTO.BankAccount(ERPSystemSP_GenerativeData + " '-1','-1',-1,EntryID=" + BankAccountFK).Result.FirstOrDefault();
                return _BankAccountBankAccountFK;
            }
        }
        #endif

        private Currency _CurrencyCurrencyFK;
        #if REPEAT // built in PropertyInsurancePayments.cs
        [InverseProperty(nameof(Currency.PropertyInsurancePaymentsCurrencyFKs))]
        [ForeignKey(nameof(CurrencyFK))]
        public virtual Currency CurrencyCurrencyFK {
            get {
                if (_CurrencyCurrencyFK is null && CurrencyFK != null)
                    _CurrencyCurrencyFK = DTO.Currency(ERPSystemSP_GenerativeData + " '-1','-1',-1,EntryID=" + CurrencyFK).Result.FirstOrDefault();
                return _CurrencyCurrencyFK;
            }
        }
        #endif

        private Customer _CustomerPaidBy;
        #if REPEAT // built in PropertyInsurancePayments.cs
        [InverseProperty(nameof(Customer.PropertyInsurancePaymentsPaidBys))]
        [ForeignKey(nameof(PaidBy))]
        public virtual Customer CustomerPaidBy {
            get {
                if (_CustomerPaidBy is null && PaidBy != null)
                    _CustomerPaidBy = DTO.Customer(ERPSystemSP_GenerativeData + " '-1','-1',-1,EntryID=" + PaidBy).Result.FirstOrDefault();
                return _CustomerPaidBy;
            }
        }
        #endif


    }

}
