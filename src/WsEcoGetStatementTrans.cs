/*
 * A row model for the transaction table, mapped through the Table, ForeignKey and InverseProperty
 * attributes, that renders itself as query-string, HTML-line or quasi-JSON text and loads its two
 * parent rows on demand by running a SELECT through the DTO helpers and caching the result. Static
 * methods build CALL statements for a stored procedure whose name sits in a settable static field,
 * passing an action word, the session user and session ids, and paging or row-position arguments.
 * The companion search class builds the 'Search' CALL from paired lower and upper bounds. Each
 * builder reads the procedure name when called, so the name must be set first.
 */
using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.OleDb;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models{
    [Table("tbWsEcoGetStatementTrans", Schema="dbo"), ]
    public partial class WsEcoGetStatementTrans
    {
        public WsEcoGetStatementTrans() { }

        public string _ModelName { get { return "WsEcoGetStatementTrans"; } }
        public string _TableName { get { return "tbWsEcoGetStatementTrans"; } }
        /// <summary>
        /// Lists every mapped column with no WHERE clause, so deleted rows (IsDeleted) are returned
        /// as well.
        /// </summary>
        public string _SelectSQL { get { return "SELECT EntryID, WsEcoGetStatementFK, TransAmount, Narration, TransType, TransactionDate, ValueDate, Balance, TransactionReference, TransPartyBankSortcode, TransPartyBankAccountNumber, TransPartyEmailCsv, TransPartyPhoneCsv, BankUniqueID, TransPartyBankAccountFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbWsEcoGetStatementTrans"; } }

        public override string ToString()
        {
            // Turns each separator into an HTML line break and strips the leading "?", and removes
            // every occurrence of the text null, including inside field values such as a Narration
            // containing that word.
            return ToStringUrlParameters().Replace("&", "<br />").Replace("?", "").Replace("null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this defaults to embedding parent rows, so calling it can trigger
            // parent lookups; quoted "null" becomes bare null, double quotes become single, and
            // ":null" becomes ":''".
            return ToStringUrlParameters(withParents).Replace("&", "<br />").Replace("?", "").Replace("\"null\"", "null").Replace("\"", "'").Replace(":null", ":''");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
                    // Emits "Name=value&" only for set fields: EntryID only when 1 or more,
                    // numbers only when non-zero, strings only when non-empty, nullables only with
                    // a value, while TransactionDate, IsDeleted and SysRowVersion are always
                    // written; values use current-culture formatting. Example: EntryID 5, no
                    // parent, TransAmount 12.5 gives
                    // "?EntryID=5&TransAmount=12.5&TransactionDate=…&IsDeleted=False&SysRowVersion=0&".
                    // With withParents and a parent key set, the parent's own parameter string,
                    // starting with its own "?", follows a prefix and "~"; if the lookup finds no
                    // row, the call on the null result throws.
                    return
                    "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&": "") +
                    (WsEcoGetStatementFK < 1 ? "" : withParents ? "WsEcoGetStatement_0100_40027~" + WsEcoGetStatementWsEcoGetStatementFK.ToStringUrlParameters(withParents) + "&" : "WsEcoGetStatementFK=" + WsEcoGetStatementFK.ToString() + "&") +
                    (TransAmount == 0 ? "" : "TransAmount=" + TransAmount.ToString() + "&") +
                    (String.IsNullOrEmpty(Narration) ? "" : "Narration=" + Narration + "&") +
                    (String.IsNullOrEmpty(TransType) ? "" : "TransType=" + TransType + "&") +
                    "TransactionDate=" + TransactionDate +
                    "&" +
                    (!ValueDate.HasValue ? "" : "ValueDate=" + ValueDate + "&") +
                    (Balance == 0 ? "" : "Balance=" + Balance.ToString() + "&") +
                    (String.IsNullOrEmpty(TransactionReference) ? "" : "TransactionReference=" + TransactionReference + "&") +
                    (String.IsNullOrEmpty(TransPartyBankSortcode) ? "" : "TransPartyBankSortcode=" + TransPartyBankSortcode + "&") +
                    (String.IsNullOrEmpty(TransPartyBankAccountNumber) ? "" : "TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "&") +
                    (String.IsNullOrEmpty(TransPartyEmailCsv) ? "" : "TransPartyEmailCsv=" + TransPartyEmailCsv + "&") +
                    (String.IsNullOrEmpty(TransPartyPhoneCsv) ? "" : "TransPartyPhoneCsv=" + TransPartyPhoneCsv + "&") +
                    (String.IsNullOrEmpty(BankUniqueID) ? "" : "BankUniqueID=" + BankUniqueID + "&") +
                    (!TransPartyBankAccountFK.HasValue ? "" : withParents ? "CustomerBankAccount_0100_40027~" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&" : "TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "&") +
                    (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                    (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                    (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted +
                    "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                    "";
        }

        public string ToStringUrl()
        {
            // Removes both "?" and "&", so the field pairs run together with no separator between
            // them.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("null", "");
        }

        #region ORM for safe SQL queries
        #region To One relationships

        /// <summary>
        /// Loads only when the key is above zero, and keeps the first row found in the private
        /// field below; that cache is not cleared when WsEcoGetStatementFK changes later, and when
        /// no row is found it stays null so every access queries again.
        /// </summary>
        [ForeignKey("WsEcoGetStatementFK")]
        [InverseProperty("WsEcoGetStatementTransWsEcoGetStatementFKs")]
        public virtual WsEcoGetStatement WsEcoGetStatementWsEcoGetStatementFK { get { return WsEcoGetStatementFK > 0 ? _WsEcoGetStatementWsEcoGetStatementFK ?? (_WsEcoGetStatementWsEcoGetStatementFK = ErpWeb.Services.Models.DTO.WsEcoGetStatement_X("SELECT * FROM tbWsEcoGetStatement WHERE " + "EntryID" + "=" + WsEcoGetStatementFK.ToString()).FirstOrDefault()) : null; } }
        private WsEcoGetStatement         _WsEcoGetStatementWsEcoGetStatementFK;

        /// <summary>
        /// Loads whenever the key has any value, including 0 or a negative number, unlike the
        /// parent above, which needs a key above zero; the cached row is likewise kept after the
        /// key changes.
        /// </summary>
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsEcoGetStatementTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK { get { return TransPartyBankAccountFK.HasValue ? _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = ErpWeb.Services.Models.DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE " + "EntryID" + "=" + TransPartyBankAccountFK.ToString()).FirstOrDefault()) : null; } }
        private CustomerBankAccount         _CustomerBankAccountTransPartyBankAccountFK;

        #endregion
        #endregion ORM for safe SQL queries

        /// <summary>Used on stored procedures names like. Change it using this property, before calling any access method below.</summary>
        private static string _SP_SysData = "WsEcoGetStatementTrans_SysData";
        /// <summary>
        /// Static, so one assignment changes the procedure named by every later ALL and Row* call
        /// from any caller; the getter is private, so the name can only be read inside this class.
        /// </summary>
        public static string SysDataSP { private get { return _SP_SysData; } set { _SP_SysData = value; } }

        /// <summary>
        /// Produces "CALL name('All', 'user', 'session', search, pageNo, pageSize)", with "-1"
        /// passed as the fallback when reading each session value; page numbers are formatted with
        /// the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "CALL " + SysDataSP + "('All', '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        /// <summary>
        /// The four Row* builders share this shape and differ only in the action word, with the
        /// current row id as the last argument in place of paging.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "CALL " + SysDataSP + "('RowFirst', '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowLast(int id, string search = "") { return "CALL " + SysDataSP + "('RowLast', '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowPrevious(int id, string search = "") { return "CALL " + SysDataSP + "('RowPrevious', '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        public static string RowNext(int id, string search = "") { return "CALL " + SysDataSP + "('RowNext', '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Balance { get; set; }
        /// <summary>
        /// The properties below are the table's columns in alphabetical order, not in the column
        /// order of _SelectSQL.
        /// </summary>
        public string BankUniqueID { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The text builders treat values below 1 as not yet stored and leave the key out.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Narration { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written to the parameter string even when 0, as are TransactionDate and IsDeleted.
        /// </summary>
        public long SysRowVersion { get; set; }
        public decimal TransAmount { get; set; }
        /// <summary>
        /// Null means no linked bank account, and the lookup property then returns null without
        /// querying.
        /// </summary>
        public int? TransPartyBankAccountFK { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public string TransType { get; set; }
        public DateTime TransactionDate { get; set; }
        public string TransactionReference { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime? ValueDate { get; set; }
        /// <summary>
        /// A value of 0 or less means no parent statement, both for the lookup property and the
        /// text builders.
        /// </summary>
        public int WsEcoGetStatementFK { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsEcoGetStatementTrans_Search
    {
        /// <summary>Used on stored procedures names like. Change it using this property, before calling any access method below.</summary>
        private string _SP_SysData = "WsEcoGetStatementTrans_SysData";
        /// <summary>
        /// Per instance here, unlike the static name on the model, and the Bind exclusion keeps MVC
        /// model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get { return _SP_SysData; } set { _SP_SysData = value; } }

        public string Search()
        {
                        // Arguments are positional and must stay in the procedure's parameter
                        // order: each range field comes as a _1 and _2 pair, decimals use the
                        // invariant culture so the separator is always a dot, dates go through
                        // Utils.ToDateString, and the second valNull argument is true for numeric
                        // fields and false for text fields.
                        return "CALL " + SysDataSP + "('Search', '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'" +
                               ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                               ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                               ", " + Utils.valNull(WsEcoGetStatementFK_1?.ToString(), true) +
                               ", " + Utils.valNull(WsEcoGetStatementFK_2?.ToString(), true) +
                               ", " + Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                               ", " + Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                               ", " + Utils.valNull(Narration_1, false) +
                               ", " + Utils.valNull(TransType_1, false) +
                               ", " + Utils.valNull(Utils.ToDateString(TransactionDate_1)) +
                               ", " + Utils.valNull(Utils.ToDateString(TransactionDate_2)) +
                               ", " + Utils.valNull(Utils.ToDateString(ValueDate_1)) +
                               ", " + Utils.valNull(Utils.ToDateString(ValueDate_2)) +
                               ", " + Utils.valNull(Balance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                               ", " + Utils.valNull(Balance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                               ", " + Utils.valNull(TransactionReference_1, false) +
                               ", " + Utils.valNull(TransPartyBankSortcode_1, false) +
                               ", " + Utils.valNull(TransPartyBankAccountNumber_1, false) +
                               ", " + Utils.valNull(TransPartyEmailCsv_1, false) +
                               ", " + Utils.valNull(TransPartyPhoneCsv_1, false) +
                               ", " + Utils.valNull(BankUniqueID_1, false) +
                               ", " + Utils.valNull(TransPartyBankAccountFK_1?.ToString(), true) +
                               ", " + Utils.valNull(TransPartyBankAccountFK_2?.ToString(), true) + ")";
        }
    }
}
