/*
 * Represents one payment row of the dbo.tbBirthRegistrationPayment table, recorded against a birth
 * registration fee and a bank account and optionally tied to a paying customer. Attributes on each
 * property drive the database mapping, MVC validation and how the value is displayed. Three
 * navigation properties load their related fee, bank account and customer rows on first access
 * through DTO and then cache them. Static methods build EXEC strings for the stored procedure
 * named by SysDataSP. Each string passes the session user and session ID, a quoted search string,
 * and either paging values or a first, last, previous or next flag relative to an entry ID.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBirthRegistrationPayment", Schema = "dbo")]
    public class BirthRegistrationPayment
    {
        #region _Fields
		/// <summary>
		/// DebuggerBrowsable Never hides each backing field in the debugger, so only the matching
		/// public property is shown.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _BirthRegistrationFeeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal _Amount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime _TransDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _ValueDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _BankAccountFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _PaidBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _PaymentRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ReceiptRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _SysRef;
		#endregion
		#region _LazyLoading
		/// <summary>
		/// These are caches for the lazy navigation properties. Null means nothing is loaded yet,
		/// and it also covers a lookup that found no row, so that lookup runs again on the next
		/// access.
		/// </summary>
		BirthRegistrationFee _BirthRegistrationFeeBirthRegistrationFeeFK;
		BankAccount _BankAccountBankAccountFK;
		Customer _CustomerPaidBy;
		#endregion
		/// <summary>
		/// The getter is private and the setter public, so outside code can point every EXEC string
		/// at another procedure but only this class reads the name. Being static, a change affects
		/// every caller.
		/// </summary>
		public static string SysDataSP { private get; set; } = "usp_tbBirthRegistrationPayment_Data";
		#region _Properties
        /// <summary>
        /// Identity key generated by the database. The digits-only pattern rejects signs and
        /// separators in posted form values.
        /// </summary>
        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get { return this._EntryID; } set { this._EntryID = value; } }
        /// <summary>
        /// The ForeignKey attribute links this column to the
        /// BirthRegistrationFeeBirthRegistrationFeeFK navigation property below.
        /// </summary>
        [ForeignKey("BirthRegistrationFeeBirthRegistrationFeeFK")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Birth Registration Fee")]
		public int BirthRegistrationFeeFK { get { return this._BirthRegistrationFeeFK; } set { this._BirthRegistrationFeeFK = value; } }
        [DataType(DataType.Currency)]
		[Required]
		[Display(Name = "Amount")]
		public decimal Amount { get { return this._Amount; } set { this._Amount = value; } }
        /// <summary>
        /// The dd-MMM-yyyy format is also applied in edit mode, so editors show the same
        /// day-month-year text that is displayed.
        /// </summary>
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[Display(Name = "Trans Date")]
		public DateTime TransDate { get { return this._TransDate; } set { this._TransDate = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Value Date")]
		public DateTime? ValueDate { get { return this._ValueDate; } set { this._ValueDate = value; } }
        [Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Bank Account")]
		public int BankAccountFK { get { return this._BankAccountFK; } set { this._BankAccountFK = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Paid By")]
		public int? PaidBy { get { return this._PaidBy; } set { this._PaidBy = value; } }
        /// <summary>
        /// Required and limited to 50 characters. ReceiptRef has the same length limit but may be
        /// left empty.
        /// </summary>
        [Required]
		[MaxLength(50)]
		[Display(Name = "Payment Ref")]
		public string PaymentRef { get { return this._PaymentRef; } set { this._PaymentRef = value; } }
        [MaxLength(50)]
		[Display(Name = "Receipt Ref")]
		public string ReceiptRef { get { return this._ReceiptRef; } set { this._ReceiptRef = value; } }
        [MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes { get { return this._Notes; } set { this._Notes = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get { return this._CreatedBy; } set { this._CreatedBy = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get { return this._CreatedOn; } set { this._CreatedOn = value; } }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get { return this._UpdatedBy; } set { this._UpdatedBy = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get { return this._UpdatedOn; } set { this._UpdatedOn = value; } }
        /// <summary>
        /// The property is a non-nullable bool, so Required always passes and the value defaults to
        /// false when it is not posted.
        /// </summary>
        [Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get { return this._IsDeleted; } set { this._IsDeleted = value; } }
        /// <summary>
        /// HiddenInput renders this value as a hidden form field so it round-trips through edit
        /// forms unchanged.
        /// </summary>
        [HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get { return this._SysRowVersion; } set { this._SysRowVersion = value; } }
        [MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get { return this._SysRef; } set { this._SysRef = value; } }

		
		#endregion
		#region _LazyLoadingProperties

		/// <summary>
		/// On first access the getter appends the key to a SELECT and blocks on the task with
		/// .Result. It caches the first row, or null if none is found. With the default key 0, the
		/// query looks for EntryID=0.
		/// </summary>
		[InverseProperty("BirthRegistrationPaymentBirthRegistrationFeeFKs"), ForeignKey("BirthRegistrationFeeFK")]
		public virtual BirthRegistrationFee BirthRegistrationFeeBirthRegistrationFeeFK { get { return _BirthRegistrationFeeBirthRegistrationFeeFK ?? (_BirthRegistrationFeeBirthRegistrationFeeFK = DTO.BirthRegistrationFee("SELECT * FROM tbBirthRegistrationFee WHERE EntryID=" + this.BirthRegistrationFeeFK).Result.FirstOrDefault()); } }
		/// <summary>
		/// Follows the same load-and-cache pattern as the fee navigation above, keyed by
		/// BankAccountFK.
		/// </summary>
		[InverseProperty("BirthRegistrationPaymentBankAccountFKs"), ForeignKey("BankAccountFK")]
		public virtual BankAccount BankAccountBankAccountFK { get { return _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + this.BankAccountFK).Result.FirstOrDefault()); } }
		/// <summary>
		/// A null PaidBy returns null without querying or touching the cache. Otherwise the
		/// customer is loaded once and kept.
		/// </summary>
		[InverseProperty("BirthRegistrationPaymentPaidBys"), ForeignKey("PaidBy")]
		public virtual Customer CustomerPaidBy { get { return this.PaidBy == null ? null : _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + this.PaidBy).Result.FirstOrDefault()); } }

		
		#endregion

        #region _Methods
        private static string SqlText(object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return text == null ? string.Empty : text.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Param='" + SqlText(search) + "', @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Param='" + SqlText(search) + "', @First=1,@DtlEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Param='" + SqlText(search) + "', @Last=1,@DtlEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Param='" + SqlText(search) + "', @DtlEntryID=" + id.ToString(CultureInfo.InvariantCulture) + ", @Previous=1";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Param='" + SqlText(search) + "', @DtlEntryID=" + id.ToString(CultureInfo.InvariantCulture) + ", @Next=1";
        }
        #endregion
        /// <summary>
        /// These auto-properties have no backing fields and no mapping or validation attributes,
        /// unlike the properties above.
        /// </summary>
        public int CustomerFK { get; set; }
        public int? CustomerMeasurementFK { get; set; }
        public bool IsPaid { get; set; }
        public string ReceiptNumber { get; set; }
        /// <summary>
        /// Plain settable string. This class never reads or sets it.
        /// </summary>
        public string _TableName { get; set; }
    }
}
