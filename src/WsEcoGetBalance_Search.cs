using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Net.Http;
    using System.Web;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;

    public partial class WsEcoGetBalance_Search
    {

	#region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsEcoApiFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsEcoApiFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AppId_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AppId_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AppKey_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AppKey_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountNumber_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountNumber_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _BalanceDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _BalanceDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _StatusCode_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _StatusCode_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _StatusMessage_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _StatusMessage_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrAvailableBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrAvailableBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrAvailableBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrAvailableBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Nuban_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Nuban_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _BankSortCode_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _BankSortCode_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountCurrency_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _AccountCurrency_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateOfBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateOfBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrBookBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrBookBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrBookBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrBookBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_2;

	#endregion

	#region SysData

	private String _SysDataSP = "dbo.WsEcoGetBalance_X";

	#if REPEAT // built in WsEcoGetBalance_Search.Criteria.cs
	public String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	public String Search()
	{
		return "EXEC " + SysDataSP + 
		" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + 
		", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
		(!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
		(!WsEcoApiFK_1.HasValue ? "" : ", @WsEcoApiFK_1 = " + Utils.valNull(WsEcoApiFK_1.ToString(), true)) +
		(!WsEcoApiFK_2.HasValue ? "" : ", @WsEcoApiFK_2 = " + Utils.valNull(WsEcoApiFK_2.ToString(), true)) +
		(AppId_1 == null ? "" : ", @AppId_1 = " + Utils.valNull(AppId_1, false)) +
		(AppKey_1 == null ? "" : ", @AppKey_1 = " + Utils.valNull(AppKey_1, false)) +
		(AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false)) +
		(!BalanceDate_1.HasValue ? "" : ", @BalanceDate_1 = " + Utils.valNull(Utils.ToDateString(BalanceDate_1))) + 
		(!BalanceDate_2.HasValue ? "" : ", @BalanceDate_2 = " + Utils.valNull(Utils.ToDateString(BalanceDate_2))) + 
		(StatusCode_1 == null ? "" : ", @StatusCode_1 = " + Utils.valNull(StatusCode_1, false)) +
		(StatusMessage_1 == null ? "" : ", @StatusMessage_1 = " + Utils.valNull(StatusMessage_1, false)) +
		(!DrAvailableBalance_1.HasValue ? "" : ", @DrAvailableBalance_1 = " + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!DrAvailableBalance_2.HasValue ? "" : ", @DrAvailableBalance_2 = " + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!CrAvailableBalance_1.HasValue ? "" : ", @CrAvailableBalance_1 = " + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!CrAvailableBalance_2.HasValue ? "" : ", @CrAvailableBalance_2 = " + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(AccountName_1 == null ? "" : ", @AccountName_1 = " + Utils.valNull(AccountName_1, false)) +
		(Nuban_1 == null ? "" : ", @Nuban_1 = " + Utils.valNull(Nuban_1, false)) +
		(BankSortCode_1 == null ? "" : ", @BankSortCode_1 = " + Utils.valNull(BankSortCode_1, false)) +
		(AccountCurrency_1 == null ? "" : ", @AccountCurrency_1 = " + Utils.valNull(AccountCurrency_1, false)) +
		(!DateOfBalance_1.HasValue ? "" : ", @DateOfBalance_1 = " + Utils.valNull(Utils.ToDateString(DateOfBalance_1))) + 
		(!DateOfBalance_2.HasValue ? "" : ", @DateOfBalance_2 = " + Utils.valNull(Utils.ToDateString(DateOfBalance_2))) + 
		(!DrBookBalance_1.HasValue ? "" : ", @DrBookBalance_1 = " + Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!DrBookBalance_2.HasValue ? "" : ", @DrBookBalance_2 = " + Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!CrBookBalance_1.HasValue ? "" : ", @CrBookBalance_1 = " + Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!CrBookBalance_2.HasValue ? "" : ", @CrBookBalance_2 = " + Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
		(!CustomerBankAccountFK_1.HasValue ? "" : ", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
		(!CustomerBankAccountFK_2.HasValue ? "" : ", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) 
		;
	}
	#endif
	#endregion

    }
}
