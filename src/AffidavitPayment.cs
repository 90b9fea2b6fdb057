/*
 * Maps a payment made against an affidavit to the dbo.tbAffidavitPayment table and validates form
 * input through data annotations. The related affidavit, bank account and paying customer are
 * loaded on first access by running a SELECT through DTO and blocking on its result; each is then
 * cached in a private field. Static methods build EXEC command text for one shared stored
 * procedure, prefixed with the current session's user and session values, to fetch a page of rows
 * or a single neighbouring row. They run nothing themselves.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Web.Mvc;



#pragma warning disable CS1591
namespace ErpWeb.Services.Models
{
    [Table("tbAffidavitPayment", Schema = "dbo")]
    public class AffidavitPayment
    {
        private static string _SysDataSP = "dbo.MapAffidavitPayment_Map";

        /// <summary>
        /// Hidden strings of the program: the update and delete targets CRUD.AffidavitPayment.cs takes by coded name
        /// (AffidavitPayment.SP._update). Declared only so that their callers compile: each throws when read.
        /// </summary>
        public static class SP
        {
            public static string @_update { get { throw global::A.OTWB.Hidden(); } }
            public static string @_delete { get { throw global::A.OTWB.Hidden(); } }
        }
        /// <summary>
        /// Both the field and this property are static, so the procedure name is shared by every
        /// caller in the process. Setting it changes the command built by ALL and by all four Row
        /// methods at once.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// Identity column: the database assigns this value when the row is inserted.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// This ForeignKey names the navigation property AffidavitAffidavitFK, whose own ForeignKey
        /// names this column back, pairing the two for the mapping.
        /// </summary>
        [ForeignKey("AffidavitAffidavitFK")]
        [Display(Name = "Affidavit")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AffidavitFK { get; set; }

        [Required]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal Amount { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Trans Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime TransDate { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Value Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate { get; set; }

        [Required]
        [Display(Name = "Bank Account")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankAccountFK { get; set; }

        [Display(Name = "Paid By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaidBy { get; set; }

        [MaxLength(50)]
        [Required]
        [Display(Name = "Payment Ref")]
        public string PaymentRef { get; set; }

        [MaxLength(50)]
        [Display(Name = "Receipt Ref")]
        public string ReceiptRef { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this value as a hidden form field, so the value read with the row
        /// comes back with the posted form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Cache behind AffidavitAffidavitFK. The getter queries only while this field is null, so
        /// a key with no matching row, where FirstOrDefault gives null, repeats the query on every
        /// access. Once the field is filled, later changes to AffidavitFK do not reload it.
        /// </summary>
        private Affidavit _AffidavitAffidavitFK;
        [InverseProperty("AffidavitPaymentAffidavitFKs")]
        [ForeignKey("AffidavitFK")]
        public virtual Affidavit AffidavitAffidavitFK { get => _AffidavitAffidavitFK ?? (_AffidavitAffidavitFK = DTO.Affidavit($"SELECT * FROM tbAffidavit WHERE EntryID = {AffidavitFK.ToString()}").Result.FirstOrDefault()); }
        /// <summary>
        /// Uses the same lazy pattern as the affidavit. .Result blocks the calling thread until the
        /// DTO query finishes, and the key is written straight into the SQL text; for example,
        /// BankAccountFK 7 gives WHERE EntryID = 7.
        /// </summary>
        private BankAccount _BankAccountBankAccountFK;
        [InverseProperty("AffidavitPaymentBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK { get => _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount($"SELECT * FROM tbBankAccount WHERE EntryID = {BankAccountFK.ToString()}").Result.FirstOrDefault()); }
        /// <summary>
        /// Unlike the two required keys, PaidBy may be null. In that case the getter returns null
        /// without querying; otherwise PaidBy.ToString() yields only the digits of the value.
        /// </summary>
        private Customer _CustomerPaidBy;
        [InverseProperty("AffidavitPaymentPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy { get => PaidBy == null ? null : (_CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer($"SELECT * FROM tbCustomer WHERE EntryID = {PaidBy.ToString()}").Result.FirstOrDefault())); }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, {Utils.valNull(search)}, @SelectOption = {pageNo.ToString(CultureInfo.InvariantCulture)}, @ResultOption =  {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, @SelectOption = @RowFirst, EntryID = {id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, @SelectOption = @RowLast, EntryID = {id.ToString(CultureInfo.InvariantCulture)}";

        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, @SelectOption = @RowPrevious, EntryID = {id.ToString(CultureInfo.InvariantCulture)}";

        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, @SelectOption = @RowNext, EntryID = {id.ToString(CultureInfo.InvariantCulture)}";

        }
        /// <summary>
        /// These properties carry no table, key or validation attributes, unlike the columns above,
        /// and take no part in the lazy loads or the command builders.
        /// </summary>
        public decimal AmountPaid { get; set; }
        public string ApplicantName { get; set; }
        public string ApplicantNameTitle { get; set; }
        public string ApplicantPostalAddress { get; set; }
        public string ApplicantResidentialAddress { get; set; }
        public int CustomerFK { get; set; }
        public DateTime? DateOfPayment { get; set; }
        public string EmailAddress { get; set; }
        public string MobileNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string TelephoneNumber { get; set; }
        public decimal? TotalRows { get; set; }
        public string _TableName { get; set; }
        public string Service { get; set; }
    }
}
