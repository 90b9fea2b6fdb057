using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsStanbicAccountStmt_Search
    {			
		
		public string Search()
		    {
		        return
		@"EXEC " + SysDataSP + @" 
		@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @",
		@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
                          + (EntryID_1 == null ? "" : @"
		@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                          + (EntryID_2 == null ? "" : @"
		@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                          + (WsStanbicApiFK_1 == null ? "" : @"
		@WsStanbicApiFK_1=" + Utils.valNull(WsStanbicApiFK_1.ToString(), true))
                          + (WsStanbicApiFK_2 == null ? "" : @"
		@WsStanbicApiFK_2=" + Utils.valNull(WsStanbicApiFK_2.ToString(), true))
                          + (CustomerBankAccountFK_1 == null ? "" : @"
		@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
                          + (CustomerBankAccountFK_2 == null ? "" : @"
		@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
                          + (ModuleTranReferenceId_1 == null ? "" : @"
		@ModuleTranReferenceId_1=" + Utils.valNull(ModuleTranReferenceId_1.ToString(), false))
                          + (AccountNumber_1 == null ? "" : @"
		@AccountNumber_1=" + Utils.valNull(AccountNumber_1.ToString(), false))
                          + (StatementStartDate_1 == null ? "" : @"
		@StatementStartDate_1=" + Utils.valNull(Utils.ToDateString(StatementStartDate_1)))
                          + (StatementStartDate_2 == null ? "" : @"
		@StatementStartDate_2=" + Utils.valNull(Utils.ToDateString(StatementStartDate_2)))
                          + (StatementEndDate_1 == null ? "" : @"
		@StatementEndDate_1=" + Utils.valNull(Utils.ToDateString(StatementEndDate_1)))
                          + (StatementEndDate_2 == null ? "" : @"
		@StatementEndDate_2=" + Utils.valNull(Utils.ToDateString(StatementEndDate_2)))
                          + (IsTransactionListAscending_1 == null ? "" : @"
		@IsTransactionListAscending_1=" + Utils.valNull(IsTransactionListAscending_1.ToString(), true))
                          + (RequestDate_1 == null ? "" : @"
		@RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1)))
                          + (RequestDate_2 == null ? "" : @"
		@RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2)))
                          + (ResponseCode_1 == null ? "" : @"
		@ResponseCode_1=" + Utils.valNull(ResponseCode_1.ToString(), false))
                          + (ResponseStatus_1 == null ? "" : @"
		@ResponseStatus_1=" + Utils.valNull(ResponseStatus_1.ToString(), false))
                          + (ResponseDescription_1 == null ? "" : @"
		@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1.ToString(), false))
                          + (SinkTransactionRef_1 == null ? "" : @"
		@SinkTransactionRef_1=" + Utils.valNull(SinkTransactionRef_1.ToString(), false))
                          + (AccountName_1 == null ? "" : @"
		@AccountName_1=" + Utils.valNull(AccountName_1.ToString(), false))
                          + (AccountCurrency_1 == null ? "" : @"
		@AccountCurrency_1=" + Utils.valNull(AccountCurrency_1.ToString(), false))
                          + (BranchID_1 == null ? "" : @"
		@BranchID_1=" + Utils.valNull(BranchID_1.ToString(), false))
                          + (BranchName_1 == null ? "" : @"
		@BranchName_1=" + Utils.valNull(BranchName_1.ToString(), false))
                          + (StatementDatime_1 == null ? "" : @"
		@StatementDatime_1=" + Utils.valNull(Utils.ToDateString(StatementDatime_1)))
                          + (StatementDatime_2 == null ? "" : @"
		@StatementDatime_2=" + Utils.valNull(Utils.ToDateString(StatementDatime_2)))
                          + (DrOpeningBalance_1 == null ? "" : @"
		@DrOpeningBalance_1=" + Utils.valNull(DrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (DrOpeningBalance_2 == null ? "" : @"
		@DrOpeningBalance_2=" + Utils.valNull(DrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumDebitEntries_1 == null ? "" : @"
		@SumDebitEntries_1=" + Utils.valNull(SumDebitEntries_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumDebitEntries_2 == null ? "" : @"
		@SumDebitEntries_2=" + Utils.valNull(SumDebitEntries_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumCreditEntries_1 == null ? "" : @"
		@SumCreditEntries_1=" + Utils.valNull(SumCreditEntries_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumCreditEntries_2 == null ? "" : @"
		@SumCreditEntries_2=" + Utils.valNull(SumCreditEntries_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumLienEntries_1 == null ? "" : @"
		@SumLienEntries_1=" + Utils.valNull(SumLienEntries_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumLienEntries_2 == null ? "" : @"
		@SumLienEntries_2=" + Utils.valNull(SumLienEntries_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumUnclearedBalance_1 == null ? "" : @"
		@SumUnclearedBalance_1=" + Utils.valNull(SumUnclearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (SumUnclearedBalance_2 == null ? "" : @"
		@SumUnclearedBalance_2=" + Utils.valNull(SumUnclearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (DrAvailableBalance_1 == null ? "" : @"
		@DrAvailableBalance_1=" + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (DrAvailableBalance_2 == null ? "" : @"
		@DrAvailableBalance_2=" + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (AccountStatus_1 == null ? "" : @"
		@AccountStatus_1=" + Utils.valNull(AccountStatus_1.ToString(), false))
                          + (CurrencyCode_1 == null ? "" : @"
		@CurrencyCode_1=" + Utils.valNull(CurrencyCode_1.ToString(), false))
                          + (CrOpeningBalance_1 == null ? "" : @"
		@CrOpeningBalance_1=" + Utils.valNull(CrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (CrOpeningBalance_2 == null ? "" : @"
		@CrOpeningBalance_2=" + Utils.valNull(CrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (CrAvailableBalance_1 == null ? "" : @"
		@CrAvailableBalance_1=" + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (CrAvailableBalance_2 == null ? "" : @"
		@CrAvailableBalance_2=" + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (DrClosingBalance_1 == null ? "" : @"
		@DrClosingBalance_1=" + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (DrClosingBalance_2 == null ? "" : @"
		@DrClosingBalance_2=" + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (CrClosingBalance_1 == null ? "" : @"
		@CrClosingBalance_1=" + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                          + (CrClosingBalance_2 == null ? "" : @"
		@CrClosingBalance_2=" + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))				
        ;
		    }			
		
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "sp_app_WsSearch";
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _WsStanbicApiFK_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public int? WsStanbicApiFK_1 { get { return _WsStanbicApiFK_1; } set { _WsStanbicApiFK_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _WsStanbicApiFK_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public int? WsStanbicApiFK_2 { get { return _WsStanbicApiFK_2; } set { _WsStanbicApiFK_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _CustomerBankAccountFK_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public int? CustomerBankAccountFK_1 { get { return _CustomerBankAccountFK_1; } set { _CustomerBankAccountFK_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _CustomerBankAccountFK_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public int? CustomerBankAccountFK_2 { get { return _CustomerBankAccountFK_2; } set { _CustomerBankAccountFK_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ModuleTranReferenceId_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ModuleTranReferenceId_1 { get { return _ModuleTranReferenceId_1; } set { _ModuleTranReferenceId_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ModuleTranReferenceId_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ModuleTranReferenceId_2 { get { return _ModuleTranReferenceId_2; } set { _ModuleTranReferenceId_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountNumber_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountNumber_1 { get { return _AccountNumber_1; } set { _AccountNumber_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountNumber_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountNumber_2 { get { return _AccountNumber_2; } set { _AccountNumber_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _StatementStartDate_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? StatementStartDate_1 { get { return _StatementStartDate_1; } set { _StatementStartDate_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _StatementStartDate_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? StatementStartDate_2 { get { return _StatementStartDate_2; } set { _StatementStartDate_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _StatementEndDate_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? StatementEndDate_1 { get { return _StatementEndDate_1; } set { _StatementEndDate_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _StatementEndDate_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? StatementEndDate_2 { get { return _StatementEndDate_2; } set { _StatementEndDate_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool? _IsTransactionListAscending_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public bool? IsTransactionListAscending_1 { get { return _IsTransactionListAscending_1; } set { _IsTransactionListAscending_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool? _IsTransactionListAscending_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public bool? IsTransactionListAscending_2 { get { return _IsTransactionListAscending_2; } set { _IsTransactionListAscending_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _RequestDate_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? RequestDate_1 { get { return _RequestDate_1; } set { _RequestDate_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _RequestDate_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? RequestDate_2 { get { return _RequestDate_2; } set { _RequestDate_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ResponseCode_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ResponseCode_1 { get { return _ResponseCode_1; } set { _ResponseCode_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ResponseCode_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ResponseCode_2 { get { return _ResponseCode_2; } set { _ResponseCode_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ResponseStatus_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ResponseStatus_1 { get { return _ResponseStatus_1; } set { _ResponseStatus_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ResponseStatus_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ResponseStatus_2 { get { return _ResponseStatus_2; } set { _ResponseStatus_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ResponseDescription_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ResponseDescription_1 { get { return _ResponseDescription_1; } set { _ResponseDescription_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ResponseDescription_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string ResponseDescription_2 { get { return _ResponseDescription_2; } set { _ResponseDescription_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _SinkTransactionRef_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string SinkTransactionRef_1 { get { return _SinkTransactionRef_1; } set { _SinkTransactionRef_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _SinkTransactionRef_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string SinkTransactionRef_2 { get { return _SinkTransactionRef_2; } set { _SinkTransactionRef_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountName_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountName_1 { get { return _AccountName_1; } set { _AccountName_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountName_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountName_2 { get { return _AccountName_2; } set { _AccountName_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountCurrency_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountCurrency_1 { get { return _AccountCurrency_1; } set { _AccountCurrency_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountCurrency_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountCurrency_2 { get { return _AccountCurrency_2; } set { _AccountCurrency_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _BranchID_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string BranchID_1 { get { return _BranchID_1; } set { _BranchID_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _BranchID_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string BranchID_2 { get { return _BranchID_2; } set { _BranchID_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _BranchName_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string BranchName_1 { get { return _BranchName_1; } set { _BranchName_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _BranchName_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string BranchName_2 { get { return _BranchName_2; } set { _BranchName_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _StatementDatime_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? StatementDatime_1 { get { return _StatementDatime_1; } set { _StatementDatime_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _StatementDatime_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public DateTime? StatementDatime_2 { get { return _StatementDatime_2; } set { _StatementDatime_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _DrOpeningBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? DrOpeningBalance_1 { get { return _DrOpeningBalance_1; } set { _DrOpeningBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _DrOpeningBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? DrOpeningBalance_2 { get { return _DrOpeningBalance_2; } set { _DrOpeningBalance_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumDebitEntries_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumDebitEntries_1 { get { return _SumDebitEntries_1; } set { _SumDebitEntries_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumDebitEntries_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumDebitEntries_2 { get { return _SumDebitEntries_2; } set { _SumDebitEntries_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumCreditEntries_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumCreditEntries_1 { get { return _SumCreditEntries_1; } set { _SumCreditEntries_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumCreditEntries_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumCreditEntries_2 { get { return _SumCreditEntries_2; } set { _SumCreditEntries_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumLienEntries_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumLienEntries_1 { get { return _SumLienEntries_1; } set { _SumLienEntries_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumLienEntries_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumLienEntries_2 { get { return _SumLienEntries_2; } set { _SumLienEntries_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumUnclearedBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumUnclearedBalance_1 { get { return _SumUnclearedBalance_1; } set { _SumUnclearedBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _SumUnclearedBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? SumUnclearedBalance_2 { get { return _SumUnclearedBalance_2; } set { _SumUnclearedBalance_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _DrAvailableBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? DrAvailableBalance_1 { get { return _DrAvailableBalance_1; } set { _DrAvailableBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _DrAvailableBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? DrAvailableBalance_2 { get { return _DrAvailableBalance_2; } set { _DrAvailableBalance_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountStatus_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountStatus_1 { get { return _AccountStatus_1; } set { _AccountStatus_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _AccountStatus_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string AccountStatus_2 { get { return _AccountStatus_2; } set { _AccountStatus_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _CurrencyCode_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string CurrencyCode_1 { get { return _CurrencyCode_1; } set { _CurrencyCode_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _CurrencyCode_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public string CurrencyCode_2 { get { return _CurrencyCode_2; } set { _CurrencyCode_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _CrOpeningBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? CrOpeningBalance_1 { get { return _CrOpeningBalance_1; } set { _CrOpeningBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _CrOpeningBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? CrOpeningBalance_2 { get { return _CrOpeningBalance_2; } set { _CrOpeningBalance_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _CrAvailableBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? CrAvailableBalance_1 { get { return _CrAvailableBalance_1; } set { _CrAvailableBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _CrAvailableBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? CrAvailableBalance_2 { get { return _CrAvailableBalance_2; } set { _CrAvailableBalance_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _DrClosingBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? DrClosingBalance_1 { get { return _DrClosingBalance_1; } set { _DrClosingBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _DrClosingBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? DrClosingBalance_2 { get { return _DrClosingBalance_2; } set { _DrClosingBalance_2 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _CrClosingBalance_1;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? CrClosingBalance_1 { get { return _CrClosingBalance_1; } set { _CrClosingBalance_1 = value; } }
		#endif

           [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		decimal? _CrClosingBalance_2;
		#if REPEAT // built in WsStanbicAccountStmt_Search.Criteria.cs
		public decimal? CrClosingBalance_2 { get { return _CrClosingBalance_2; } set { _CrClosingBalance_2 = value; } }
		#endif
							
    }
}
