/*
 * Represents one settlement row of the dbo.tbInvoiceSettlement table: a dated amount settled
 * against an invoice, with optional withholding, settlement type, customer and company bank
 * accounts and a bank payment. Data annotations drive validation and display formatting. Five
 * read-only navigation properties each load their related row on first read by passing a SELECT
 * with the matching foreign key to DTO, then cache the result in a private field. The static api
 * methods build command strings that start with the shared SysDataSP name and add the current user
 * and session from Utils session values. Each string then asks either for a page of rows or for a
 * single row next to a given id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceSettlement", Schema = "dbo")]
    public partial class InvoiceSettlement
    {
        /// <summary>
        /// These are caches for the navigation getters below. Each stays null until its getter runs
        /// a query that finds a row, so a row that is not found is queried again on every read.
        /// </summary>
        private Invoice _InvoiceInvoiceFK;
        private SettlementType _SettlementTypeSettlementTypeFK;
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        private BankPayment _BankPaymentBankPaymentFK;
        private BankAccount _BankAccountBankAccountFK;

        public InvoiceSettlement()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every api string. The private
        /// getter lets only this class read it, while any caller may replace the name that leads
        /// each command.
        /// </summary>
        public static string SysDataSP { private get; set; } = "InvoiceSettlement";

        /// <summary>
        /// The database assigns this identity key. The digits-only pattern checks its text form
        /// during validation.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Invoice")]
        [ForeignKey("InvoiceInvoiceFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InvoiceFK { get; set; }

        [Display(Name = "Date"), DataType(DataType.Date), Required, DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime Date { get; set; }

        [Required]
        [Display(Name = "Amount Settled"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal AmountSettled { get; set; }
        /// <summary>
        /// Nullable, so a settlement may leave it unset. Like AmountSettled it shows two decimals,
        /// so 1250.5 displays as 1250.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [Display(Name = "Wht Deducted")]
        public decimal? WhtDeducted { get; set; }
        [Display(Name = "Ref"), MaxLength(50), Required]
        public string Ref { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [Display(Name = "Balance Unsettled")]
        public decimal? BalanceUnsettled { get; set; }

        [Display(Name = "Settlement Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SettlementTypeFK { get; set; }

        [Display(Name = "Customer Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK { get; set; }

        [Display(Name = "Bank Payment")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankPaymentFK { get; set; }

        [Display(Name = "Bank Transfer Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BankTransferDate { get; set; }
        [Display(Name = "Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankAccountFK { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden field, so an edit form posts back the version value that was loaded
        /// with the row.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceSettlementInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                // InvoiceFK is not nullable, so unlike the other getters no HasValue check guards
                // this query. The id is appended as text to the SELECT, the Result of the DTO call
                // is read, and the first row or null is stored.
                return _InvoiceInvoiceFK == null ? _InvoiceInvoiceFK = DTO.Invoice("SELECT * FROM tbInvoice WHERE EntryID=" + InvoiceFK.ToString()).Result.FirstOrDefault() : _InvoiceInvoiceFK;
            }
        }
        [InverseProperty("InvoiceSettlementSettlementTypeFKs")]
        [ForeignKey("SettlementTypeFK")]
        public virtual SettlementType SettlementTypeSettlementTypeFK
        {
            get
            {
                // Returns null without querying while SettlementTypeFK has no value. Otherwise the
                // first tbSettlementType row with that EntryID is fetched once and kept in the
                // field.
                return _SettlementTypeSettlementTypeFK == null && SettlementTypeFK.HasValue ? _SettlementTypeSettlementTypeFK = DTO.SettlementType("SELECT * FROM tbSettlementType WHERE EntryID=" + SettlementTypeFK.ToString()).Result.FirstOrDefault() : _SettlementTypeSettlementTypeFK;
            }
        }
        [InverseProperty("InvoiceSettlementCustomerBankAccountFKs")]
        [ForeignKey("CustomerBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                // Same pattern as the settlement type getter: there is no query while
                // CustomerBankAccountFK is null, and a found row is cached so later reads skip the
                // database.
                return _CustomerBankAccountCustomerBankAccountFK == null && CustomerBankAccountFK.HasValue ? _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).Result.FirstOrDefault() : _CustomerBankAccountCustomerBankAccountFK;
            }
        }
        [InverseProperty("InvoiceSettlementBankPaymentFKs")]
        [ForeignKey("BankPaymentFK")]
        public virtual BankPayment BankPaymentBankPaymentFK
        {
            get
            {
                // Same pattern keyed on BankPaymentFK against tbBankPayment.
                return _BankPaymentBankPaymentFK == null && BankPaymentFK.HasValue ? _BankPaymentBankPaymentFK = DTO.BankPayment("SELECT * FROM tbBankPayment WHERE EntryID=" + BankPaymentFK.ToString()).Result.FirstOrDefault() : _BankPaymentBankPaymentFK;
            }
        }
        [InverseProperty("InvoiceSettlementBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                // Same pattern keyed on BankAccountFK against tbBankAccount.
                return _BankAccountBankAccountFK == null && BankAccountFK.HasValue ? _BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).Result.FirstOrDefault() : _BankAccountBankAccountFK;
            }
        }

        #region api
        /// <summary>
        /// Builds the paged list command. For page 2 and size 25 the string is SysDataSP, a space,
        /// the user id, a comma, the session id, ",ALL,", the valNull form of the search, then
        /// ",2,25". Invariant culture keeps the numbers free of locale separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP} " + Utils.GetSessionValue(Sessions.UserEntryID) + $"," + Utils.GetSessionValue(Sessions.SessionID) + $",ALL,{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Asks for one row (page 0, size 1) and appends "&amp;RowFirst=" and the id after a
        /// trailing comma, so id 42 ends the string with ",0,1,&amp;RowFirst=42". The three methods
        /// that follow differ only in that key name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP} " + Utils.GetSessionValue(Sessions.UserEntryID) + $"," + Utils.GetSessionValue(Sessions.SessionID) + $",ALL,{Utils.valNull(search)},0,1," + $"&RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP} " + Utils.GetSessionValue(Sessions.UserEntryID) + $"," + Utils.GetSessionValue(Sessions.SessionID) + $",ALL,{Utils.valNull(search)},0,1," + $"&RowLast={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP} " + Utils.GetSessionValue(Sessions.UserEntryID) + $"," + Utils.GetSessionValue(Sessions.SessionID) + $",ALL,{Utils.valNull(search)},0,1," + $"&RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP} " + Utils.GetSessionValue(Sessions.UserEntryID) + $"," + Utils.GetSessionValue(Sessions.SessionID) + $",ALL,{Utils.valNull(search)},0,1," + $"&RowNext={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
        /// <summary>
        /// Has no validation or display attributes. As a non-nullable decimal it reads 0 until set,
        /// while HeaderFK stays null.
        /// </summary>
        public decimal Discount { get; set; }
        public int? HeaderFK { get; set; }
    }
}
