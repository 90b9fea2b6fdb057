using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class WsBankAccountBalance_Search
	{
		#if REPEAT // built in WsBankAccountBalance_Search.Criteria.cs
		string _SysDataSP = "[dbo].[z_Spy_WsBankAccountBalance]";
		#endif

		#region Model Properties

		#if REPEAT // built in WsBankAccountBalance_Search.Criteria.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  int? _EntryID_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  int? _EntryID_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  int? _WsBankApiFK_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  int? _WsBankApiFK_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _BatchId_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _BatchId_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _CustomerId_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _CustomerId_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Username_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Username_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Password_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Password_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _AccountNumber_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _AccountNumber_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Hash_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Hash_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Responsecode_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Responsecode_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Responsedesc_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Responsedesc_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  int? _SenderFK_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  int? _SenderFK_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _DrLedgerBal_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _DrLedgerBal_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _CrLedgerBal_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _CrLedgerBal_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _DrAvailBal_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _DrAvailBal_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _CrAvailBal_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  decimal? _CrAvailBal_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Ccy_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  string _Ccy_2;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  DateTime? _BalDate_1;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private  DateTime? _BalDate_2;

		#endregion

		#region Model Methods

		public string Search()
		{
			return
				"execute " + SysDataSP +
				" @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
				(this.EntryID_1.HasValue == false ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +
				(this.EntryID_2.HasValue == false ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +
				(this.WsBankApiFK_1.HasValue == false ? "" : ",@WsBankApiFK_1=" + MyCode.Utils.valNull(this.WsBankApiFK_1.ToString(), true)) +
				(this.WsBankApiFK_2.HasValue == false ? "" : ",@WsBankApiFK_2=" + MyCode.Utils.valNull(this.WsBankApiFK_2.ToString(), true)) +
				(this.BatchId_1 == null ? "" : ",@BatchId_1=" + MyCode.Utils.valNull(this.BatchId_1, false)) +
				(this.CustomerId_1 == null ? "" : ",@CustomerId_1=" + MyCode.Utils.valNull(this.CustomerId_1, false)) +
				(this.Username_1 == null ? "" : ",@Username_1=" + MyCode.Utils.valNull(this.Username_1, false)) +
				(this.Password_1 == null ? "" : ",@Password_1=" + MyCode.Utils.valNull(this.Password_1, false)) +
				(this.AccountNumber_1 == null ? "" : ",@AccountNumber_1=" + MyCode.Utils.valNull(this.AccountNumber_1, false)) +
				(this.Hash_1 == null ? "" : ",@Hash_1=" + MyCode.Utils.valNull(this.Hash_1, false)) +
				(this.Responsecode_1 == null ? "" : ",@Responsecode_1=" + MyCode.Utils.valNull(this.Responsecode_1, false)) +
				(this.Responsedesc_1 == null ? "" : ",@Responsedesc_1=" + MyCode.Utils.valNull(this.Responsedesc_1, false)) +
				(this.SenderFK_1.HasValue == false ? "" : ",@SenderFK_1=" + MyCode.Utils.valNull(this.SenderFK_1.ToString(), true)) +
				(this.SenderFK_2.HasValue == false ? "" : ",@SenderFK_2=" + MyCode.Utils.valNull(this.SenderFK_2.ToString(), true)) +
				(this.DrLedgerBal_1.HasValue == false ? "" : ",@DrLedgerBal_1=" + MyCode.Utils.valNull(this.DrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.DrLedgerBal_2.HasValue == false ? "" : ",@DrLedgerBal_2=" + MyCode.Utils.valNull(this.DrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.CrLedgerBal_1.HasValue == false ? "" : ",@CrLedgerBal_1=" + MyCode.Utils.valNull(this.CrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.CrLedgerBal_2.HasValue == false ? "" : ",@CrLedgerBal_2=" + MyCode.Utils.valNull(this.CrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.DrAvailBal_1.HasValue == false ? "" : ",@DrAvailBal_1=" + MyCode.Utils.valNull(this.DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.DrAvailBal_2.HasValue == false ? "" : ",@DrAvailBal_2=" + MyCode.Utils.valNull(this.DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.CrAvailBal_1.HasValue == false ? "" : ",@CrAvailBal_1=" + MyCode.Utils.valNull(this.CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.CrAvailBal_2.HasValue == false ? "" : ",@CrAvailBal_2=" + MyCode.Utils.valNull(this.CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(this.Ccy_1 == null ? "" : ",@Ccy_1=" + MyCode.Utils.valNull(this.Ccy_1, false)) +
				(this.BalDate_1.HasValue == false ? "" : ",@BalDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.BalDate_1))) +
				(this.BalDate_2.HasValue == false ? "" : ",@BalDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.BalDate_2)));
		}

		#endregion
	}
}
