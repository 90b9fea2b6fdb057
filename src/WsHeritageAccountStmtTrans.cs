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



        public string _ModelName { get { return "WsHeritageAccountStmtTrans"; } }

        public string _TableName { get { return ""; } }

        public string _SelectSQL { get { return ""; } }

#pragma warning disable
        public static string SysDataSP { private get; set; } = "spDtSchema";
#pragma warning restore

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "','" + MyCode.Utils.valNull(search) + "'," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "','" + MyCode.Utils.valNull(search) + "','first'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "','" + MyCode.Utils.valNull(search) + "','last'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "','" + MyCode.Utils.valNull(search) + "','previous'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return  "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "','" + MyCode.Utils.valNull(search) + "','next'," + id.ToString(CultureInfo.InvariantCulture);
        }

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

        private WsHeritageAccountStmt _WsHeritageAccountStmtWsHeritageAccountStmtFK;
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;

        

        

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("^", "%5E").Replace("%3F", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("^", "%5E").Replace("%3F", "?").Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "\\\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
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

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        //Foreign Key
        [ForeignKey("WsHeritageAccountStmtFK")]
        [InverseProperty("WsHeritageAccountStmtTransWsHeritageAccountStmtFKs")]
        public virtual WsHeritageAccountStmt WsHeritageAccountStmtWsHeritageAccountStmtFK
        {
            get
            {
                return WsHeritageAccountStmtFK < 1 ? null : (_WsHeritageAccountStmtWsHeritageAccountStmtFK ?? (_WsHeritageAccountStmtWsHeritageAccountStmtFK = DTO.WsHeritageAccountStmt_X("EntryID=" + WsHeritageAccountStmtFK.ToString())[0]));
            }
        }
        //Foreign Key
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsHeritageAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                return !TransPartyBankAccountFK.HasValue ? null : (_CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("EntryID=" + TransPartyBankAccountFK.ToString())[0]));
            }
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string BankUniqueID { get; set; }
        public decimal? CrTranBalance { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? Credit { get; set; }
        public decimal? Debit { get; set; }
        public decimal? DrTranBalance { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TranParticular { get; set; }
        public DateTime TransDate { get; set; }
        public int? TransPartyBankAccountFK { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public string TransactionId { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime ValueDate { get; set; }
        public int WsHeritageAccountStmtFK { get; set; }
    }
}
