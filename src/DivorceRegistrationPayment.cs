/*
 * Maps one payment row of tbDivorceRegistrationPayment with display and validation attributes, and
 * builds EXEC command strings for a stored procedure that lists and pages through such rows. Three
 * read-only navigation properties load the related fee, bank account and customer on first read by
 * passing a SELECT string to DTO and waiting on its Task, then keep the row for later reads. The
 * command builders are static and share one procedure name, so setting SysDataSP changes the text
 * every builder emits for all callers.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web.Mvc;



namespace ErpWeb.Services.Models {
    using Utils = ErpWeb.Services.MyCode.Utils;

    [Table(@"tbDivorceRegistrationPayment", Schema = @"dbo")]
    public class DivorceRegistrationPayment
    {
        public DivorceRegistrationPayment()
        {
        }

        /// <summary>
        /// The database assigns this value on insert; the pattern check runs on the posted text, so
        /// a value like -5 or 1.5 fails validation before binding.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        [System.ComponentModel.DataAnnotations.Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The attribute names the navigation property below, pairing this key with
        /// DivorceRegistrationFeeDivorceRegistrationFeeFK.
        /// </summary>
        [ForeignKey(@"DivorceRegistrationFeeDivorceRegistrationFeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Divorce Registration Fee")]
        [Required]
        public int DivorceRegistrationFeeFK { get; set;}

        [Required]
        [Display(Name="Amount")]
        [DataType(DataType.Currency)]
        public decimal Amount { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields show the same day, abbreviated month and
        /// four-digit year form as display views.
        /// </summary>
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name="Trans Date")]
        [Required]
        public System.DateTime TransDate { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name="Value Date")]
        public Nullable<System.DateTime> ValueDate { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Required]
        [Display(Name="Bank Account")]
        public int BankAccountFK { get; set;}

        [Display(Name="Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> PaidBy { get; set;}

        [MaxLength(50)]
        [Display(Name="Payment Ref")]
        [Required]
        public string PaymentRef { get; set; }

        [Display(Name="Receipt Ref")]
        [MaxLength(50)]
        public string ReceiptRef { get; set; }

        [MaxLength(150)]
        [Display(Name="Notes")]
        public string Notes { get; set; }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set;}

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set;}

        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field so the value posted back from an edit form matches the one
        /// that was loaded.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        private DivorceRegistrationFee fDivorceRegistrationFeeDivorceRegistrationFeeFK;
        [ForeignKey(@"DivorceRegistrationFeeFK")]
        [InverseProperty(@"DivorceRegistrationPaymentDivorceRegistrationFeeFKs")]
        public virtual DivorceRegistrationFee DivorceRegistrationFeeDivorceRegistrationFeeFK {
            get {
                // The fetched row is stored only when DTO returns one; a missing row yields null
                // and the query runs again on the next read. Result blocks until the Task
                // completes.
                return this.fDivorceRegistrationFeeDivorceRegistrationFeeFK ?? (this.fDivorceRegistrationFeeDivorceRegistrationFeeFK = DTO.DivorceRegistrationFee($"SELECT * FROM tbDivorceRegistrationFee WHERE EntryID = {this.DivorceRegistrationFeeFK.ToString()}").Result.FirstOrDefault());
            }
        }
        
        private BankAccount fBankAccountBankAccountFK;
        [ForeignKey(@"BankAccountFK")]
        [InverseProperty(@"DivorceRegistrationPaymentBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK {
            get {
                // Same lazy pattern as the fee: the key is formatted into the WHERE clause and the
                // first row returned is kept.
                return this.fBankAccountBankAccountFK ?? (this.fBankAccountBankAccountFK = DTO.BankAccount($"SELECT * FROM tbBankAccount WHERE EntryID = {this.BankAccountFK.ToString()}").Result.FirstOrDefault());
            }
        }
        
        private Customer fCustomerPaidBy;
        [ForeignKey(@"PaidBy")]
        [InverseProperty(@"DivorceRegistrationPaymentPaidBys")]
        public virtual Customer CustomerPaidBy {
            get {
                // With PaidBy null this returns null without querying; otherwise a found customer
                // is cached like the other navigations.
                return this.fCustomerPaidBy ?? (this.PaidBy == null ? null : (this.fCustomerPaidBy = DTO.Customer($"SELECT * FROM tbCustomer WHERE EntryID = {this.PaidBy.ToString()}").Result.FirstOrDefault()));
            }
        }

        private static string sysDataSP = "sp_SysData_DivorceRegistrationPayment";
        /// <summary>
        /// The getter is private, so outside code can change the procedure name but can only see it
        /// through the command text produced here.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        private static string SqlText(object value)
        {
            // Doubles single quotes so text stays inside one quoted SQL literal; for example
            // O'Brien becomes O''Brien. A null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments go in a fixed order: mode, user id, session id, search, then page number
            // and page size. For example ALL("O'Brien", 2) gives EXEC
            // sp_SysData_DivorceRegistrationPayment 'ALL', '<user>', '<session>', 'O''Brien', 2,
            // 25. Session values are placed inside quotes as returned.
            return $"EXEC {SysDataSP} 'ALL', '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', '{SqlText(search)}', {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            // Navigation builders share ALL's argument order but pass the current id in place of
            // paging values; only the mode word differs between them.
            return $"EXEC {SysDataSP} 'First', '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', '{SqlText(search)}', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'Last', '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', '{SqlText(search)}', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'Previous', '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', '{SqlText(search)}', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} 'Next', '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', '{SqlText(search)}', {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Unlike the members above, these carry no display names or length limits, so
        /// ReceiptNumber accepts text of any length.
        /// </summary>
        public int CustomerFK { get; set; }
        public int? CustomerMeasurementFK { get; set; }
        public bool IsPaid { get; set; }
        public string ReceiptNumber { get; set; }
        public string _TableName { get; set; }
    }
}
