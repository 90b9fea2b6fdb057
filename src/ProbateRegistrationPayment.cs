/*
 * Maps one payment row of tbProbateRegistrationPayment, with validation and display attributes for
 * MVC forms, and fetches its parent fee, bank account and paying customer on demand. Each parent
 * getter runs a query through DTO on first read and caches the result in a private field. Static
 * builders return EXEC command text for the stored procedure named by SysDataSP: one for a paged
 * list and four that step from a given row. Callers execute that text elsewhere, so all five
 * builders follow any change to SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table(@"tbProbateRegistrationPayment", Schema= @"dbo")]
    public partial class ProbateRegistrationPayment
    {
        /// <summary>
        /// Caches for the three parent getters below. A field stays null when its query finds no
        /// row, so the next read queries again.
        /// </summary>
        private ProbateApplicationFee _ProbateApplicationFeeProbateApplicationFeeFK;
        private BankAccount _BankAccountBankAccountFK;
        private Customer _CustomerPaidBy;
        public ProbateRegistrationPayment()
        {
        }
        /// <summary>
        /// Identity key filled in by the database, so a new instance keeps 0 here until it is
        /// saved.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } // int, not null, PK
        /// <summary>
        /// The ForeignKey attribute names the navigation property, which in turn names this column,
        /// so the two stay paired.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Probate Application Fee")]
        [Required]
        [ForeignKey("ProbateApplicationFeeProbateApplicationFeeFK")]
        public int ProbateApplicationFeeFK { get; set; } // int, not null
        [Required]
        [DataType(DataType.Currency)]
        [Display(Name = @"Amount")]
        public decimal Amount { get; set; } // decimal(18,2), not null
        /// <summary>
        /// The display format shows a day, a three-letter month and a four-digit year, and also
        /// applies in edit mode, so the form field and its model binding must accept that text.
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = @"Trans Date")]
        public System.DateTime TransDate { get; set; } // date, not null
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = @"Value Date")]
        public System.DateTime? ValueDate { get; set; } // date, null
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Bank Account")]
        public int BankAccountFK { get; set; } // int, not null
        /// <summary>
        /// Nullable, so a payment can exist without a paying customer, and CustomerPaidBy then
        /// stays null without a query.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Paid By")]
        public int? PaidBy { get; set; } // int, null
        [Required]
        [MaxLength(50)]
        [Display(Name = @"Payment Ref")]
        public string PaymentRef { get; set; } // nvarchar(50), not null
        [MaxLength(50)]
        [Display(Name = @"Receipt Ref")]
        public string ReceiptRef { get; set; } // nvarchar(50), null
        [MaxLength(150)]
        [Display(Name = @"Notes")]
        public string Notes { get; set; } // nvarchar(150), null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Created By")]
        public int? CreatedBy { get; set; } // int, null
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = @"Created On")]
        public System.DateTime? CreatedOn { get; set; } // date, null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Updated By")]
        public int? UpdatedBy { get; set; } // int, null
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = @"Updated On")]
        public System.DateTime? UpdatedOn { get; set; } // date, null
        [Required]
        [Display(Name = @"Deleted?")]
        public bool IsDeleted { get; set; } // bit, not null
        /// <summary>
        /// Mapped to a rowversion column and kept in a hidden input, so the value goes out with a
        /// form and comes back on post.
        /// </summary>
        [Display(Name = @"Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } // rowversion, not null
        [MaxLength(150)]
        [Display(Name = @"Sys Ref")]
        public string SysRef { get; set; } // nvarchar(150), null
        
        /// <summary>
        /// Static, so one procedure name is shared by every instance and every request. The setter
        /// is public but the getter is private, so outside code can redirect the builders without
        /// reading the current name.
        /// </summary>
        private static string _SysDataSP = "p_tbProbateRegistrationPayment";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        // Foreign keys
        
        /// <summary>
        /// Parent ProbateApplicationFee pointed by [tbProbateRegistrationPayment].([ProbateApplicationFeeFK]) (ProbateApplicationFeeProbateApplicationFeeFK)
        /// </summary>
        [ForeignKey("ProbateApplicationFeeFK")]
        [InverseProperty("ProbateRegistrationPaymentProbateApplicationFeeFKs")]
        public virtual ProbateApplicationFee ProbateApplicationFeeProbateApplicationFeeFK { get { if (_ProbateApplicationFeeProbateApplicationFeeFK == null) { _ProbateApplicationFeeProbateApplicationFeeFK = DTO.ProbateApplicationFee($@"Select * from dbo.tbProbateApplicationFee (NOLOCK) where EntryID = {ProbateApplicationFeeFK.ToString()}").Result.FirstOrDefault(); } return _ProbateApplicationFeeProbateApplicationFeeFK; } }
        
        /// <summary>
        /// Parent BankAccount pointed by [tbProbateRegistrationPayment].([BankAccountFK]) (BankAccountBankAccountFK)
        /// </summary>
        [ForeignKey("BankAccountFK")]
        [InverseProperty("ProbateRegistrationPaymentBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK { get { if (_BankAccountBankAccountFK == null) { _BankAccountBankAccountFK = DTO.BankAccount($@"Select * from dbo.tbBankAccount (NOLOCK) where EntryID = {BankAccountFK.ToString()}").Result.FirstOrDefault(); } return _BankAccountBankAccountFK; } }
        
        /// <summary>
        /// Parent Customer pointed by [tbProbateRegistrationPayment].([PaidBy]) (CustomerPaidBy)
        /// </summary>
        [ForeignKey("PaidBy")]
        [InverseProperty("ProbateRegistrationPaymentPaidBys")]
        public virtual Customer CustomerPaidBy { get { if (_CustomerPaidBy == null && PaidBy != null) { _CustomerPaidBy = DTO.Customer($@"Select * from dbo.tbCustomer (NOLOCK) where EntryID = {PaidBy.ToString()}").Result.FirstOrDefault(); } return _CustomerPaidBy; } }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and session ids come from Utils.GetSessionValue with "1" as its second
            // argument, and the session id is passed through Utils.SingleQuotesExceptNull. Each
            // single quote in search is doubled before it goes into the command text. A null
            // search reaches valNull as null.
            return $@" EXEC {ProbateRegistrationPayment.SysDataSP} @FilterBy='ALL', @UserIDFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionIDFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search?.Replace("'", "''"))}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)} ";
        }
        public static string RowFirst(int id, string search = "")
        {
            // The invariant culture keeps the id as plain ASCII digits whatever the server culture
            // is.
            return $@" EXEC {ProbateRegistrationPayment.SysDataSP} @FilterBy='PAGEFIRST', @UserIDFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionIDFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search?.Replace("'", "''"))}, @RowID={id.ToString(CultureInfo.InvariantCulture)} ";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@" EXEC {ProbateRegistrationPayment.SysDataSP} @FilterBy='PAGELAST', @UserIDFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionIDFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search?.Replace("'", "''"))}, @RowID={id.ToString(CultureInfo.InvariantCulture)} ";
        }
        public static string RowPrevious(int id, string search = "")
        {
            // The id is the row the user is on now. Which row counts as previous is decided
            // entirely by the procedure's PAGEPREV branch.
            return $@" EXEC {ProbateRegistrationPayment.SysDataSP} @FilterBy='PAGEPREV', @UserIDFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionIDFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search?.Replace("'", "''"))}, @RowID={id.ToString(CultureInfo.InvariantCulture)} ";
        }
        public static string RowNext(int id, string search = "")
        {
            // This uses the same session and search handling as ALL, so a search string must match
            // the list's search for the step to follow the filtered list.
            return $@" EXEC {ProbateRegistrationPayment.SysDataSP} @FilterBy='PAGENEXT', @UserIDFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionIDFK={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}, @Search={Utils.valNull(search?.Replace("'", "''"))}, @RowID={id.ToString(CultureInfo.InvariantCulture)} ";
        }
    }
}
