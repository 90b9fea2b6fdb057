/*
 * Maps one row of tbExpectedDeposit to an object and turns it into several text forms. Plain
 * properties over private backing fields hold the columns. Seven read-only navigation properties
 * load their parent rows on first read through DTO query helpers and keep each result in a cache
 * field. ToStringUrlParameters builds one marked-up string, which ToString, ToStringJson and
 * ToStringUrl each rewrite by string replacement; when parents are requested, it nests each
 * parent's own string, and that triggers those loads. Static methods build EXEC command text for
 * the stored procedure named in the shared SysDataSP setting, using user and session values read
 * through Utils.GetSessionValue.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbExpectedDeposit", Schema = "dbo")]
    public partial class ExpectedDeposit
    {
        #region Virtual Properties

        /// <summary>
        /// Loads the debit account on first read by passing a SELECT on DebitBankAccountFK to
        /// DTO.CustomerBankAccount_X and keeping the first row in
        /// _CustomerBankAccountDebitBankAccountFK. A key below 1 counts as unset and yields null
        /// without a query. When no row comes back, null is stored, so the ?? runs the query again
        /// on every later read. Setting DebitBankAccountFK does not clear the cache, so after a
        /// change the previously loaded account is still returned.
        /// </summary>
        [ForeignKey("DebitBankAccountFK")]
        [InverseProperty("ExpectedDepositDebitBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDebitBankAccountFK { get { return (DebitBankAccountFK >= 1 ? (_CustomerBankAccountDebitBankAccountFK ?? (_CustomerBankAccountDebitBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + DebitBankAccountFK.ToString()).FirstOrDefault())) : null); } }

        /// <summary>
        /// Works like the debit getter, keyed by CreditBankAccountFK and cached in its own field:
        /// CreditBankAccountFK = 7 queries EntryID = 7 once and reuses the row, while 0 returns
        /// null without a query.
        /// </summary>
        [ForeignKey("CreditBankAccountFK")]
        [InverseProperty("ExpectedDepositCreditBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCreditBankAccountFK { get { return (CreditBankAccountFK >= 1 ? (_CustomerBankAccountCreditBankAccountFK ?? (_CustomerBankAccountCreditBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CreditBankAccountFK.ToString()).FirstOrDefault())) : null); } }

        /// <summary>
        /// The key is nullable, so only null skips the query; unlike the two account getters, a
        /// value of 0 or below is still looked up.
        /// </summary>
        [ForeignKey("IceCheckFK")]
        [InverseProperty("ExpectedDepositIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK { get { return (IceCheckFK != null ? (_IceCheckIceCheckFK ?? (_IceCheckIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + IceCheckFK.ToString()).FirstOrDefault())) : null); } }

        /// <summary>
        /// Same lazy, cached lookup against tbObjects, skipped only when ObjectsFK is null.
        /// </summary>
        [ForeignKey("ObjectsFK")]
        [InverseProperty("ExpectedDepositObjectsFKs")]
        public virtual Objects ObjectsObjectsFK { get { return (ObjectsFK != null ? (_ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + ObjectsFK.ToString()).FirstOrDefault())) : null); } }

        /// <summary>
        /// Same pattern for the bill item; a missing row leaves the cache null and the query
        /// repeats on the next read.
        /// </summary>
        [ForeignKey("BillItemFK")]
        [InverseProperty("ExpectedDepositBillItemFKs")]
        public virtual BillItem BillItemBillItemFK { get { return (BillItemFK != null ? (_BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + BillItemFK.ToString()).FirstOrDefault())) : null); } }

        /// <summary>
        /// Same pattern for the billing service, cached in _BillingServiceBillingServiceFK.
        /// </summary>
        [ForeignKey("BillingServiceFK")]
        [InverseProperty("ExpectedDepositBillingServiceFKs")]
        public virtual BillingService BillingServiceBillingServiceFK { get { return (BillingServiceFK != null ? (_BillingServiceBillingServiceFK ?? (_BillingServiceBillingServiceFK = DTO.BillingService_X("SELECT * FROM tbBillingService WHERE EntryID = " + BillingServiceFK.ToString()).FirstOrDefault())) : null); } }

        /// <summary>
        /// Same pattern for the NQR request row, cached in _WsNqrRequestWsNqrRequestFK.
        /// </summary>
        [ForeignKey("WsNqrRequestFK")]
        [InverseProperty("ExpectedDepositWsNqrRequestFKs")]
        public virtual WsNqrRequest WsNqrRequestWsNqrRequestFK { get { return (WsNqrRequestFK != null ? (_WsNqrRequestWsNqrRequestFK ?? (_WsNqrRequestWsNqrRequestFK = DTO.WsNqrRequest_X("SELECT * FROM tbWsNqrRequest WHERE EntryID = " + WsNqrRequestFK.ToString()).FirstOrDefault())) : null); } }

        #endregion

        #region General Properties

        public string _ModelName { get { return "ExpectedDeposit"; } }
        public string _TableName { get { return "tbExpectedDeposit"; } }
        /// <summary>
        /// Lists every column explicitly, including InvoiceFK, which has no navigation property in
        /// this class and is written only as a plain number by the serializer.
        /// </summary>
        public string _SelectSQL { get { return "SELECT  EntryID,DebitBankAccountFK,CreditBankAccountFK,ExpectedAmount,ExpectedDate,UniqueDepositReference,ActualAmount,ActualDate,CustomerNarration,BankUniqueReference,BankNarration,Notes,IceCheckFK,BillRef,ObjectsFK,Eid,ValueDate,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,BillItemFK,CustomerData,BillingServiceFK,ipAddress,InvoiceFK,ClientName,WsNqrRequestFK FROM tbExpectedDeposit"; } }

        /// <summary>
        /// Uses the flat form without parents, so no lookups run.
        /// </summary>
        public override string ToString()
        {
            // Example: with EntryID 5, DebitBankAccountFK 3 and the other optional fields unset,
            // the result begins "iD=ID=5 debitBankAccountFK%3d3 expectedDate%3d…" and ends with
            // "ERPENDFIELD". Only the leading "iD%3d" is decoded here; every other "%3d" stays as
            // it is.
            return this.ToStringUrlParameters(false).Replace("iD%3d", "iD=").Replace("%26", "&").Replace("&nbsp;", "");
        }

        /// <summary>
        /// By default withParents is true, so each set parent key is replaced by that parent's
        /// nested string. ERPENDFIELD markers stay in the output. The leading "iD%3d" becomes "iD="
        /// before the %3d-to-colon step, so that prefix keeps its equals sign.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The order of replacements matters. "%26" becomes "&" first, so that "&" can then
            // become ","; "&quot;" is replaced only after that, by which point its "&" is already
            // a comma, so that step does not match the text this method produces.
            return this.ToStringUrlParameters(withParents).Replace("iD%3d", "iD=").Replace("%26", "&").Replace("&", ",").Replace("&quot;", "\"").Replace("%3d", ":");
        }

        /// <summary>
        /// Builds the shared intermediate string. "%3d" stands between a name and its value,
        /// "&amp;nbsp;" follows each scalar value, "%26" follows each nested parent string, and
        /// "ERPENDFIELD" closes the record, so nested records carry their own end marker. With
        /// withParents true, every set key reads its navigation property, which may query the
        /// database. If that getter returns null because no row matched, the nested call throws.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Optional fields are left out when null, empty, zero or, for the two account keys,
            // below 1. ExpectedDate, ValueDate, IsDeleted and SysRowVersion are always written, so
            // even a default instance produces a non-empty string. Values go through ToString()
            // with the current culture, so dates and decimals follow that culture's format.
            return "iD%3d"
            + (this.EntryID >= 1 ? "ID=" + this.EntryID.ToString() + "&nbsp;" : "")
            + (this.DebitBankAccountFK < 1 ? "" : (withParents ? " debitBankAccountFK%3d" + this.CustomerBankAccountDebitBankAccountFK.ToStringUrlParameters(withParents) + "%26" : " debitBankAccountFK%3d" + this.DebitBankAccountFK.ToString() + "&nbsp;"))
            + (this.CreditBankAccountFK < 1 ? "" : (withParents ? " creditBankAccountFK%3d" + this.CustomerBankAccountCreditBankAccountFK.ToStringUrlParameters(withParents) + "%26" : " creditBankAccountFK%3d" + this.CreditBankAccountFK.ToString() + "&nbsp;"))
            + (this.ExpectedAmount == 0 ? "" : " expectedAmount%3d" + this.ExpectedAmount.ToString() + "&nbsp;")
            + " expectedDate%3d" + this.ExpectedDate.ToString() + "&nbsp;"
            + (String.IsNullOrEmpty(this.UniqueDepositReference) ? "" : " uniqueDepositReference%3d" + this.UniqueDepositReference + "&nbsp;")
            + (this.ActualAmount == null ? "" : " actualAmount%3d" + this.ActualAmount.ToString() + "&nbsp;")
            + (this.ActualDate == null ? "" : " actualDate%3d" + this.ActualDate.ToString() + "&nbsp;")
            + (String.IsNullOrEmpty(this.CustomerNarration) ? "" : " customerNarration%3d" + this.CustomerNarration + "&nbsp;")
            + (String.IsNullOrEmpty(this.BankUniqueReference) ? "" : " bankUniqueReference%3d" + this.BankUniqueReference + "&nbsp;")
            + (String.IsNullOrEmpty(this.BankNarration) ? "" : " bankNarration%3d" + this.BankNarration + "&nbsp;")
            + (String.IsNullOrEmpty(this.Notes) ? "" : " notes%3d" + this.Notes + "&nbsp;")
            + (this.IceCheckFK == null ? "" : (withParents ? " iceCheckFK%3d" + this.IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "%26" : " iceCheckFK%3d" + this.IceCheckFK.ToString() + "&nbsp;"))
            + (String.IsNullOrEmpty(this.BillRef) ? "" : " billRef%3d" + this.BillRef + "&nbsp;")
            + (this.ObjectsFK == null ? "" : (withParents ? " objectsFK%3d" + this.ObjectsObjectsFK.ToStringUrlParameters(withParents) + "%26" : " objectsFK%3d" + this.ObjectsFK.ToString() + "&nbsp;"))
            + (this.Eid == null ? "" : " eid%3d" + this.Eid.ToString() + "&nbsp;")
            + " valueDate%3d" + this.ValueDate.ToString() + "&nbsp;"
            + (this.CreatedBy == null ? "" : " createdBy%3d" + this.CreatedBy.ToString() + "&nbsp;")
            + (this.CreatedOn == null ? "" : " createdOn%3d" + this.CreatedOn.ToString() + "&nbsp;")
            + (this.UpdatedBy == null ? "" : " updatedBy%3d" + this.UpdatedBy.ToString() + "&nbsp;")
            + (this.UpdatedOn == null ? "" : " updatedOn%3d" + this.UpdatedOn.ToString() + "&nbsp;")
            + " isDeleted%3d" + this.IsDeleted.ToString() + "&nbsp;"
            + " sysRowVersion%3d" + this.SysRowVersion.ToString() + "&nbsp;"
            + (String.IsNullOrEmpty(this.SysRef) ? "" : " sysRef%3d" + this.SysRef + "&nbsp;")
            + (this.BillItemFK == null ? "" : (withParents ? " billItemFK%3d" + this.BillItemBillItemFK.ToStringUrlParameters(withParents) + "%26" : " billItemFK%3d" + this.BillItemFK.ToString() + "&nbsp;"))
            + (String.IsNullOrEmpty(this.CustomerData) ? "" : " customerData%3d" + this.CustomerData + "&nbsp;")
            + (this.BillingServiceFK == null ? "" : (withParents ? " billingServiceFK%3d" + this.BillingServiceBillingServiceFK.ToStringUrlParameters(withParents) + "%26" : " billingServiceFK%3d" + this.BillingServiceFK.ToString() + "&nbsp;"))
            + (String.IsNullOrEmpty(this.ipAddress) ? "" : " ipAddress%3d" + this.ipAddress + "&nbsp;")
            + (this.InvoiceFK == null ? "" : " invoiceFK%3d" + this.InvoiceFK.ToString() + "&nbsp;")
            + (String.IsNullOrEmpty(this.ClientName) ? "" : " clientName%3d" + this.ClientName + "&nbsp;")
            + (this.WsNqrRequestFK == null ? "" : (withParents ? " wsNqrRequestFK%3d" + this.WsNqrRequestWsNqrRequestFK.ToStringUrlParameters(withParents) + "%26" : " wsNqrRequestFK%3d" + this.WsNqrRequestFK.ToString() + "&nbsp;"))
            + "ERPENDFIELD";
        }

        /// <summary>
        /// Removes all three markers, including every "%3d", so names and values run together:
        /// EntryID 5 with DebitBankAccountFK 3 gives "iDID=5 debitBankAccountFK3 expectedDate…".
        /// The fields remain separated only by their leading spaces.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&nbsp;", "").Replace("ERPENDFIELD", "").Replace("%3d", "");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Static, so one value applies to every call of the command builders below. It can be set
        /// from outside but read only inside this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "dbo.ErpDTD";

        /// <summary>
        /// Returns command text and does not execute it. Single quotes in search are doubled and a
        /// null search becomes an empty string, so search "O'Brien" with page 2 gives " EXEC
        /// dbo.ErpDTD 1,&lt;user&gt;,&lt;session&gt;,'O''Brien',2,25". Numbers use the invariant
        /// culture, and the user falls back to "0" when the session has no value.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXEC " + SysDataSP + " 1," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + (search ?? "").Replace("'", "''") + "'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same argument layout as ALL, with 2 as the first argument and the id in the
        /// last position instead of the page number and page size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 2," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + (search ?? "").Replace("'", "''") + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Identical to RowFirst except for 3 as the first argument.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 3," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + (search ?? "").Replace("'", "''") + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Identical to RowFirst except for 4 as the first argument.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 4," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + (search ?? "").Replace("'", "''") + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Identical to RowFirst except for 5 as the first argument.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 5," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",'" + (search ?? "").Replace("'", "''") + "'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region Fields

        /// <summary>
        /// Each backing field is hidden from the debugger, so the watch windows show the public
        /// properties without a duplicate entry for each field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DebitBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CreditBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _ExpectedAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ExpectedDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UniqueDepositReference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _ActualAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ActualDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CustomerNarration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankUniqueReference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BankNarration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IceCheckFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BillRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ObjectsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Eid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _ValueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillItemFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CustomerData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillingServiceFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ipAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InvoiceFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsNqrRequestFK;

        /// <summary>
        /// Caches for the navigation getters. They are filled on the first successful lookup and
        /// never reset in this class, so copying an instance or changing a key leaves them as they
        /// were.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountDebitBankAccountFK;
        private CustomerBankAccount _CustomerBankAccountCreditBankAccountFK;
        private IceCheck _IceCheckIceCheckFK;
        private Objects _ObjectsObjectsFK;
        private BillItem _BillItemBillItemFK;
        private BillingService _BillingServiceBillingServiceFK;
        private WsNqrRequest _WsNqrRequestWsNqrRequestFK;

        #endregion
        /// <summary>
        /// Every column property is a plain pass-through to its backing field, with no validation
        /// or change tracking.
        /// </summary>
        public decimal? ActualAmount { get { return _ActualAmount; } set { _ActualAmount = value; } }
        public DateTime? ActualDate { get { return _ActualDate; } set { _ActualDate = value; } }
        public string BankNarration { get { return _BankNarration; } set { _BankNarration = value; } }
        public string BankUniqueReference { get { return _BankUniqueReference; } set { _BankUniqueReference = value; } }
        public int? BillItemFK { get { return _BillItemFK; } set { _BillItemFK = value; } }
        public string BillRef { get { return _BillRef; } set { _BillRef = value; } }
        public int? BillingServiceFK { get { return _BillingServiceFK; } set { _BillingServiceFK = value; } }
        public string ClientName { get { return _ClientName; } set { _ClientName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// A non-nullable int, so 0 is its unset value; both the getter and the serializer treat
        /// any value below 1 as no account.
        /// </summary>
        public int CreditBankAccountFK { get { return _CreditBankAccountFK; } set { _CreditBankAccountFK = value; } }
        public string CustomerData { get { return _CustomerData; } set { _CustomerData = value; } }
        public string CustomerNarration { get { return _CustomerNarration; } set { _CustomerNarration = value; } }
        /// <summary>
        /// Same rule as CreditBankAccountFK: 0 or a negative value means no debit account is loaded
        /// or written.
        /// </summary>
        public int DebitBankAccountFK { get { return _DebitBankAccountFK; } set { _DebitBankAccountFK = value; } }
        public int? Eid { get { return _Eid; } set { _Eid = value; } }
        /// <summary>
        /// Written by the serializer only when it is 1 or more, so a new unsaved record has no
        /// "ID=" part after the leading prefix.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// A value of exactly 0 is omitted from the serialized string, whereas ActualAmount is
        /// omitted only when it is null.
        /// </summary>
        public decimal ExpectedAmount { get { return _ExpectedAmount; } set { _ExpectedAmount = value; } }
        public DateTime ExpectedDate { get { return _ExpectedDate; } set { _ExpectedDate = value; } }
        public int? IceCheckFK { get { return _IceCheckFK; } set { _IceCheckFK = value; } }
        public int? InvoiceFK { get { return _InvoiceFK; } set { _InvoiceFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? ObjectsFK { get { return _ObjectsFK; } set { _ObjectsFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written by the serializer, even when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string UniqueDepositReference { get { return _UniqueDepositReference; } set { _UniqueDepositReference = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public DateTime ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }
        public int? WsNqrRequestFK { get { return _WsNqrRequestFK; } set { _WsNqrRequestFK = value; } }
        public string ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
    }
}
