using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexBalance_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _WsNibssppApiFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _ClientId_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _BankSortCode_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _AccountNumber_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _AccountName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _BalanceDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Decimal> _DrAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _Status_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _Reason_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _DateStamp_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _CustomerBankAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Decimal> _CrAmount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _WsNibssppApiFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _ClientId_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _BankSortCode_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _AccountNumber_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _AccountName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _BalanceDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Decimal> _DrAmount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _Status_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _Reason_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _DateStamp_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _CustomerBankAccountFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Decimal> _CrAmount_2;

        public WsSynenexBalance_Search() { }
		#if REPEAT // built in WsSynenexBalance_Search.Criteria.cs
		private string _SysDataSP = "uspWsSynenexBalance";
		#endif
		
		#if REPEAT // built in WsSynenexBalance_Search.Criteria.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		#if REPEAT // built in WsSynenexBalance_Search.Criteria.cs
		public string Search() => $"~" + SysDataSP + "SEARCH" + $"?UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}" + $"&SessionDownloadID={Utils.GetSessionValue(Sessions.SessionID, "0")}" + (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!WsNibssppApiFK_1.HasValue ? "" : $"&WsNibssppApiFK_1={Utils.valNull(WsNibssppApiFK_1.ToString(), true)}") + (!WsNibssppApiFK_2.HasValue ? "" : $"&WsNibssppApiFK_2={Utils.valNull(WsNibssppApiFK_2.ToString(), true)}") + (ClientId_1 is null ? "" : $"&ClientId_1={Utils.valNull(ClientId_1, false)}") + (BankSortCode_1 is null ? "" : $"&BankSortCode_1={Utils.valNull(BankSortCode_1, false)}") + (AccountNumber_1 is null ? "" : $"&AccountNumber_1={Utils.valNull(AccountNumber_1, false)}") + (AccountName_1 is null ? "" : $"&AccountName_1={Utils.valNull(AccountName_1, false)}") + (!BalanceDate_1.HasValue ? "" : "&BalanceDate_1=" + Utils.valNull(Utils.ToDateString(BalanceDate_1))) + (!BalanceDate_2.HasValue ? "" : "&BalanceDate_2=" + Utils.valNull(Utils.ToDateString(BalanceDate_2))) + (!DrAmount_1.HasValue ? "" : "&DrAmount_1=" + Utils.valNull(DrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!DrAmount_2.HasValue ? "" : "&DrAmount_2=" + Utils.valNull(DrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Status_1 is null ? "" : $"&Status_1={Utils.valNull(Status_1, false)}") + (Reason_1 is null ? "" : $"&Reason_1={Utils.valNull(Reason_1, false)}") + (!DateStamp_1.HasValue ? "" : "&DateStamp_1=" + Utils.valNull(Utils.ToDateString(DateStamp_1))) + (!DateStamp_2.HasValue ? "" : "&DateStamp_2=" + Utils.valNull(Utils.ToDateString(DateStamp_2))) + (!CustomerBankAccountFK_1.HasValue ? "" : "&CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + (!CustomerBankAccountFK_2.HasValue ? "" : "&CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + (!CrAmount_1.HasValue ? "" : "&CrAmount_1=" + Utils.valNull(CrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CrAmount_2.HasValue ? "" : "&CrAmount_2=" + Utils.valNull(CrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		#endif
	}
}
