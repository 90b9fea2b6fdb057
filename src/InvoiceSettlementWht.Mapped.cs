using System.Linq;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using System.Web.Mvc;


    [Table("tbInvoiceSettlementWht", Schema = "dbo")]
    public partial class InvoiceSettlementWht
    {
        public InvoiceSettlementWht()
        {

        }


        #region Columns

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Invoice Settlement")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("InvoiceSettlementInvoiceSettlementFK")]
        public int InvoiceFK { get; set; }

        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date")]
        [DataType(DataType.Date)]
        public System.DateTime Date { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Wht Amount Settled")]
        [Required]
        public decimal WhtAmountSettled { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name = "Ref")]
        public string Ref { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Balance Unsettled")]
        public Nullable<decimal> BalanceUnsettled { get; set; }

        [Display(Name = "Settlement Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SettlementTypeFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Authority Bank Account")]
        public Nullable<int> TaxAuthorityBankAccountFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bank Payment")]
        public Nullable<int> BankPaymentFK { get; set; }

        [Display(Name = "Bank Transfer Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> BankTransferDate { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bank Account")]
        public Nullable<int> BankAccountFK { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #if REPEAT // built in InvoiceSettlementWht.cs
        [InverseProperty("InvoiceSettlementWhtInvoiceSettlementFKs")]
        [ForeignKey("InvoiceSettlementFK")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                return _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice(A.OTWB.B(227363) + InvoiceFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        private Invoice _InvoiceInvoiceFK;


        #if REPEAT // built in InvoiceSettlementWht.cs
        [InverseProperty("InvoiceSettlementWhtSettlementTypeFKs")]
        [ForeignKey("SettlementTypeFK")]
        public virtual SettlementType SettlementTypeSettlementTypeFK
        {
            get
            {
                return _SettlementTypeSettlementTypeFK ?? (_SettlementTypeSettlementTypeFK = DTO.SettlementType(A.OTWB.B(459734) + SettlementTypeFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        private SettlementType _SettlementTypeSettlementTypeFK;

        #if REPEAT // built in InvoiceSettlementWht.cs
        [ForeignKey("TaxAuthorityBankAccountFK")]
        [InverseProperty("InvoiceSettlementWhtTaxAuthorityBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTaxAuthorityBankAccountFK
        {
            get
            {
                return _CustomerBankAccountTaxAuthorityBankAccountFK ?? (_CustomerBankAccountTaxAuthorityBankAccountFK = DTO.CustomerBankAccount(A.OTWB.B(459841) + TaxAuthorityBankAccountFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        private CustomerBankAccount _CustomerBankAccountTaxAuthorityBankAccountFK;


        #if REPEAT // built in InvoiceSettlementWht.cs
        [InverseProperty("InvoiceSettlementWhtBankPaymentFKs")]
        [ForeignKey("BankPaymentFK")]
        public virtual BankPayment BankPaymentBankPaymentFK
        {
            get
            {
                return _BankPaymentBankPaymentFK ?? (_BankPaymentBankPaymentFK = DTO.BankPayment(A.OTWB.B(180871) + BankPaymentFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        private BankPayment _BankPaymentBankPaymentFK;

        #if REPEAT // built in InvoiceSettlementWht.cs
        [ForeignKey("BankAccountFK")]
        [InverseProperty("InvoiceSettlementWhtBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount(A.OTWB.B(28819) + BankAccountFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        private BankAccount _BankAccountBankAccountFK;


        #endregion Columns


        #region Codes

        public static string SysDataSP { private get; set; } = A.OTWB.B(707481);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP
                + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + A.OTWB.B(16452)
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + A.OTWB.B(16477)
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP
                + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + A.OTWB.B(16506)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP
                + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + A.OTWB.B(16535)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP
                + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + A.OTWB.B(16562)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP
                + A.OTWB.B(16373)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
                + A.OTWB.B(16392)
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + A.OTWB.B(16427)
                + ErpWeb.Services.MyCode.Utils.valNull(search)
                + A.OTWB.B(16597)
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Codes
    }
}
