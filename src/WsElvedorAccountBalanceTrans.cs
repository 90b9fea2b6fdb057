using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorAccountBalanceTrans", Schema = "dbo")]
    public partial class WsElvedorAccountBalanceTrans
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsElvedorAccountBalanceFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _LedgerBal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AvailBal;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ccy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _BalDate;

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

        private WsElvedorAccountBalance _WsElvedorAccountBalance_WsElvedorAccountBalanceFK;
        public WsElvedorAccountBalanceTrans() { }

        public string _ModelName => "WsElvedorAccountBalanceTrans";
        public string _TableName => "tbWsElvedorAccountBalanceTrans";
        /// <summary>The table of the entity, for the static save helpers (CRUD.WsElvedorAccountBalanceAllTrans-WsElvedorAccountBalanceTrans.cs).</summary>
        public const string ETN = "tbWsElvedorAccountBalanceTrans";
        public string _SelectSQL => "Select * From dbo.tbWsElvedorAccountBalanceTrans";

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("EntryID=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", ", ")
                .Replace("WsElvedorAccountBalanceWsElvedorAccountBalanceFK=", "WsElvedorAccountBalanceFK=")
                .Replace("A_=", "")
                .Replace("_=", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID <= 0 ? "" : "A_=" + EntryID + "&")
                + (WsElvedorAccountBalanceFK < 1 ? "" : withParents ? "&WsElvedorAccountBalanceWsElvedorAccountBalanceFK=" + WsElvedorAccountBalanceWsElvedorAccountBalanceFK.ToStringUrlParameters(withParents) + "&" : "&WsElvedorAccountBalanceFK=" + WsElvedorAccountBalanceFK + "&")
                + (LedgerBal == null ? "" : "LedgerBal=" + LedgerBal + "&")
                + (AvailBal == null ? "" : "AvailBal=" + AvailBal + "&")
                + (string.IsNullOrEmpty(Ccy) ? "" : "Ccy=" + Ccy + "&")
                + (string.IsNullOrEmpty(AccountNumber) ? "" : "AccountNumber=" + AccountNumber + "&")
                + "BalDate=" + BalDate + "&"
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "")
                .Replace("EntryID=", "");
        }

        [ForeignKey("WsElvedorAccountBalanceFK")]
        [InverseProperty("WsElvedorAccountBalanceTransWsElvedorAccountBalanceFKs")]
        public virtual WsElvedorAccountBalance WsElvedorAccountBalanceWsElvedorAccountBalanceFK =>
            WsElvedorAccountBalanceFK < 1 ? null :
            _WsElvedorAccountBalance_WsElvedorAccountBalanceFK ??
            (_WsElvedorAccountBalance_WsElvedorAccountBalanceFK = DTO.WsElvedorAccountBalance_X("SELECT * FROM tbWsElvedorAccountBalance WHERE EntryID = " + WsElvedorAccountBalanceFK).FirstOrDefault());
        #region "Static Methods"
        private static string _SysDataSP = "dbo.spWsElvedorAccountBalanceTrans";

        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
        "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'" + pageNo.ToString(CultureInfo.InvariantCulture) + "'" + "," + pageSize.ToString(CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "") =>
            "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'1'" + ",'1'" + "," + id.ToString(CultureInfo.InvariantCulture);


        public static string RowLast(int id, string search = "") =>
            "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'1'" + ",'26'" + "," + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") =>
            "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'O'" + ",'24'" + "," + id.ToString(CultureInfo.InvariantCulture);


        public static string RowNext(int id, string search = "") =>
            "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",'O'" + ",'25'" + "," + id.ToString(CultureInfo.InvariantCulture);

        #endregion "Static Methods"
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
        public decimal? AvailBal { get { return _AvailBal; } set { _AvailBal = value; } }
        public DateTime BalDate { get { return _BalDate; } set { _BalDate = value; } }
        public string Ccy { get { return _Ccy; } set { _Ccy = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public decimal? LedgerBal { get { return _LedgerBal; } set { _LedgerBal = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int WsElvedorAccountBalanceFK { get { return _WsElvedorAccountBalanceFK; } set { _WsElvedorAccountBalanceFK = value; } }
    }
    public partial class WsElvedorAccountBalanceTrans_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsElvedorAccountBalanceFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsElvedorAccountBalanceFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _LedgerBal_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _LedgerBal_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ccy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _BalDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AvailBal_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AvailBal_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Ccy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _BalDate_2;

        private string _SysDataSP = "dbo.spWsElvedorAccountBalanceTrans";
        public WsElvedorAccountBalanceTrans_Search() { }

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in WsElvedorAccountBalanceTrans_Search.cs
        public string Search() =>
            "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            (EntryID_1 != null ? "," + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2 == null ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) +
            (WsElvedorAccountBalanceFK_1 == null ? "" : "," + Utils.valNull(WsElvedorAccountBalanceFK_1.ToString(), true)) +
            (WsElvedorAccountBalanceFK_2 == null ? "" : "," + Utils.valNull(WsElvedorAccountBalanceFK_2.ToString(), true)) +
            (LedgerBal_1 == null ? "" : "," + Utils.valNull(LedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LedgerBal_2 == null ? "" : "," + Utils.valNull(LedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (AvailBal_1 == null ? "" : "," + Utils.valNull(AvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (AvailBal_2 == null ? "" : "," + Utils.valNull(AvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (Ccy_1 == null ? "" : "," + Utils.valNull(Ccy_1, false)) +
            (AccountNumber_1 == null ? "" : "," + Utils.valNull(AccountNumber_1, false)) +
            (BalDate_1 == null ? "" : "," + Utils.valNull(Utils.ToDateString(BalDate_1))) +
            (BalDate_2 == null ? "" : "," + Utils.valNull(Utils.ToDateString(BalDate_2))) +
            "";
        #endif
    }
}
