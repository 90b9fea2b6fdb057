/*
 * Holds one row of tbBilledPreviousYearsArrears: table columns in private backing fields, extra
 * result-set values in auto-properties, and parent rows loaded lazily through DTO queries keyed by
 * the foreign-key values. The same key fields drive both the parent loading and the serializers.
 * The serializers turn the row into key=value& text and, on request, nest each parent's own text.
 * Static builders return the text of stored-procedure calls for paging and row navigation,
 * carrying session values, and leave executing them to the caller.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbBilledPreviousYearsArrears", Schema = "dbo")]
    public partial class BilledPreviousYearsArrears
    {
        public BilledPreviousYearsArrears()
        {
        }


        // Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID; // EntryID
        /// <summary>
        /// Each backing field carries this attribute so debugger views show only the public
        /// properties, not every value twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerFK; // CustomerFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BillItemFK; // BillItemFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _pYear; // pYear
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _pMonth; // pMonth
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount; // Amount
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK; // CurrencyFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BilledPropertyFK; // BilledPropertyFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BilledMeterFK; // BilledMeterFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BilledVehicleFK; // BilledVehicleFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BilledCustomerFK; // BilledCustomerFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _WebGUID; // WebGUID
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IcePaymentFK; // IcePaymentFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy; // CreatedBy
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn; // CreatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy; // UpdatedBy
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn; // UpdatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted; // IsDeleted
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion; // SysRowVersion
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef; // SysRef
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillHeaderFK; // BillHeaderFK
        /// <summary>
        /// Caches for the parent rows, filled on the first read of the matching navigation
        /// property. Nothing resets them when a key changes, so a new key set after that read still
        /// returns the old parent object.
        /// </summary>
        private Customer _CustomerCustomerFK;
        private BillItem _BillItemBillItemFK;
        private Currency _CurrencyCurrencyFK;
        private BilledProperty _BilledPropertyBilledPropertyFK;
        private BilledMeter _BilledMeterBilledMeterFK;
        private BilledVehicle _BilledVehicleBilledVehicleFK;
        private BilledCustomer _BilledCustomerBilledCustomerFK;
        private IcePayment _IcePaymentIcePaymentFK;
        private BillHeader _BillHeaderBillHeaderFK;
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process. It
        /// starts as Cons.DBE, and the builders below put Cons.DBE in front of it again.
        /// </summary>
        private static string _SysDataSP = MyCode.Cons.DBE;

        public string _ModelName => "BilledPreviousYearsArrears";
        public string _TableName => "tbBilledPreviousYearsArrears";
        /// <summary>
        /// ISNULL(1, 0) always yields 1, so every row from this query carries an extra column _w
        /// equal to 1 after all table columns.
        /// </summary>
        public string _SelectSQL => "SELECT *, ISNULL(1, 0) _w FROM [tbBilledPreviousYearsArrears]";

        /// <summary>
        /// Removes every '&amp;' from the parent-free parameter string, leaving fields run
        /// together. Example: EntryID 5, CustomerFK 3, all else empty or zero gives
        /// "EntryID=5&amp;CustomerFK=3&amp;&amp;IsDeleted=False&amp;SysRowVersion=0&amp;&amp;",
        /// which becomes "EntryID=5CustomerFK=3IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                    .Replace("EntryID=null&", "")
                    .Replace("SysRowVersion=null&", "")
                    .Replace("&", "");
        }
        /// <summary>
        /// With withParents true, every set key is replaced by its parent's text in parentheses, so
        /// each non-empty key costs a database lookup unless already cached. The output keeps the
        /// key=value&amp; form, and the brace and bracket replacements only change values that
        /// contain ',}' or ',]'.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("EntryID=null&", "")
                    .Replace("SysRowVersion=null&", "")
                    .Replace(@",}", "}")
                    .Replace(@",]", "]")
                    .Replace(@",]", "]");
        }
        /// <summary>
        /// Skip rules: EntryID appears only when at least 1, int keys only when at least 1,
        /// nullable keys and dates only when not null, pYear and pMonth only when at least 1,
        /// Amount only when not zero (negatives are kept), and strings only when not empty.
        /// IsDeleted and SysRowVersion always appear, each preceded by an extra '&amp;'. With
        /// withParents, a key whose parent row is not found throws NullReferenceException on the
        /// nested call. Dates and Amount use the current culture. Auto-properties such as Balance
        /// never appear.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
                + (CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK=(" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ")&" : "CustomerFK=" + CustomerFK.ToString() + "&")
                + (BillItemFK < 1 ? "" : withParents ? "BillItemBillItemFK=(" + BillItemBillItemFK.ToStringUrlParameters(withParents) + ")&" : "BillItemFK=" + BillItemFK.ToString() + "&")
                + (pYear < 1 ? "" : "pYear=" + pYear.ToString() + "&")
                + (pMonth < 1 ? "" : "pMonth=" + pMonth.ToString() + "&")
                + (Amount == 0 ? "" : "Amount=" + Amount.ToString() + "&")
                + (CurrencyFK == null ? "" : withParents ? "CurrencyCurrencyFK=(" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ")&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
                + (BilledPropertyFK == null ? "" : withParents ? "BilledPropertyBilledPropertyFK=(" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + ")&" : "BilledPropertyFK=" + BilledPropertyFK.ToString() + "&")
                + (BilledMeterFK == null ? "" : withParents ? "BilledMeterBilledMeterFK=(" + BilledMeterBilledMeterFK.ToStringUrlParameters(withParents) + ")&" : "BilledMeterFK=" + BilledMeterFK.ToString() + "&")
                + (BilledVehicleFK == null ? "" : withParents ? "BilledVehicleBilledVehicleFK=(" + BilledVehicleBilledVehicleFK.ToStringUrlParameters(withParents) + ")&" : "BilledVehicleFK=" + BilledVehicleFK.ToString() + "&")
                + (BilledCustomerFK == null ? "" : withParents ? "BilledCustomerBilledCustomerFK=(" + BilledCustomerBilledCustomerFK.ToStringUrlParameters(withParents) + ")&" : "BilledCustomerFK=" + BilledCustomerFK.ToString() + "&")
                + (string.IsNullOrEmpty(WebGUID) ? "" : "WebGUID=" + WebGUID + "&")
                + (IcePaymentFK == null ? "" : withParents ? "IcePaymentIcePaymentFK=(" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + ")&" : "IcePaymentFK=" + IcePaymentFK.ToString() + "&")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted="+ IsDeleted.ToString()
                + "&SysRowVersion="+ SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + (BillHeaderFK == null ? "" : withParents ? "BillHeaderBillHeaderFK=(" + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + ")&" : "BillHeaderFK=" + BillHeaderFK.ToString() + "&")
                + "&"
            ;
        }
        /// <summary>
        /// Uses the parent-free form. The first Replace already removes every '&amp;', so the
        /// result is the fields joined with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                        .Replace("&", "")
                        .Replace("&", "")
                        .Replace("&", "")
            ;
        }

        /// <summary>
        /// CustomerFK below 1 means no parent, and null is returned without a query. Otherwise the
        /// first row of the lookup is cached. A missing row yields null, which is not cached, so
        /// each later read runs the query again.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("BilledPreviousYearsArrearsCustomerFKs")]
        public virtual Customer CustomerCustomerFK => CustomerFK < 1 ? null : (_CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK).FirstOrDefault()));

        /// <summary>
        /// Same pattern as the customer lookup, guarded by BillItemFK below 1.
        /// </summary>
        [InverseProperty("BilledPreviousYearsArrearsBillItemFKs")]
        [ForeignKey("BillItemFK")]
        public virtual BillItem BillItemBillItemFK => BillItemFK < 1 ? null : (_BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID=" + BillItemFK).FirstOrDefault()));

        /// <summary>
        /// The nullable keys from here down are checked only for null, so a key of 0 or a negative
        /// still runs a lookup. The int value is concatenated straight into the WHERE clause.
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("BilledPreviousYearsArrearsCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK).FirstOrDefault()));

        /// <summary>
        /// Lazy, cached lookup of the billed property. A missing row leaves the cache empty, so the
        /// next read queries again.
        /// </summary>
        [ForeignKey("BilledPropertyFK")]
        [InverseProperty("BilledPreviousYearsArrearsBilledPropertyFKs")]
        public virtual BilledProperty BilledPropertyBilledPropertyFK => BilledPropertyFK == null ? null : (_BilledPropertyBilledPropertyFK ?? (_BilledPropertyBilledPropertyFK = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE EntryID=" + BilledPropertyFK).FirstOrDefault()));

        /// <summary>
        /// Lazy, cached lookup of the billed meter, following the same null and caching rules as
        /// the other nullable keys.
        /// </summary>
        [InverseProperty("BilledPreviousYearsArrearsBilledMeterFKs")]
        [ForeignKey("BilledMeterFK")]
        public virtual BilledMeter BilledMeterBilledMeterFK => BilledMeterFK == null ? null : (_BilledMeterBilledMeterFK ?? (_BilledMeterBilledMeterFK = DTO.BilledMeter_X("SELECT * FROM tbBilledMeter WHERE EntryID=" + BilledMeterFK).FirstOrDefault()));

        /// <summary>
        /// Lazy, cached lookup of the billed vehicle. Changing BilledVehicleFK after the first read
        /// does not refresh the cached object.
        /// </summary>
        [ForeignKey("BilledVehicleFK")]
        [InverseProperty("BilledPreviousYearsArrearsBilledVehicleFKs")]
        public virtual BilledVehicle BilledVehicleBilledVehicleFK => BilledVehicleFK == null ? null : (_BilledVehicleBilledVehicleFK ?? (_BilledVehicleBilledVehicleFK = DTO.BilledVehicle_X("SELECT * FROM tbBilledVehicle WHERE EntryID=" + BilledVehicleFK).FirstOrDefault()));

        /// <summary>
        /// Lazy, cached lookup of the billed customer, separate from the CustomerFK parent above.
        /// </summary>
        [ForeignKey("BilledCustomerFK")]
        [InverseProperty("BilledPreviousYearsArrearsBilledCustomerFKs")]
        public virtual BilledCustomer BilledCustomerBilledCustomerFK => BilledCustomerFK == null ? null : (_BilledCustomerBilledCustomerFK ?? (_BilledCustomerBilledCustomerFK = DTO.BilledCustomer_X("SELECT * FROM tbBilledCustomer WHERE EntryID=" + BilledCustomerFK).FirstOrDefault()));

        /// <summary>
        /// Lazy, cached lookup of the IcePayment row. This is the only parent here reached through
        /// a payment key.
        /// </summary>
        [InverseProperty("BilledPreviousYearsArrearsIcePaymentFKs")]
        [ForeignKey("IcePaymentFK")]
        public virtual IcePayment IcePaymentIcePaymentFK => IcePaymentFK == null ? null : (_IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK).FirstOrDefault()));

        /// <summary>
        /// Lazy, cached lookup of the bill header. This key appears last in the serialized text.
        /// </summary>
        [InverseProperty("BilledPreviousYearsArrearsBillHeaderFKs")]
        [ForeignKey("BillHeaderFK")]
        public virtual BillHeader BillHeaderBillHeaderFK => BillHeaderFK == null ? null : (_BillHeaderBillHeaderFK ?? (_BillHeaderBillHeaderFK = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID=" + BillHeaderFK).FirstOrDefault()));

        /// <summary>
        /// The setter is public but the getter private, so outside code can redirect all later ALL
        /// and Row* calls yet cannot read the current value back.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; } // use this for different data sp

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return Cons.DBE + SysDataSP + ".[dbo].[spBilledPreviousYearsArrears_Bio_AllX] @nUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @nSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sSearch=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "") {
            return Cons.DBE + SysDataSP + ".[dbo].[spBilledPreviousYearsArrears_Bio_AllX] @nUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @nSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sSearch=" + MyCode.Utils.valNull(search) + ", @FirstRowAroundID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "") {
            return Cons.DBE + SysDataSP + ".[dbo].[spBilledPreviousYearsArrears_Bio_AllX] @nUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @nSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sSearch=" + MyCode.Utils.valNull(search) + ", @LastRowAroundID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "") {
            return Cons.DBE + SysDataSP + ".[dbo].[spBilledPreviousYearsArrears_Bio_AllX] @nUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @nSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sSearch=" + MyCode.Utils.valNull(search) + ", @PreviousRowAroundID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "") {
            return Cons.DBE + SysDataSP + ".[dbo].[spBilledPreviousYearsArrears_Bio_AllX] @nUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @nSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @sSearch=" + MyCode.Utils.valNull(search) + ", @NextRowAroundID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Auto-properties like this one have no backing field and are never read by the
        /// serializers, so they never reach the string forms.
        /// </summary>
        public decimal AccountID { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// The serializer drops this value only when it is exactly 0.
        /// </summary>
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public decimal? Balance { get; set; }
        /// <summary>
        /// Null skips both the key and the bill header lookup.
        /// </summary>
        public int? BillHeaderFK { get { return _BillHeaderFK; } set { _BillHeaderFK = value; } }
        public int BillItemFK { get { return _BillItemFK; } set { _BillItemFK = value; } }
        public int? BilledCustomerFK { get { return _BilledCustomerFK; } set { _BilledCustomerFK = value; } }
        public int? BilledMeterFK { get { return _BilledMeterFK; } set { _BilledMeterFK = value; } }
        public int? BilledPropertyFK { get { return _BilledPropertyFK; } set { _BilledPropertyFK = value; } }
        public int? BilledVehicleFK { get { return _BilledVehicleFK; } set { _BilledVehicleFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        /// <summary>
        /// Unlike the nullable keys, 0 here means no parent. The serializer and the lookup both
        /// test for values below 1.
        /// </summary>
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public string Email { get; set; }
        /// <summary>
        /// Values below 1 are left out of the serialized text, so a row that has not been stored
        /// yet shows no EntryID.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
        /// <summary>
        /// Always serialized, as True or False.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool? IsDraft { get; set; }
        public bool? IsSMS { get; set; }
        public decimal? Phone { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always serialized, even when 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string WebGUID { get { return _WebGUID; } set { _WebGUID = value; } }
        /// <summary>
        /// A byte, so 0 to 255. Only 0 is skipped when serializing.
        /// </summary>
        public byte pMonth { get { return _pMonth; } set { _pMonth = value; } }
        /// <summary>
        /// Values below 1 are skipped when serializing, so a 0 year does not appear in the text.
        /// </summary>
        public short pYear { get { return _pYear; } set { _pYear = value; } }
        /// <summary>
        /// Not a table column. The serializers never output it.
        /// </summary>
        public decimal? AmountInWords { get; set; }
        // Columns BusinessLogic.WsEcoGetBalance-BilledPreviousYearsArrears.cs reads on BilledPreviousYearsArrears.
        public string Authorized { get; set; }
        public string BilledList { get; set; }
        public string ContactPerson { get; set; }
        public string TotalLines { get; set; }
    }
}
