#region referenced namespaces

using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Globalization;

#endregion referenced namespaces

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
    [Table("tbWsUnityAccountStmtTrans", Schema = "dbo")]
    #endif
    public partial class WsUnityAccountStmtTrans
    {
        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public WsUnityAccountStmtTrans() {}
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int _WsUnityAccountStmtFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _RefNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime _TransactionDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _ValueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _Narration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransactionType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyBankSortcode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyBankAccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyEmailCsv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyPhoneCsv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _BankUniqueID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _TransPartyBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _DrAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _CrAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _DrBalanceAfterTransaction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _CrBalanceAfterTransaction;
        
        
        private WsUnityAccountStmt _WsUnityAccountStmtWsUnityAccountStmtFK;
        private CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;


        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public string _ModelName { get { return DTO.Utils._WsUnityAccountStmtTransModelName; } }
        public string _TableName { get { return "tbWsUnityAccountStmtTrans"; } }
        public string _SelectSQL { get { return "select * from tbWsUnityAccountStmtTrans"; } }
        #endif

        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&entryID=", "&ID=").Replace("&_ID=", "&ModelID=").Replace(@"""" , "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&entryID=", "&ID=").Replace("&_ID=", "&ModelID=")
                .Replace(@"""", @"\""")
                .Replace(@":",@""":")
                .Replace(@"&", @""",""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
             + "&entryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "")
             + (WsUnityAccountStmtFK < 1 ? "" : (withParents ? ("&WsUnityAccountStmtFK=" + WsUnityAccountStmtWsUnityAccountStmtFK.ToStringUrlParameters(withParents) + "&") : ("&WsUnityAccountStmtFK=" + WsUnityAccountStmtFK.ToString() + "")))
             + (string.IsNullOrEmpty(RefNumber) ? "" : "&RefNumber=" + RefNumber + "")
             + "&TransactionDate=" + TransactionDate.ToString()
             + ""
             + "&ValueDate=" + (ValueDate == null ? "" : ValueDate.ToString() + "")
             + (string.IsNullOrEmpty(Narration) ? "" : "&Narration=" + Narration + "")
             + (string.IsNullOrEmpty(TransactionType) ? "" : "&TransactionType=" + TransactionType + "")
           + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString() + "")
           + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString() + "")
           + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString() + "")
           + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString() + "")
           + "&IsDeleted=" + IsDeleted.ToString()
           + "&SysRowVersion=" + SysRowVersion.ToString() + ""
             + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
             + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "" : "&TransPartyBankSortcode=" + TransPartyBankSortcode + "")
             + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "" : "&TransPartyBankAccountNumber=" + TransPartyBankAccountNumber + "")
             + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "" : "&TransPartyEmailCsv=" + TransPartyEmailCsv + "")
             + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "" : "&TransPartyPhoneCsv=" + TransPartyPhoneCsv + "")
             + (string.IsNullOrEmpty(BankUniqueID) ? "" : "&BankUniqueID=" + BankUniqueID + "")
             + (!TransPartyBankAccountFK.HasValue ? "" : (withParents ? ("&TransPartyBankAccountFK=" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "&") : ("&TransPartyBankAccountFK=" + TransPartyBankAccountFK.ToString() + "")))
             + "&DrAmount=" + (DrAmount == null ? "" : DrAmount.ToString() + "")
             + "&CrAmount=" + (CrAmount == null ? "" : CrAmount.ToString() + "")
             + "&DrBalanceAfterTransaction=" + (DrBalanceAfterTransaction == null ? "" : DrBalanceAfterTransaction.ToString() + "")
             + "&CrBalanceAfterTransaction=" + (CrBalanceAfterTransaction == null ? "" : CrBalanceAfterTransaction.ToString() + "")
             + "&_ID=";
        }

        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&entryID=", "").Replace("&_ID=", "").Replace(@"""" , "");
        }
        #endif

        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        [ForeignKey("WsUnityAccountStmtFK")]
        [InverseProperty("WsUnityAccountStmtTransWsUnityAccountStmtFKs")]
        public virtual WsUnityAccountStmt WsUnityAccountStmtWsUnityAccountStmtFK
        {
            get
            {
                return (WsUnityAccountStmtFK < 1 ? null : _WsUnityAccountStmtWsUnityAccountStmtFK ?? (_WsUnityAccountStmtWsUnityAccountStmtFK = DTO.WsUnityAccountStmt_X("SELECT * FROM tbWsUnityAccountStmt WHERE EntryID = " + WsUnityAccountStmtFK.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        [ForeignKey("TransPartyBankAccountFK")]
        [InverseProperty("WsUnityAccountStmtTransTransPartyBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                return (!TransPartyBankAccountFK.HasValue ? null : _CustomerBankAccountTransPartyBankAccountFK ?? (_CustomerBankAccountTransPartyBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + TransPartyBankAccountFK.ToString()).FirstOrDefault()));
            }
        }
        #endif


        static string _SysDataSP = MyCode.Consts.SysDataSP;
        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " '_default', 'WsUnityAccountStmtTrans_1', 'list', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsUnityAccountStmtTrans.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " '_default', 'WsUnityAccountStmtTrans_1', 'list', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @first = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " '_default', 'WsUnityAccountStmtTrans_1', 'list', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @last = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " '_default', 'WsUnityAccountStmtTrans_1', 'list', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @previous = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " '_default', 'WsUnityAccountStmtTrans_1', 'list', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + Utils.valNull(search) + ", @next = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endif
    }
}
