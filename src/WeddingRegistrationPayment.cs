/*
 * Maps a payment made against a wedding registration fee onto its table, with validation and
 * display annotations for MVC forms. Three read-only navigation properties fetch the related fee,
 * bank account and paying customer through DTO queries on first access and keep the result in a
 * private field. Static helpers build stored-procedure call text without running it. That text
 * starts with the session user and session id and then adds paging values, a row id or search
 * text.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWeddingRegistrationPayment", Schema = "dbo")]
    public partial class WeddingRegistrationPayment
    { 
        /// <summary>
        /// The database assigns this identity key on insert, so a new payment keeps the int default
        /// of 0 until it is saved.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// This ForeignKey names the navigation property below, and that property's ForeignKey
        /// names this column, so both sides describe one relationship.
        /// </summary>
        [ForeignKey("WeddingRegistrationFeeWeddingRegistrationFeeFK")]
        [Display(Name = "Wedding Registration Fee")]
        [RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers" )]
        [Required]
        public int WeddingRegistrationFeeFK { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [Required]
        public decimal Amount { get; set; }

        [Display(Name = "Trans Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime TransDate { get; set; }

        [Display(Name = "Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate { get; set; }

        [Display(Name = "Bank Account")]
        [RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers" )]
        [Required]
        public int BankAccountFK { get; set; }

        /// <summary>
        /// PaidBy is optional. While it is null, CustomerPaidBy returns null without running a
        /// query.
        /// </summary>
        [Display(Name = "Paid By")]
        [RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers" )]
        public int? PaidBy { get; set; }

        /// <summary>
        /// PaymentRef must be present and at most 50 characters long. ReceiptRef has the same
        /// length limit but may be left empty.
        /// </summary>
        [Display(Name = "Payment Ref")]
        [MaxLength(50)]
        [Required]
        public string PaymentRef { get; set; }

        [Display(Name = "Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers" )]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers" )]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC editor templates write this value as a hidden field, so it is sent
        /// back with the posted form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [InverseProperty("WeddingRegistrationPaymentWeddingRegistrationFeeFKs")]
        [ForeignKey("WeddingRegistrationFeeFK")]
        public virtual WeddingRegistrationFee WeddingRegistrationFeeWeddingRegistrationFeeFK
        {
            // The first read runs the query synchronously through Result and caches the row. If no
            // row matches, FirstOrDefault gives null, nothing is cached and every later read
            // queries again. The cache does not follow WeddingRegistrationFeeFK, so set the key
            // before the first read; after that read, changing the key still returns the old fee.
            get { return _WeddingRegistrationFeeWeddingRegistrationFeeFK ?? (_WeddingRegistrationFeeWeddingRegistrationFeeFK = DTO.WeddingRegistrationFee("SELECT * FROM tbWeddingRegistrationFee WHERE EntryID=" + WeddingRegistrationFeeFK.ToString()).Result.FirstOrDefault()); }
        }
        WeddingRegistrationFee _WeddingRegistrationFeeWeddingRegistrationFeeFK;

        [InverseProperty("WeddingRegistrationPaymentBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            // Uses the same cache-on-first-read pattern, keyed on BankAccountFK. With the int
            // default of 0 the query looks for EntryID=0.
            get { return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).Result.FirstOrDefault()); }
        }
        BankAccount _BankAccountBankAccountFK;

        [InverseProperty("WeddingRegistrationPaymentPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy
        {
            // PaidBy is checked first, so a payment with no payer never queries and never fills
            // the cache. For PaidBy 7 the query text ends in EntryID=7.
            get { return PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy.ToString()).Result.FirstOrDefault()); }
        }
        Customer _CustomerPaidBy;


        /// <summary>
        /// Because this field is static, one assignment to SysDataSP changes the procedure for
        /// every later call in the process, not for one payment only.
        /// </summary>
        static string _SysDataSP = "[dbo].[sysData]";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string s = "EXEC " + SysDataSP + " @sysDataMode=1"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ",@search=" + Utils.valNull(search)
                       + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;

            return s;
        }
        /// <summary>
        /// Appends the row id after the search text. The id is formatted with the invariant
        /// culture, so a negative id keeps a plain minus sign.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            string s = "EXEC " + SysDataSP + " @sysDataMode=1"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ",@search=" + Utils.valNull(search)
                       + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;

            return s;
        }

        /// <summary>
        /// Takes the same inputs as RowFirst, the search text and the row id, after the session
        /// prefix.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            string s = "EXEC " + SysDataSP + " @sysDataMode=1"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ",@search=" + Utils.valNull(search)
                       + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;

            return s;
        }

        /// <summary>
        /// Adds the given id and search text to the session prefix. It returns the text for the
        /// caller to run.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            string s = "EXEC " + SysDataSP + " @sysDataMode=1"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ",@search=" + Utils.valNull(search)
                       + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;

            return s;
        }

        /// <summary>
        /// Builds the same parameter list as RowPrevious from the id and search text. The session
        /// values are read again on each call.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            string s = "EXEC " + SysDataSP + " @sysDataMode=1"
                       + ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                       + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                       + ",@search=" + Utils.valNull(search)
                       + ",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                       ;

            return s;
        }
    }
}
