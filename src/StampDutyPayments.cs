/*
 * Models one stamp duty payment row of dbo.tbStampDutyPayments and turns it into text in two ways.
 * The first is a chain of &Name=value pairs: ToStringUrlParameters builds them, ToString and
 * ToStringJson swap date placeholders for SQL keywords, and ToStringUrl strips the ampersands.
 * Parent rows load lazily through DTO queries and are cached per instance; with withParents set,
 * serialization nests a parent's own text in place of its key and runs those queries. The second
 * is a set of EXEC statements for the stored procedure named by the static SysDataSP. That name is
 * shared by every instance.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbStampDutyPayments", Schema = "dbo")]
    public partial class StampDutyPayments
    {
        #region Members

        #region Fields
        /// <summary>
        /// Each backing field is hidden from the debugger so only its public property shows while
        /// inspecting an instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _StampDutyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _ValueDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _BankAccountFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReceiptRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CurrencyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PaidBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PostingChartFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Static and settable through SysDataSP, so one assignment changes the procedure name for
        /// every statement the static builders below produce, process-wide.
        /// </summary>
        private static string _SysDataSP = "STAMPDUTYPAYMENTS_SYSDATA_SP";
        #endregion

        #region ModelName & TableName
        public string _ModelName => "StampDutyPayments";
        /// <summary>
        /// Matches the Table attribute on the class; keep the two equal if the table is renamed.
        /// </summary>
        public string _TableName => "tbStampDutyPayments";
        /// <summary>
        /// Selects exactly the eighteen backed columns, in field order. The auto-properties at the
        /// end of the class are not read by this statement.
        /// </summary>
        public string _SelectSQL => "SELECT EntryID, StampDutyFK, TransDate, ValueDate, BankAccountFK, Amount, PaymentRef, ReceiptRef, CurrencyFK, PaidBy, PostingChartFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [tbStampDutyPayments]";
        #endregion

        #region ToString
        /// <summary>
        /// Serializes without parents, then rewrites placeholders. A null CreatedOn first yields
        /// "&amp;CreatedOn='1753-01-01'", which becomes "&amp;CreatedOn=NULL". Any '2100-12-01'
        /// token becomes GetDate(), and the entity &amp;#39; is removed.
        /// </summary>
        public override string ToString() => this.ToStringUrlParameters().Replace(@"'1753-01-01'", "NULL").Replace(@"'2100-12-01'", "GetDate()").Replace("&#39;", "");

        /// <summary>
        /// Defaults to withParents true, so each non-empty key triggers its parent lookup and
        /// nested serialization. It also removes the "\/Date" and ")\/" fragments that wrap
        /// serialized dates.
        /// </summary>
        public string ToStringJson(bool withParents = true) => this.ToStringUrlParameters(withParents).Replace(@"'1753-01-01'", "NULL").Replace(@"'2100-12-01'", "GetDate()").Replace("\\/Date", "").Replace(")\\/", "").Replace("&#39;", "");

        /// <summary>
        /// Omission rules: EntryID and the int keys are skipped when below 1, and nullable keys are
        /// skipped when null. Null ValueDate prints "Null", empty references print "NA", null user
        /// ids print 0, and null dates print the '1753-01-01' placeholder. Dates and the amount use
        /// current-culture ToString, and values are appended unescaped. With withParents,
        /// "&amp;StampDutyFK=7" is replaced by "&amp;StampDuty=" followed by that parent's own
        /// parameter text.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "" 
            + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "")
            + (StampDutyFK < 1 ? "" : withParents ? "&StampDuty=" + StampDutyStampDutyFK.ToStringUrlParameters(withParents) + "" : "&StampDutyFK=" + StampDutyFK.ToString() + "")
            + "&TransDate=" + TransDate.ToString() + ""
            + (ValueDate == null ? "&ValueDate=Null" : "&ValueDate=" + ValueDate.ToString() + "")
            + (BankAccountFK < 1 ? "" : withParents ? "&BankAccount=" + BankAccountBankAccountFK.ToStringUrlParameters(withParents) + "" : "&BankAccountFK=" + BankAccountFK.ToString() + "")
            + "&Amount=" + Amount.ToString()
            + (String.IsNullOrEmpty(PaymentRef) ? "&PaymentRef=NA" : "&PaymentRef=" + PaymentRef + "")
            + (String.IsNullOrEmpty(ReceiptRef) ? "&ReceiptRef=NA" : "&ReceiptRef=" + ReceiptRef + "")
            + (CurrencyFK == null ? "" : withParents ? "&Currency=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "" : "&CurrencyFK=" + CurrencyFK.ToString() + "")
            + (PaidBy == null ? "" : withParents ? "&Customer=" + CustomerPaidBy.ToStringUrlParameters(withParents) + "" : "&PaidBy=" + PaidBy.ToString() + "")
            + (PostingChartFK == null ? "" : withParents ? "&PostingChart=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "" : "&PostingChartFK=" + PostingChartFK.ToString() + "")
            + (CreatedBy == null ? "&CreatedBy=0" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (CreatedOn == null ? "&CreatedOn='1753-01-01'" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (UpdatedBy == null ? "&UpdatedBy=0" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (UpdatedOn == null ? "&UpdatedOn='1753-01-01'" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            + (String.IsNullOrEmpty(SysRef) ? "&SysRef=''" : "&SysRef=" + SysRef + "")
            + ""
            ;

        /// <summary>
        /// Removing every &amp; runs the pairs together, e.g.
        /// "EntryID=5StampDutyFK=7TransDate=...".
        /// </summary>
        public string ToStringUrl() => this.ToStringUrlParameters().Replace("&", "");

        #region Navigation Properties


        /// <summary>
        /// Returns null without querying when StampDutyFK is below 1. Otherwise it runs the query
        /// once and keeps the first row. A null result is not cached, so a missing parent is
        /// queried again on every access. Changing StampDutyFK later still returns the cached
        /// parent.
        /// </summary>
        [InverseProperty("StampDutyPaymentsStampDutyFKs")]
        [ForeignKey("StampDutyFK")]
        public virtual StampDuty StampDutyStampDutyFK => StampDutyFK < 1 ? null : _StampDutyStampDutyFK ?? (_StampDutyStampDutyFK = DTO.StampDuty_X("SELECT * FROM tbStampDuty WHERE EntryID=" + StampDutyFK.ToString()).FirstOrDefault());
        /// <summary>
        /// Per-instance cache for the StampDuty parent; null means not loaded yet or not found.
        /// </summary>
        private StampDuty _StampDutyStampDutyFK = null;

        /// <summary>
        /// Same lazy pattern as the StampDuty parent, guarded by BankAccountFK below 1.
        /// </summary>
        [ForeignKey("BankAccountFK")]
        [InverseProperty("StampDutyPaymentsBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK => BankAccountFK < 1 ? null : _BankAccountBankAccountFK ?? (_BankAccountBankAccountFK = DTO.BankAccount_X("SELECT * FROM tbBankAccount WHERE EntryID=" + BankAccountFK.ToString()).FirstOrDefault());
        private BankAccount _BankAccountBankAccountFK = null;

        /// <summary>
        /// Guarded by null rather than below 1, so a CurrencyFK of 0 still issues a query for
        /// EntryID=0.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("StampDutyPaymentsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
        private Currency _CurrencyCurrencyFK = null;

        /// <summary>
        /// PaidBy is resolved against tbCustomer, and ToStringUrlParameters emits it under the key
        /// Customer.
        /// </summary>
        [InverseProperty("StampDutyPaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy => PaidBy == null ? null : _CustomerPaidBy ??(_CustomerPaidBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + PaidBy.ToString()).FirstOrDefault());
        private Customer _CustomerPaidBy = null;

        /// <summary>
        /// Same nullable guard as the currency lookup; the result is cached after the first
        /// non-null load.
        /// </summary>
        [InverseProperty("StampDutyPaymentsPostingChartFKs")]
        [ForeignKey("PostingChartFK")]
        public virtual PostingChart PostingChartPostingChartFK => PostingChartFK == null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault());
        private PostingChart _PostingChartPostingChartFK = null;

        #endregion Navigation Properties
        #endregion ToString

        #region Select and Row View
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Yields exactly the same text as RowFirst for the same arguments, so the procedure
        /// receives identical input for both.
        /// </summary>
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        /// <summary>
        /// A value below 1 means no bank account: serialization omits it and the navigation
        /// property returns null.
        /// </summary>
        public int BankAccountFK { get { return _BankAccountFK; } set { _BankAccountFK = value; } }
        public Nullable<Int32> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        /// <summary>
        /// Null serializes as the '1753-01-01' placeholder, which ToString and ToStringJson turn
        /// into NULL.
        /// </summary>
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public Nullable<Int32> CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters entirely.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public Nullable<Int32> PaidBy { get { return _PaidBy; } set { _PaidBy = value; } }
        public string PaymentRef { get { return _PaymentRef; } set { _PaymentRef = value; } }
        public Nullable<Int32> PostingChartFK { get { return _PostingChartFK; } set { _PostingChartFK = value; } }
        public string ReceiptRef { get { return _ReceiptRef; } set { _ReceiptRef = value; } }
        /// <summary>
        /// A value below 1 means no parent StampDuty row and stops the lazy lookup.
        /// </summary>
        public int StampDutyFK { get { return _StampDutyFK; } set { _StampDutyFK = value; } }
        /// <summary>
        /// Static accessor for the shared procedure name used by every statement builder.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always serialized, including when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public Nullable<Int32> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public Nullable<DateTime> ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }
        // Columns BusinessLogic.StaffLoanRequestProcessing-StampDutyPayments.cs reads on StampDutyPayments.
        public string AcknowledgedBy { get; set; }
        /// <summary>
        /// The auto-properties from here on are not selected by _SelectSQL and not included in any
        /// ToString output.
        /// </summary>
        public DateTime? AcknowledgedDate { get; set; }
        /// <summary>
        /// Held apart from Amount, which is the value serialized and selected.
        /// </summary>
        public decimal AmountPaid { get; set; }
        public DateTime? DateOfPayment { get; set; }
        public string Notes { get; set; }
        public string PaymentReference { get; set; }
        public string PreparedBy { get; set; }
        public DateTime? PreparedDate { get; set; }
        public DateTime? ReceiptDate { get; set; }
        public string Status { get; set; }
        public int? VehicleRegistrationDueFK { get; set; }
    }
}
