/*
 * Maps one row of the tbWsHeritageAccountStmtTrans table and builds the text used to read and show
 * it. The static methods build "exec" command strings for the stored procedure named in SysDataSP:
 * a paged list, or a first, last, previous or next row relative to an id. Each of these passes the
 * same table name and the user and session values read from MyCode.Utils. The instance side keeps
 * each column in a private field behind a plain property. It serialises the row to query-string
 * text, in which parent rows can be nested, and it loads the two parent rows lazily by their
 * foreign keys.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsHeritageAccountStmtTrans", Schema = "dbo")]
    public partial class WsHeritageAccountStmtTrans
    {
        //Empty Constructor
        public WsHeritageAccountStmtTrans()
        {
        }



        /// <summary>
        /// Returns a fixed model name, so it does not change if the class is renamed.
        /// </summary>
        public string _ModelName { get { return "WsHeritageAccountStmtTrans"; } }

        public string _TableName { get { return ""; } }

        public string _SelectSQL { get { return ""; } }

#pragma warning disable
        /// <summary>
        /// Static, so one assignment changes the procedure name for every command built by this
        /// class. The getter is private, so only this class can read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spDtSchema";
#pragma warning restore

        /// <summary>
        /// Builds a paged list command with the arguments in this order: table name, user entry id,
        /// session id, search, page number and page size. Both values passed to GetSessionValue use
        /// "0" as the second argument. The page numbers are formatted with the invariant culture,
        /// so pageNo 2 and pageSize 25 always end the string as ",2,25" whatever the server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + MyCode.Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// The fifth argument is the keyword 'first' rather than a page number, and the id goes
        /// last. For id 7 the string ends in ",'first',7", and the stored procedure is left to
        /// decide the row from there.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + MyCode.Utils.valNull(search) + ",'first'," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, with the keyword 'last'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + MyCode.Utils.valNull(search) + ",'last'," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, with the keyword 'previous'. The id is the row to step back
        /// from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + MyCode.Utils.valNull(search) + ",'previous'," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same layout as RowFirst, with the keyword 'next'. The id is the row to step forward
        /// from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + MyCode.Utils.valNull(search) + ",'next'," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The DebuggerBrowsable Never attribute on these backing fields hides them in the
        /// debugger, so only the public properties show there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _WsHeritageAccountStmtFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransactionId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Debit;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Credit;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TranParticular;

        /// <summary>
        /// Not nullable, so an unset value holds DateTime.MinValue. TransDate and ValueDate are
        /// always written by ToStringUrlParameters, never left out.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _TransDate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _ValueDate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _DrTranBalance;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyBankSortcode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyBankAccountNumber;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyEmailCsv;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyPhoneCsv;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// A long, not a byte array, so it is copied and printed like any other number.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _BankUniqueID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TransPartyBankAccountFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _CrTranBalance;

        /// <summary>
        /// Caches the parent statement once the WsHeritageAccountStmtWsHeritageAccountStmtFK getter
        /// has loaded it. It is not cleared when WsHeritageAccountStmtFK changes later.
        /// </summary>
        private WsHeritageAccountStmt _WsHeritageAccountStmtWsHeritageAccountStmtFK;
        /// <summary>
        /// Caches the party bank account in the same way, independent of later changes to
        /// TransPartyBankAccountFK.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;

        

        

        /// <summary>
        /// Removes every "&amp;" from the parameter text, so fields run together with no separator.
        /// It first encodes "^" as "%5E" and turns "%3F" back into "?".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("^", "%5E").Replace("%3F", "?").Replace("&", "");
        }

        /// <summary>
        /// Includes parent rows by default. It encodes braces and backslash-escapes double quotes
        /// so that the result can sit inside a JSON string value.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("^", "%5E").Replace("%3F", "?").Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Concatenates every column in a fixed order after a leading "?". A present value is
        /// written as "Name=value&amp;". An absent one is written as "Name= " with a space and no
        /// ampersand, and a missing foreign key is left out entirely. With withParents set, each
        /// foreign key is replaced by "WsHeritageAccountStmt/p?" or "CustomerBankAccount/p?"
        /// followed by that parent's own parameters. This reads the lazy parent properties, so it
        /// can query the database.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // For example, with EntryID 5 and Debit null the text starts "?EntryID=5&", and the
            // Debit part becomes "Debit= ".
            return "?"
            + (EntryID < 1 ? "EntryID= " : ("EntryID=" + EntryID.ToString() + "&"))
            + (WsHeritageAccountStmtFK < 1 ? "" : (withParents ?
                ("WsHeritageAccountStmt/p?" + WsHeritageAccountStmtWsHeritageAccountStmtFK.ToStringUrlParameters(withParents) + "&") :
                ("WsHeritageAccountStmtFK=" + WsHeritageAccountStmtFK.ToString() + "&")))
            + (string.IsNullOrEmpty(TransactionId) ? "TransactionId= " : ("TransactionId=" + TransactionId + "&"))
            + (!Debit.HasValue ? "Debit= " : ("Debit=" + Debit.ToString() + "&"))
            + (!Credit.HasValue ? "Credit= " : ("Credit=" + Credit.ToString() + "&"))
            + (string.IsNullOrEmpty(TranParticular) ? "TranParticular= " : ("TranParticular=" + TranParticular + "&"))
            + "TransDate=" + TransDate.ToString() + "&"
            + "ValueDate=" + ValueDate.ToString() + "&"
            + (!DrTranBalance.HasValue ? "DrTranBalance= " : ("DrTranBalance=" + DrTranBalance.ToString() + "&"))
            + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "TransPartyBankSortcode= " : ("TransPartyBankSortcode=" + TransPartyBankSortcode + "&"))
            + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "TransPartyBankAccountNumber= " : ("TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "&"))
            + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "TransPartyEmailCsv= " : ("TransPartyEmailCsv=" + TransPartyEmailCsv + "&"))
            + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "TransPartyPhoneCsv= " : ("TransPartyPhoneCsv=" + TransPartyPhoneCsv + "&"))
            + (!CreatedBy.HasValue ? "CreatedBy= " : ("CreatedBy=" + CreatedBy.ToString() + "&"))
            + (!CreatedOn.HasValue ? "CreatedOn= " : ("CreatedOn=" + CreatedOn.ToString() + "&"))
            + (!UpdatedBy.HasValue ? "UpdatedBy= " : ("UpdatedBy=" + UpdatedBy.ToString() + "&"))
            + (!UpdatedOn.HasValue ? "UpdatedOn= " : ("UpdatedOn=" + UpdatedOn.ToString() + "&"))
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "SysRef= " : ("SysRef=" + SysRef + "&"))
            + (string.IsNullOrEmpty(BankUniqueID) ? "BankUniqueID= " : ("BankUniqueID=" + BankUniqueID + "&"))
            + (!TransPartyBankAccountFK.HasValue ? "" : (withParents ?
                ("CustomerBankAccount/p?" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&") :
                ("TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "&")))
            + (!CrTranBalance.HasValue ? "CrTranBalance= " : ("CrTranBalance=" + CrTranBalance.ToString() + "&"))
            + ""
            ;
        }

        /// <summary>
        /// Removes both "?" and "&amp;", so nested parent parameters also lose their markers.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        //Foreign Key
        [ForeignKey("WsHeritageAccountStmtFK")]
        [InverseProperty("WsHeritageAccountStmtTransWsHeritageAccountStmtFKs")]
        public virtual WsHeritageAccountStmt WsHeritageAccountStmtWsHeritageAccountStmtFK
        {
            // The getter returns null without a query when the key is below 1. Otherwise it loads
            // the parent once and reuses the cached object after that.
            get
            {
                // FirstOrDefault gives null when no tbWsHeritageAccountStmt row has that EntryID.
                // A null result is not cached, so the next read queries again.
                return WsHeritageAccountStmtFK < 1 ? null : (_WsHeritageAccountStmtWsHeritageAccountStmtFK ?? (_WsHeritageAccountStmtWsHeritageAccountStmtFK = DTO.WsHeritageAccountStmt_X("SELECT * FROM tbWsHeritageAccountStmt WHERE EntryID=" + WsHeritageAccountStmtFK.ToString()).FirstOrDefault()));
            }
        }
        //Foreign Key
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsHeritageAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            // Here the test is HasValue, not "< 1". A key of 0 still runs the query, and only null
            // skips it.
            get
            {
                // Loads from tbCustomerBankAccount by EntryID and caches the first match in the
                // same way as the statement parent.
                return !TransPartyBankAccountFK.HasValue ? null : (_CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + TransPartyBankAccountFK.ToString()).FirstOrDefault()));
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string BankUniqueID { get { return _BankUniqueID; } set { _BankUniqueID = value; } }
        public decimal? CrTranBalance { get { return _CrTranBalance; } set { _CrTranBalance = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public decimal? Credit { get { return _Credit; } set { _Credit = value; } }
        public decimal? Debit { get { return _Debit; } set { _Debit = value; } }
        public decimal? DrTranBalance { get { return _DrTranBalance; } set { _DrTranBalance = value; } }
        /// <summary>
        /// ToStringUrlParameters treats any value below 1 as absent.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string TranParticular { get { return _TranParticular; } set { _TranParticular = value; } }
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        /// <summary>
        /// Null means there is no party account. This property is the only condition that both the
        /// loader and the serialiser check.
        /// </summary>
        public int? TransPartyBankAccountFK { get { return _TransPartyBankAccountFK; } set { _TransPartyBankAccountFK = value; } }
        public string TransPartyBankAccountNumber { get { return _TransPartyBankAccountNumber; } set { _TransPartyBankAccountNumber = value; } }
        public string TransPartyBankSortcode { get { return _TransPartyBankSortcode; } set { _TransPartyBankSortcode = value; } }
        public string TransPartyEmailCsv { get { return _TransPartyEmailCsv; } set { _TransPartyEmailCsv = value; } }
        public string TransPartyPhoneCsv { get { return _TransPartyPhoneCsv; } set { _TransPartyPhoneCsv = value; } }
        public string TransactionId { get { return _TransactionId; } set { _TransactionId = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public DateTime ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }
        /// <summary>
        /// Values below 1 make the parent getter return null and leave the key out of the
        /// serialised text.
        /// </summary>
        public int WsHeritageAccountStmtFK { get { return _WsHeritageAccountStmtFK; } set { _WsHeritageAccountStmtFK = value; } }
    }
}
