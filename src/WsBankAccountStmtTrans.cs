/*
 * Maps one row of dbo.tbWsBankAccountStmtTrans: a statement line with debit and credit amounts,
 * running balances, counterparty bank details and optional links to payer, payee, posting chart,
 * payment, check, job and taxable transaction records. Columns are plain auto-properties. Each
 * link also has a navigation property that, on first read, passes a SELECT by EntryID to the
 * matching DTO reader and caches the first row. ToStringUrlParameters flattens the record into one
 * bracketed key=value list, and ToString, ToStringJson and ToStringUrl re-encode that string. The
 * static ALL and Row* methods only build EXEC text for the procedure named by SysDataSP; running
 * it is left to the caller.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsBankAccountStmtTrans", Schema = "dbo")]
    public partial class WsBankAccountStmtTrans
    {
        #region declarations

        /// <summary>
        /// Per-column private fields, each kept out of debugger variable windows by
        /// DebuggerBrowsable(Never).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _WsBankAccountStmtFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _ValueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _Debit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _Credit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _DrBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _CrBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Remarks;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Reference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TransPartyBankSortcode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TransPartyBankAccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TransPartyEmailCsv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _TransPartyPhoneCsv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _BankUniqueID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TransPartyBankAccountFK;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PayerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PayeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PostingChartFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _IcePaymentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _IceCheckFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _ErpBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _JobFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TaxableTransactionFK;

        #endregion

        /// <summary>
        /// Sets nothing, so every property keeps its type default (0, null, false,
        /// DateTime.MinValue) until assigned.
        /// </summary>
        public WsBankAccountStmtTrans()
        {
        }

        #region Model

        /// <summary>
        /// Static, so one procedure name is shared by every instance and every caller in the
        /// process; SysDataSP reads and replaces it.
        /// </summary>
        static string _SysDataSP = "sp_sys_data_ErpWeb";

        #endregion

        #region misc methods

        public string _ModelName { get { return "WsBankAccountStmtTrans"; } }
        public string _TableName { get { return "tbWsBankAccountStmtTrans"; } }
        /// <summary>
        /// Has no WHERE clause, so it selects every row of the table, including rows whose
        /// IsDeleted is set.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsBankAccountStmtTrans]"; } }

        /// <summary>
        /// Takes the list without parents, turns the outer brackets into %5B and %5D and drops
        /// every comma, both separators and commas inside text values, so pairs run together:
        /// [EntryID=5,Debit=10,...] becomes %5BEntryID=5Debit=10...%5D.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("[", "%5B").Replace("]", "%5D").Replace(",", "");
        }

        /// <summary>
        /// Returns the key=value list, not a JSON document. By default it includes parents, which
        /// can trigger parent loads, and it percent-encodes brackets, colons, commas and slashes so
        /// nested lists and date text travel as one value; a time such as 10:30 becomes 10%3A30.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "%5B").Replace("]", "%5D")
                .Replace(":", "%3A").Replace(",", "%2C").Replace("/", "%2F");
        }

        /// <summary>
        /// Writes every column, in a fixed order, as a bracketed, comma-separated key=value string.
        /// Scalar columns always emit their key, with an empty value when null or empty, or for
        /// EntryID when below 1. A link column emits nothing when unset; otherwise it emits its raw
        /// key or, with withParents, the parent's own bracketed list under a combined name.
        /// Example, withParents false, EntryID 0, Debit 12.5, PayerFK 7, PayeeFK null:
        /// [EntryID=,...,Debit=12.5,Credit=,...,PayerFK=7,...].
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Dates and amounts go through ToString with no culture, so their text follows the
            // current thread culture. With withParents, each nested parent comes through its
            // navigation property, costing one query per parent not yet cached.
            string s =
             "[" +
             "EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "," +

             (WsBankAccountStmtFK == null || WsBankAccountStmtFK < 1
                ? ""
                : (withParents
                    ? "WsBankAccountStmtWsBankAccountStmtFK="
                      + WsBankAccountStmtWsBankAccountStmtFK.ToStringUrlParameters(withParents) + ","
                    : "WsBankAccountStmtFK=" + WsBankAccountStmtFK + ",")) +

             "TransDate=" + ((TransDate == null) ? "" : TransDate.ToString()) + "," +

             "ValueDate=" + ((ValueDate == null) ? "" : ValueDate.ToString()) + "," +

             "Debit=" + ((Debit == null) ? "" : "" + Debit.ToString() + "") + "," +

             "Credit=" + ((Credit == null) ? "" : "" + Credit.ToString() + "") + "," +

             "DrBalance=" + ((DrBalance == null) ? "" : "" + DrBalance.ToString() + "") + "," +

             "CrBalance=" + ((CrBalance == null) ? "" : "" + CrBalance.ToString() + "") + "," +

             "Remarks=" + ((string.IsNullOrEmpty(Remarks)) ? "" : "" + Remarks + "") + "," +

             "Reference=" + ((string.IsNullOrEmpty(Reference)) ? "" : "" + Reference + "") + "," +

             "TransPartyBankSortcode=" +
             ((string.IsNullOrEmpty(TransPartyBankSortcode))
                 ? ""
                 : "" + TransPartyBankSortcode + "") + "," +

             "TransPartyBankAccountNumber=" +
             ((string.IsNullOrEmpty(TransPartyBankAccountNumber))
                 ? ""
                 : "" + TransPartyBankAccountNumber + "") + "," +

             "TransPartyEmailCsv=" +
             ((string.IsNullOrEmpty(TransPartyEmailCsv))
                 ? ""
                 : "" + TransPartyEmailCsv + "") + "," +

             "TransPartyPhoneCsv=" +
             ((string.IsNullOrEmpty(TransPartyPhoneCsv))
                 ? ""
                 : "" + TransPartyPhoneCsv + "") + "," +

             "BankUniqueID=" +
             ((string.IsNullOrEmpty(BankUniqueID))
                 ? ""
                 : "" + BankUniqueID + "") + "," +

             (TransPartyBankAccountFK == null
                 ? ""
                 : (withParents
                     ? "CustomerBankAccountTransPartyBankAccountFK="
                       + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + ","
                     : "TransPartyBankAccountFK=" + TransPartyBankAccountFK + ",")) +

             "CreatedBy=" + ((CreatedBy == null) ? "" : "" + CreatedBy.ToString() + "") + "," +

             "CreatedOn=" + ((CreatedOn == null) ? "" : "" + CreatedOn.ToString() + "") + "," +

             "UpdatedBy=" + ((UpdatedBy == null) ? "" : "" + UpdatedBy.ToString() + "") + "," +

             "UpdatedOn=" + ((UpdatedOn == null) ? "" : "" + UpdatedOn.ToString() + "") + "," +

             "IsDeleted=" + IsDeleted.ToString() + "," + "SysRowVersion=" +
             ((SysRowVersion == null) ? "" : "" + SysRowVersion.ToString() + "") + "," +

             "SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "" : "" + SysRef + "") + "," +

             (PayerFK == null
                 ? ""
                 : (withParents
                     ? "CustomerPayerFK=" + CustomerPayerFK.ToStringUrlParameters(withParents) + ","
                     : "PayerFK=" + PayerFK + ",")) +

             (PayeeFK == null
                 ? ""
                 : (withParents
                     ? "CustomerPayeeFK=" + CustomerPayeeFK.ToStringUrlParameters(withParents) + ","
                     : "PayeeFK=" + PayeeFK + ",")) +

             (PostingChartFK == null
                 ? ""
                 : (withParents
                     ? "PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) +
                       ","
                     : "PostingChartFK=" + PostingChartFK + ",")) +

             (IcePaymentFK == null
                 ? ""
                 : (withParents
                     ? "IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + ","
                     : "IcePaymentFK=" + IcePaymentFK + ",")) +

             (IceCheckFK == null
                 ? ""
                 : (withParents
                     ? "IceCheckIceCheckFK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + ","
                     : "IceCheckFK=" + IceCheckFK + ",")) +

             "ErpBalance=" + ((ErpBalance == null) ? "" : "" + ErpBalance.ToString() + "") + "," +

             "Notes=" + ((string.IsNullOrEmpty(Notes)) ? "" : "" + Notes + "") + "," +

             (JobFK == null
                 ? ""
                 : (withParents
                     ? "JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + ","
                     : "JobFK=" + JobFK + ",")) +

             (TaxableTransactionFK == null
                 ? ""
                 : (withParents
                     ? "TaxableTransactionTaxableTransactionFK=" +
                       TaxableTransactionTaxableTransactionFK.ToStringUrlParameters(withParents) + ","
                     : "TaxableTransactionFK=" + TaxableTransactionFK + ",")) +

             "]";

            return s;
        }

        /// <summary>
        /// Strips brackets and commas instead of encoding them, and never includes parents, so
        /// [EntryID=5,WsBankAccountStmtFK=3,...] becomes EntryID=5WsBankAccountStmtFK=3....
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace(",", "");
        }

        #endregion

        #region parent DTO

        /// <summary>
        /// Cache for the statement header read by the property below; null means not yet loaded or
        /// not found.
        /// </summary>
        private WsBankAccountStmt __WsBankAccountStmtWsBankAccountStmtFK;

        /// <summary>
        /// These annotations tie the navigation to WsBankAccountStmtFK and to the parent's
        /// WsBankAccountStmtTransWsBankAccountStmtFKs collection.
        /// </summary>
        [ForeignKey("WsBankAccountStmtFK")]
        [InverseProperty("WsBankAccountStmtTransWsBankAccountStmtFKs")]
        public virtual WsBankAccountStmt WsBankAccountStmtWsBankAccountStmtFK
        {
            get
            {
                // The key is a non-nullable int, so a key of zero or less stands for no parent and
                // skips the query.
                if (this.WsBankAccountStmtFK < 1)
                    return null;

                // A cached parent is returned as it is, even if WsBankAccountStmtFK has changed
                // since. A lookup that found no row left the cache null, so the query runs again
                // on the next read.
                if (__WsBankAccountStmtWsBankAccountStmtFK != null) return __WsBankAccountStmtWsBankAccountStmtFK;
                // The int key is written straight into the SQL text; FirstOrDefault gives null
                // when the reader returns no rows.
                return __WsBankAccountStmtWsBankAccountStmtFK = DTO.WsBankAccountStmt_X(
                    "SELECT * FROM tbWsBankAccountStmt WHERE [EntryID] = " + WsBankAccountStmtFK.ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Cache for the counterparty bank account, filled on first successful read.
        /// </summary>
        private CustomerBankAccount __CustomerBankAccountTransPartyBankAccountFK;

        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsBankAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                // The key is nullable and only null skips the lookup, so a key of 0 still sends a
                // query.
                if (!TransPartyBankAccountFK.HasValue)
                    return null;

                if (__CustomerBankAccountTransPartyBankAccountFK != null)
                    return __CustomerBankAccountTransPartyBankAccountFK;
                // Same load-once rule as the header: the first row found is cached, and a miss is
                // retried on the next read.
                return __CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X(
                    "SELECT * FROM tbCustomerBankAccount WHERE [EntryID] = " + TransPartyBankAccountFK.ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Payer and payee are both Customer rows but have separate caches, so PayerFK 7 and
        /// PayeeFK 7 load customer 7 twice, into two objects.
        /// </summary>
        private Customer __CustomerPayerFK;

        [ForeignKey("PayerFK")]
        [InverseProperty("WsBankAccountStmtTransPayerFKs")]
        public virtual Customer CustomerPayerFK
        {
            get
            {
                // A null PayerFK returns null without querying; ToStringUrlParameters also omits
                // the payer entirely in that case.
                if (!PayerFK.HasValue)
                    return null;

                if (__CustomerPayerFK != null) return __CustomerPayerFK;
                return __CustomerPayerFK = DTO.Customer_X(
                    "SELECT * FROM tbCustomer WHERE [EntryID] = " + PayerFK.ToString()).FirstOrDefault();
            }
        }

        private Customer __CustomerPayeeFK;

        [ForeignKey("PayeeFK")]
        [InverseProperty("WsBankAccountStmtTransPayeeFKs")]
        public virtual Customer CustomerPayeeFK
        {
            get
            {
                // Mirrors the payer lookup, keyed by PayeeFK instead.
                if (!PayeeFK.HasValue)
                    return null;

                if (__CustomerPayeeFK != null) return __CustomerPayeeFK;
                return __CustomerPayeeFK = DTO.Customer_X(
                    "SELECT * FROM tbCustomer WHERE [EntryID] = " + PayeeFK.ToString()).FirstOrDefault();
            }
        }

        private PostingChart __PostingChartPostingChartFK;

        [ForeignKey("PostingChartFK")]
        [InverseProperty("WsBankAccountStmtTransPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // A null PostingChartFK returns null; otherwise tbPostingChart is read once by
                // EntryID and cached.
                if (!PostingChartFK.HasValue)
                    return null;

                if (__PostingChartPostingChartFK != null) return __PostingChartPostingChartFK;
                return __PostingChartPostingChartFK = DTO.PostingChart_X(
                    "SELECT * FROM tbPostingChart WHERE [EntryID] = " + PostingChartFK.ToString()).FirstOrDefault();
            }
        }

        private IcePayment __IcePaymentIcePaymentFK;

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsBankAccountStmtTransIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // A null IcePaymentFK returns null; otherwise the payment row is read once and
                // cached.
                if (!IcePaymentFK.HasValue)
                    return null;

                if (__IcePaymentIcePaymentFK != null) return __IcePaymentIcePaymentFK;
                return __IcePaymentIcePaymentFK = DTO.IcePayment_X(
                    "SELECT * FROM tbIcePayment WHERE [EntryID] = " + IcePaymentFK.ToString()).FirstOrDefault();
            }
        }

        private IceCheck __IceCheckIceCheckFK;

        [ForeignKey("IceCheckFK")]
        [InverseProperty("WsBankAccountStmtTransIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            get
            {
                // A null IceCheckFK returns null; otherwise the check row is read once and cached.
                if (!IceCheckFK.HasValue)
                    return null;

                if (__IceCheckIceCheckFK != null) return __IceCheckIceCheckFK;
                return __IceCheckIceCheckFK = DTO.IceCheck_X(
                    "SELECT * FROM tbIceCheck WHERE [EntryID] = " + IceCheckFK.ToString()).FirstOrDefault();
            }
        }

        private Job __JobJobFK;

        [ForeignKey("JobFK")]
        [InverseProperty("WsBankAccountStmtTransJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                // A null JobFK returns null; otherwise tbJob is read once by EntryID and cached.
                if (!JobFK.HasValue)
                    return null;

                if (__JobJobFK != null) return __JobJobFK;
                return __JobJobFK = DTO.Job_X(
                    "SELECT * FROM tbJob WHERE [EntryID] = " + JobFK.ToString()).FirstOrDefault();
            }
        }

        private TaxableTransaction __TaxableTransactionTaxableTransactionFK;

        [ForeignKey("TaxableTransactionFK")]
        [InverseProperty("WsBankAccountStmtTransTaxableTransactionFKs")]
        public virtual TaxableTransaction TaxableTransactionTaxableTransactionFK
        {
            get
            {
                // A null TaxableTransactionFK returns null; otherwise the row is read once and
                // cached like the other parents.
                if (!TaxableTransactionFK.HasValue)
                    return null;

                if (__TaxableTransactionTaxableTransactionFK != null) return __TaxableTransactionTaxableTransactionFK;
                return __TaxableTransactionTaxableTransactionFK = DTO.TaxableTransaction_X(
                    "SELECT * FROM tbTaxableTransaction WHERE [EntryID] = " + TaxableTransactionFK.ToString()).FirstOrDefault();
            }
        }

        #endregion

        #region get records

        /// <summary>
        /// The setter is public but the getter private. Callers can point every builder below at
        /// another procedure for the whole process, yet the name is read only inside this class.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Doubles each single quote so the text stays one SQL string literal, for example O'Neil
        /// becomes O''Neil; null comes back as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds, but does not run, EXEC &lt;SysDataSP&gt; 'WsBankAccountStmtTrans', userId,
        /// 'sessionId', 'List', search, pageNo, pageSize. The user and session IDs are read from
        /// the current session on each call. The search is escaped before Utils.valNull renders it,
        /// and the numbers use InvariantCulture so the text does not vary with server culture.
        /// ALL("", 2, 50) ends with ", 2, 50".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " + "'WsBankAccountStmtTrans', " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" +
                   Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
                   "'List', " + Utils.valNull(EscapeSql(search)) + 
                   ", " + pageNo.ToString(CultureInfo.InvariantCulture) + 
                   ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        // used to get particular record
        public static string RowFirst(int id, string search = "")
        {
            // Same procedure and 'List' action as ALL, with id in the place where ALL puts pageNo
            // and no page size after it.
            return "EXEC "  + SysDataSP + " " + "'WsBankAccountStmtTrans', " +
                   Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
                   Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
                   "'List', " + Utils.valNull(EscapeSql(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Emits exactly the text RowFirst does for the same id and search; nothing in the text
        /// tells the procedure whether first, last, previous or next was asked for.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC "  + SysDataSP + " " + "'WsBankAccountStmtTrans', " +
                   Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
                   Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
                   "'List', " + Utils.valNull(EscapeSql(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC "  + SysDataSP + " " + "'WsBankAccountStmtTrans', " +
                   Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
                   Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
                   "'List', " + Utils.valNull(EscapeSql(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same text as RowFirst for the same id and search.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC "  + SysDataSP + " " + "'WsBankAccountStmtTrans', " +
                   Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", '" + 
                   Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + 
                   "'List', " + Utils.valNull(EscapeSql(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Nullable, so an unset creation time prints an empty value rather than a default date.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Primary key; ToStringUrlParameters prints values below 1 as empty, so a new unsaved
        /// record shows EntryID=.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// A plain bool, so it always prints True or False and is never empty.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Non-nullable, so the flattened text always carries a number, 0 on a new record.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string BankUniqueID { get; set; }
        /// <summary>
        /// Running balances are nullable: null prints an empty value, while zero prints 0.
        /// </summary>
        public decimal? CrBalance { get; set; }
        public decimal? Credit { get; set; }
        public decimal? Debit { get; set; }
        public decimal? DrBalance { get; set; }
        /// <summary>
        /// Nullable like the bank balances; ToStringUrlParameters prints it as an empty value when
        /// null.
        /// </summary>
        public decimal? ErpBalance { get; set; }
        /// <summary>
        /// A null key drops its pair from ToStringUrlParameters entirely and makes
        /// IceCheckIceCheckFK return null.
        /// </summary>
        public int? IceCheckFK { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? JobFK { get; set; }
        public int? PayeeFK { get; set; }
        /// <summary>
        /// A null PayerFK omits the payer pair entirely; a value emits PayerFK=n, or the customer's
        /// own list when parents are included.
        /// </summary>
        public int? PayerFK { get; set; }
        public int? PostingChartFK { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// A null key omits the pair and makes TaxableTransactionTaxableTransactionFK return null
        /// without a query.
        /// </summary>
        public int? TaxableTransactionFK { get; set; }
        /// <summary>
        /// Non-nullable: an unset value is DateTime.MinValue and is printed, never left empty.
        /// </summary>
        public DateTime TransDate { get; set; }
        public int? TransPartyBankAccountFK { get; set; }
        /// <summary>
        /// Free text; null and empty both print an empty value.
        /// </summary>
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyBankSortcode { get; set; }
        /// <summary>
        /// Held as one string that this class never splits; ToString and ToStringUrl remove its
        /// commas, and ToStringJson encodes them.
        /// </summary>
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        /// <summary>
        /// Non-nullable like TransDate, so it is always printed, as DateTime.MinValue when unset.
        /// </summary>
        public DateTime ValueDate { get; set; }
        /// <summary>
        /// A plain int where 0 means no header; the navigation property and ToStringUrlParameters
        /// both treat any value below 1 as absent.
        /// </summary>
        public int WsBankAccountStmtFK { get; set; }
    }
}
