/*
 * Holds one row of tbStaffLoanRepmt and builds the strings used to show it and to fetch rows.
 * Scalar columns live in private fields behind nullable properties. Navigation properties fetch
 * the related row through DTO lookups keyed by those columns, then cache it. ToStringUrlParameters
 * builds a query-string snapshot; ToString, ToStringJson and ToStringUrl re-encode or strip it,
 * and it can nest each parent's own snapshot. Static methods return EXEC statements for the
 * procedure named in SysDataSP, each tagged with session values and a negative @EntryID code.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
    [Table("tbStaffLoanRepmt", Schema = "dbo")]
    public partial class StaffLoanRepmt
    {
        /// <summary>
        /// Several columns are stored as non-nullable fields even though their properties are
        /// nullable. An unset row therefore holds 0 or false, not null, and the code below tests
        /// these with "&lt; 1" rather than HasValue.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _staffLoanDetailFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _principalAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _interestAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _currencyFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _pYear;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _pMonth;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _postingChartPrincipalFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _postingChartInterestFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _payHistoryFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _payItemFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;

        /// <summary>
        /// These cache fields are filled on first read of the matching navigation property and are
        /// never cleared. After the first load, changing the key column does not refresh the cached
        /// parent.
        /// </summary>
        private StaffLoanDetail _staffLoanDetail;

        private Currency _currency;

        private PostingChart _postingChartPrincipal;

        private PostingChart _postingChartInterest;

        private PayHistory _payHistory;

        private PayItem _payItem;

        /// <summary>
        /// Static, so every instance and every static query method share one procedure name.
        /// </summary>
        private static string _sysDataSP = "[spTbStaffLoanRepmt]";

        /// <summary>
        /// The getter wraps the int field and so never returns null; an unset row reads as 0. The
        /// setter unwraps with value.Value, so assigning null throws InvalidOperationException.
        /// StaffLoanDetailFK, PrincipalAmount, pYear, pMonth, PayItemFK and SysRowVersion follow
        /// the same pattern.
        /// </summary>
        public int? EntryID
        {
            get
            {
                return new int?(this._entryID);
            }
            set
            {
                this._entryID = value.Value;
            }
        }

        public int? StaffLoanDetailFK
        {
            get
            {
                return new int?(this._staffLoanDetailFK);
            }
            set
            {
                this._staffLoanDetailFK = value.Value;
            }
        }

        public decimal? PrincipalAmount
        {
            get
            {
                return new decimal?(this._principalAmount);
            }
            set
            {
                this._principalAmount = value.Value;
            }
        }

        /// <summary>
        /// Unlike PrincipalAmount, this column keeps null as null, so the snapshot can tell a
        /// missing interest amount from zero.
        /// </summary>
        public decimal? InterestAmount
        {
            get
            {
                return this._interestAmount;
            }
            set
            {
                this._interestAmount = value;
            }
        }

        public int? CurrencyFK
        {
            get
            {
                return this._currencyFK;
            }
            set
            {
                this._currencyFK = value;
            }
        }

        /// <summary>
        /// The short field caps the year at 32767. ToStringUrlParameters treats any value below 1
        /// as empty.
        /// </summary>
        public short? pYear
        {
            get
            {
                return new short?(this._pYear);
            }
            set
            {
                this._pYear = value.Value;
            }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit. The snapshot writes 0 as an empty value.
        /// </summary>
        public byte? pMonth
        {
            get
            {
                return new byte?(this._pMonth);
            }
            set
            {
                this._pMonth = value.Value;
            }
        }

        public int? PostingChartPrincipalFK
        {
            get
            {
                return this._postingChartPrincipalFK;
            }
            set
            {
                this._postingChartPrincipalFK = value;
            }
        }

        public int? PostingChartInterestFK
        {
            get
            {
                return this._postingChartInterestFK;
            }
            set
            {
                this._postingChartInterestFK = value;
            }
        }

        public string Notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                this._notes = value;
            }
        }

        public int? PayHistoryFK
        {
            get
            {
                return this._payHistoryFK;
            }
            set
            {
                this._payHistoryFK = value;
            }
        }

        public int? PayItemFK
        {
            get
            {
                return new int?(this._payItemFK);
            }
            set
            {
                this._payItemFK = value.Value;
            }
        }

        public int? CreatedBy
        {
            get
            {
                return this._createdBy;
            }
            set
            {
                this._createdBy = value;
            }
        }

        public DateTime? CreatedOn
        {
            get
            {
                return this._createdOn;
            }
            set
            {
                this._createdOn = value;
            }
        }

        public int? UpdatedBy
        {
            get
            {
                return this._updatedBy;
            }
            set
            {
                this._updatedBy = value;
            }
        }

        public DateTime? UpdatedOn
        {
            get
            {
                return this._updatedOn;
            }
            set
            {
                this._updatedOn = value;
            }
        }

        /// <summary>
        /// A plain bool with no null state. The snapshot always writes it, as "True" or "False".
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return this._isDeleted;
            }
            set
            {
                this._isDeleted = value;
            }
        }

        public long? SysRowVersion
        {
            get
            {
                return new long?(this._sysRowVersion);
            }
            set
            {
                this._sysRowVersion = value.Value;
            }
        }

        public string SysRef
        {
            get
            {
                return this._sysRef;
            }
            set
            {
                this._sysRef = value;
            }
        }

        /// <summary>
        /// The guard is "(FK ?? 0) &gt;= 1" rather than HasValue because the backing field cannot
        /// be null. An unset key is 0, so the getter returns null without querying, where a
        /// HasValue test would look up EntryID 0. When the key is set, the first matching row from
        /// tbStaffLoanDetail is stored in _staffLoanDetail. Later reads return that cached object.
        /// </summary>
        [InverseProperty("StaffLoanRepmtStaffLoanDetailFKs")]
        [ForeignKey("StaffLoanDetailFK")]
        public virtual StaffLoanDetail StaffLoanDetailStaffLoanDetailFK
        {
            get
            {
                return (this.StaffLoanDetailFK ?? 0) >= 1 ? this._staffLoanDetail ?? (this._staffLoanDetail = DTO.StaffLoanDetail_X("SELECT * FROM tbStaffLoanDetail WHERE EntryID = " + this.StaffLoanDetailFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// The guard is HasValue because _currencyFK is truly nullable. A key of 0 therefore still
        /// runs the lookup. FirstOrDefault yields null when no row matches, and a null result is
        /// not cached, so the next read queries again.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("StaffLoanRepmtCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return this.CurrencyFK.HasValue ? this._currency ?? (this._currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// This uses the same HasValue guard as CurrencyCurrencyFK. It has its own cache field
        /// apart from PostingChartPostingChartInterestFK, so the two can hold different charts even
        /// though both read tbPostingChart.
        /// </summary>
        [ForeignKey("PostingChartPrincipalFK")]
        [InverseProperty("StaffLoanRepmtPostingChartPrincipalFKs")]
        public virtual PostingChart PostingChartPostingChartPrincipalFK
        {
            get
            {
                return this.PostingChartPrincipalFK.HasValue ? this._postingChartPrincipal ?? (this._postingChartPrincipal = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartPrincipalFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("PostingChartInterestFK")]
        [InverseProperty("StaffLoanRepmtPostingChartInterestFKs")]
        public virtual PostingChart PostingChartPostingChartInterestFK
        {
            get
            {
                return this.PostingChartInterestFK.HasValue ? this._postingChartInterest ?? (this._postingChartInterest = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartInterestFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [InverseProperty("StaffLoanRepmtPayHistoryFKs")]
        [ForeignKey("PayHistoryFK")]
        public virtual PayHistory PayHistoryPayHistoryFK
        {
            get
            {
                return this.PayHistoryFK.HasValue ? this._payHistory ?? (this._payHistory = DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE EntryID = " + this.PayHistoryFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// Like StaffLoanDetailStaffLoanDetailFK, this tests "&gt;= 1" because _payItemFK defaults
        /// to 0 rather than null.
        /// </summary>
        [InverseProperty("StaffLoanRepmtPayItemFKs")]
        [ForeignKey("PayItemFK")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                return (this.PayItemFK ?? 0) >= 1 ? this._payItem ?? (this._payItem = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + this.PayItemFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// Fixed descriptive strings for this model; _SelectSQL aliases the table as
        /// StaffLoanRepmt.
        /// </summary>
        public string _ModelName => "Staff Loan Repayment";

        public string _TableName => "tbStaffLoanRepmt";

        public string _SelectSQL => "SELECT StaffLoanRepmt.* FROM tbStaffLoanRepmt StaffLoanRepmt";

        /// <summary>
        /// This encodes "&amp;" and "=" and removes every "?". Example:
        /// "?EntryID=5&amp;Notes=&amp;" becomes "EntryID%3D5%26Notes%3D%26". A "?" inside Notes or
        /// SysRef is removed as well.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "%26").Replace("=", "%3D").Replace("?", "");
        }

        /// <summary>
        /// withParents defaults to true here, so parent snapshots are nested. Besides "&amp;" and
        /// "=", it encodes double quotes and the escaped slash "\/". It also collapses "%0D%0A" to
        /// "%0A". It keeps the leading "?", unlike ToString.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "%26").Replace("=", "%3D").Replace("\"", "%22").Replace("\\/", "%2F").Replace("%0D%0A", "%0A");
        }

        /// <summary>
        /// Each column is written in a fixed order as "Name=value&amp;". A null or below-1 value
        /// becomes "Name=&amp;", but a nullable key with no value is left out entirely. PayItemFK
        /// below 1 is also left out, not written empty. With withParents, a set key's value is
        /// replaced by the parent's own snapshot, built recursively through the navigation
        /// property, which may run a query. Example: EntryID 7 with CurrencyFK 2 gives
        /// "?EntryID=7&amp;...CurrencyFK=2&amp;" without parents, and
        /// "CurrencyFK=?EntryID=2&amp;...&amp;" with them. Notes and SysRef are inserted unencoded.
        /// The auto-properties at the end of the class are not included.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (this.EntryID < 1 ? "EntryID=&" : "EntryID=" + this.EntryID.ToString() + "&") + ((this.StaffLoanDetailFK ?? 0) >= 1 ? (!withParents ? "StaffLoanDetailFK=" + this.StaffLoanDetailFK.ToString() + "&" : "StaffLoanDetailFK=" + this.StaffLoanDetailStaffLoanDetailFK.ToStringUrlParameters(withParents) + "&") : "") + (!this.PrincipalAmount.HasValue ? "PrincipalAmount=&" : "PrincipalAmount=" + this.PrincipalAmount.ToString() + "&") + (!this.InterestAmount.HasValue ? "InterestAmount=&" : "InterestAmount=" + this.InterestAmount.ToString() + "&") + (this.CurrencyFK.HasValue ? (!withParents ? "CurrencyFK=" + this.CurrencyFK.ToString() + "&" : "CurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&") : "") + (this.pYear < 1 ? "pYear=&" : "pYear=" + this.pYear.ToString() + "&") + (this.pMonth < 1 ? "pMonth=&" : "pMonth=" + this.pMonth.ToString() + "&") + (this.PostingChartPrincipalFK.HasValue ? (!withParents ? "PostingChartPrincipalFK=" + this.PostingChartPrincipalFK.ToString() + "&" : "PostingChartPrincipalFK=" + this.PostingChartPostingChartPrincipalFK.ToStringUrlParameters(withParents) + "&") : "") + (this.PostingChartInterestFK.HasValue ? (!withParents ? "PostingChartInterestFK=" + this.PostingChartInterestFK.ToString() + "&" : "PostingChartInterestFK=" + this.PostingChartPostingChartInterestFK.ToStringUrlParameters(withParents) + "&") : "") + (string.IsNullOrEmpty(this.Notes) ? "Notes=&" : "Notes=" + this.Notes + "&") + (this.PayHistoryFK.HasValue ? (!withParents ? "PayHistoryFK=" + this.PayHistoryFK.ToString() + "&" : "PayHistoryFK=" + this.PayHistoryPayHistoryFK.ToStringUrlParameters(withParents) + "&") : "") + (this.PayItemFK < 1 ? "" : (!withParents ? "PayItemFK=" + this.PayItemFK.ToString() + "&" : "PayItemFK=" + this.PayItemPayItemFK.ToStringUrlParameters(withParents) + "&")) + (!this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (!this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + this.SysRef + "&") + "";
        }

        /// <summary>
        /// This removes "?" and "&amp;" but keeps "=", so fields run together. Example:
        /// "?EntryID=5&amp;Notes=&amp;" becomes "EntryID=5Notes=".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + StaffLoanRepmt.SysDataSP + " @EntryID=-1, @DukeUsername=\'" + Utils.GetSessionValue(Sessions.UserEntryID) + "\', @DukeSessionID=\'" + Utils.GetSessionValue(Sessions.SessionID) + "\', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + StaffLoanRepmt.SysDataSP + " @EntryID=-2, @DukeUsername=\'" + Utils.GetSessionValue(Sessions.UserEntryID) + "\', @DukeSessionID=\'" + Utils.GetSessionValue(Sessions.SessionID) + "\', @Search=" + Utils.valNull(search) + ", @FindID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + StaffLoanRepmt.SysDataSP + " @EntryID=-3, @DukeUsername=\'" + Utils.GetSessionValue(Sessions.UserEntryID) + "\', @DukeSessionID=\'" + Utils.GetSessionValue(Sessions.SessionID) + "\', @Search=" + Utils.valNull(search) + ", @FindID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + StaffLoanRepmt.SysDataSP + " @EntryID=-4, @DukeUsername=\'" + Utils.GetSessionValue(Sessions.UserEntryID) + "\', @DukeSessionID=\'" + Utils.GetSessionValue(Sessions.SessionID) + "\', @Search=" + Utils.valNull(search) + ", @FindID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + StaffLoanRepmt.SysDataSP + " @EntryID=-5, @DukeUsername=\'" + Utils.GetSessionValue(Sessions.UserEntryID) + "\', @DukeSessionID=\'" + Utils.GetSessionValue(Sessions.SessionID) + "\', @Search=" + Utils.valNull(search) + ", @FindID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        // Columns BusinessLogic.StaffAttendance-StaffLoanRepmt.cs reads on StaffLoanRepmt.
        public decimal Amount { get; set; }
        public string DocRef { get; set; }
        public string HistComment { get; set; }
        public string IsCurrent { get; set; }
        public string IsLoanAmount { get; set; }
        /// <summary>
        /// LocalAmount and LocalExchRate are declared as int? here, unlike the decimal amount
        /// columns above, so fractional values cannot be held in them.
        /// </summary>
        public int? LocalAmount { get; set; }
        public int? LocalExchRate { get; set; }
        public int? ManPowerTypeFK { get; set; }
        public int? PayPeriodFK { get; set; }
        public string PaymentRef { get; set; }
        public int? RepaymentPaymentDate { get; set; }
        public string RepmtRefRun { get; set; }
        public int? RepmtStatusFK { get; set; }
        /// <summary>
        /// The date-named properties here, like RepaymentPaymentDate, are int? rather than
        /// DateTime?, so callers must convert them themselves.
        /// </summary>
        public int? SalaryPaymentDate { get; set; }
        public int? TerminationDate { get; set; }
    }
}
