using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
     /// <summary>
     /// Invoice Settlement Vat record stored in the database.
     /// </summary>
    [Table("tbInvoiceSettlementVat", Schema = "dbo")]
    public partial class InvoiceSettlementVat
    {
        // Default constructor for the InvoiceSettlementVat class, used for creating a new instance of the invoice settlement VAT entity with default values.
        public InvoiceSettlementVat() {
        }
        
         // Static variable holding the name of the default SP.
        static string sysDataSP="EntService_Data";
        
        [Display(Name="Id")]
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int EntryID {get; set;}

        
        [Required]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Invoice")]
        [ForeignKey("InvoiceInvoiceFK")]
        public int InvoiceFK{get; set;}

         /// <summary>
         /// Gets the invoice record associated with the current invoice settlement VAT record.
         /// </summary>
        #if REPEAT // built in InvoiceSettlementVat.cs
        [InverseProperty("InvoiceSettlementVatInvoiceFKs")]
        [ForeignKey("InvoiceFK")]
        public virtual Invoice InvoiceInvoiceFK{
            get{
            return _InvoiceInvoiceFK??(_InvoiceInvoiceFK=DTO.Invoice("SELECT * FROM tbInvoice WHERE tbInvoice.EntryID=" + InvoiceFK).Result.FirstOrDefault());
            }
        }
        #endif
        
        Invoice _InvoiceInvoiceFK=null;

        
        /// <summary>
        /// Gets or sets the date of the invoice settlement VAT entry.
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Date")]
        public DateTime Date{get; set;}

        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name="Vat Amount Settled")]
        public decimal VatAmountSettled{get; set;}

        
        [MaxLength(50)]
        [Required]
        [Display(Name="Ref")]
        public string Ref{get; set;}

        
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name="Balance Unsettled")]
        public decimal? BalanceUnsettled{get; set;}

        
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Settlement Type")]
        public int? SettlementTypeFK{get; set;}

        /// <summary>
        /// Gets the settlement type that was used for the current invoice settlement VAT transaction.
        /// </summary>
        #if REPEAT // built in InvoiceSettlementVat.cs
        [InverseProperty("InvoiceSettlementVatSettlementTypeFKs")]
        [ForeignKey("SettlementTypeFK")]
        public virtual SettlementType SettlementTypeSettlementTypeFK{
            get{
            if (_SettlementTypeSettlementTypeFK == null && SettlementTypeFK == null) return null;
            return _SettlementTypeSettlementTypeFK??(_SettlementTypeSettlementTypeFK=DTO.SettlementType("SELECT * FROM tbSettlementType WHERE tbSettlementType.EntryID=" + SettlementTypeFK).Result.FirstOrDefault());
            }
        }
        #endif
        
        SettlementType _SettlementTypeSettlementTypeFK=null;

        
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Tax Authority Bank Account")]
        public int? TaxAuthorityBankAccountFK{get; set;}

        /// <summary>
        /// Gets the bank account of the tax authority.
        /// </summary>
        #if REPEAT // built in InvoiceSettlementVat.cs
        [InverseProperty("InvoiceSettlementVatTaxAuthorityBankAccountFKs")]
        [ForeignKey("TaxAuthorityBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountTaxAuthorityBankAccountFK{
            get{
            if (_CustomerBankAccountTaxAuthorityBankAccountFK == null && TaxAuthorityBankAccountFK == null) return null;
            return _CustomerBankAccountTaxAuthorityBankAccountFK??(_CustomerBankAccountTaxAuthorityBankAccountFK=DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.EntryID=" + TaxAuthorityBankAccountFK).Result.FirstOrDefault());
            }
        }
        #endif
        
        CustomerBankAccount _CustomerBankAccountTaxAuthorityBankAccountFK=null;

        
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Bank Payment")]
        public int? BankPaymentFK{get; set;}

         /// <summary>
         /// Bank Payment associated with the current invoice settlement VAT record.
         /// </summary>
        #if REPEAT // built in InvoiceSettlementVat.cs
        [InverseProperty("InvoiceSettlementVatBankPaymentFKs")]
        [ForeignKey("BankPaymentFK")]
        public virtual BankPayment BankPaymentBankPaymentFK{
            get{
            if (_BankPaymentBankPaymentFK == null && BankPaymentFK == null) return null;
            return _BankPaymentBankPaymentFK??(_BankPaymentBankPaymentFK=DTO.BankPayment("SELECT * FROM tbBankPayment WHERE tbBankPayment.EntryID=" + BankPaymentFK).Result.FirstOrDefault());
            }
        }
        #endif
        
        BankPayment _BankPaymentBankPaymentFK=null;

        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Bank Transfer Date")]
        public DateTime? BankTransferDate{get; set;}

        
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Bank Account")]
        public int? BankAccountFK{get; set;}

        /// <summary>
        /// Gets the bank account associated with the current invoice settlement VAT record.
        /// </summary>
        #if REPEAT // built in InvoiceSettlementVat.cs
        [InverseProperty("InvoiceSettlementVatBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK{
            get{
            if (_BankAccountBankAccountFK == null && BankAccountFK == null) return null;
            return _BankAccountBankAccountFK??(_BankAccountBankAccountFK=DTO.BankAccount("SELECT * FROM tbBankAccount WHERE tbBankAccount.EntryID=" + BankAccountFK).Result.FirstOrDefault());
            }
        }
        #endif
        
        BankAccount _BankAccountBankAccountFK=null;

        
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy{get; set;}

        /// <summary>
        /// Gets or sets the date and time when the invoice settlement VAT record was created.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Created On")]
        public DateTime? CreatedOn{get; set;}

        
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy{get; set;}

        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Updated On")]
        public DateTime? UpdatedOn{get; set;}

        
        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted{get; set;}

        
        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion{get; set;}

         // Gets or sets the system reference number for the invoice settlement VAT record.
        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef{get; set;}

        // Name of the stored procedure used by the query builders.
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        // Text for use inside a quoted SQL literal, with embedded quotes doubled.
        private static string SqlText(string value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return text == null ? text : text.Replace("'", "''");
        }

        /// <summary>
        /// Default query to get all InvoiceSettlementVat records
        /// </summary>
        public static string ALL(string search = "",  int  pageNo = 1, int pageSize = 25)
        {
            string s =
                $" EXEC {SysDataSP}  " +
                $" @Param1  = '{Utils.GetSessionValue(Sessions.UserEntryID)}' ," +
                $" @Param2  = '{Utils.GetSessionValue(Sessions.SessionID)}' ," +
                $" @Param3  = '{SqlText(search)}' ," +
                $" @Param4  = {pageNo.ToString(CultureInfo.InvariantCulture)}," +
                $" @Param5  = {pageSize.ToString(CultureInfo.InvariantCulture)}";
            return s;
        }


        /// <summary>
        /// Default query to get first InvoiceSettlementVat entry
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            string s =
                $" EXEC {SysDataSP}  " +
                $" @Param1  = '{Utils.GetSessionValue(Sessions.UserEntryID)}' ," +
                $" @Param2  = '{Utils.GetSessionValue(Sessions.SessionID)}' ," +
                $" @Param3  = '{SqlText(search)}', " +
                $" @Param4  = {id.ToString(CultureInfo.InvariantCulture)}";
            return s;
        }

        /// <summary>
        /// Default query to get last InvoiceSettlementVat entry
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            string s =
                $" EXEC {SysDataSP}  " +
                $" @Param1  = '{Utils.GetSessionValue(Sessions.UserEntryID)}' ," +
                $" @Param2  = '{Utils.GetSessionValue(Sessions.SessionID)}' ," +
                $" @Param3  = '{SqlText(search)}', " +
                $" @Param4  = {id.ToString(CultureInfo.InvariantCulture)}";
            return s;
        }

        /// <summary>
        /// Default query to get previous InvoiceSettlementVat entry
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            string s =
                $" EXEC {SysDataSP}  " +
                $" @Param1  = '{Utils.GetSessionValue(Sessions.UserEntryID)}' ," +
                $" @Param2  = '{Utils.GetSessionValue(Sessions.SessionID)}' ," +
                $" @Param3  = '{SqlText(search)}', " +
                $" @Param4  = {id.ToString(CultureInfo.InvariantCulture)}";
            return s;
        }

        /// <summary>
        /// Default query to get next InvoiceSettlementVat entry
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            string s =
                $" EXEC {SysDataSP}  " +
                $" @Param1  = '{Utils.GetSessionValue(Sessions.UserEntryID)}' ," +
                $" @Param2  = '{Utils.GetSessionValue(Sessions.SessionID)}' ," +
                $" @Param3  = '{SqlText(search)}', " +
                $" @Param4  = {id.ToString(CultureInfo.InvariantCulture)}";
            return s;
        }
    }
}
