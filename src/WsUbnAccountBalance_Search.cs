using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
namespace ErpWeb.Services.Models

{
    public partial class WsUbnAccountBalance_Search {
        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string SysDataSP{ private get; set;} = "exec sp_11003684 0,0,0,0,0";
        public int? EntryID_1{ get; set;}
        public int? EntryID_2{ get; set;}
        public int? WsUbnAuthorizationTokenFK_1{ get; set;}
        public int? WsUbnAuthorizationTokenFK_2{ get; set;}
        public int? CustomerBankAccountFK_1{ get; set;}
        public int? CustomerBankAccountFK_2{ get; set;}
        public DateTime? RequestDate_1{ get; set;}
        public DateTime? RequestDate_2{ get; set;}
        public DateTime? ResponseDate_1{ get; set;}
        public DateTime? ResponseDate_2{ get; set;}
        public string AccountCurrency_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string AccountName_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string AccountNo_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string AccountProduct_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string AccountStatus_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? AmountHold_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? AmountHold_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? AvailableBalanceToWithdraw_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? AvailableBalanceToWithdraw_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? DrClearedBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? DrClearedBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? CrClearedBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? CrClearedBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string dAUE_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public bool? FlagStaff_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public bool? FlgEmployeeAccount_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public bool? HasCot_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public bool? HasImage_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? Lodgements_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? Lodgements_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? NetBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? NetBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public int? NoOfLodgements_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public int? NoOfLodgements_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public int? NoOfWithdrawals_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public int? NoOfWithdrawals_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? OdLimit_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? OdLimit_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? TotalBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? TotalBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? UnclearedBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? UnclearedBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? Withdrawals_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? Withdrawals_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string ResponseCode_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public string ErrorMessage_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? DrClosingBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? DrClosingBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? CrClosingBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? CrClosingBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? DrOpeningBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? DrOpeningBalance_2{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? CrOpeningBalance_1{ get; set;}
        #endif

        #if REPEAT // built in WsUbnAccountBalance_Search.Criteria.cs
        public decimal? CrOpeningBalance_2{ get; set;}
        #endif

        public string Search()
        {
            return SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) 
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                + "" + ", " + Utils.valNull(EntryID_1?.ToString(), true)
                + "" + ", " + Utils.valNull(EntryID_2?.ToString(), true)
                + "" + ", " + Utils.valNull(WsUbnAuthorizationTokenFK_1?.ToString(), true)
                + "" + ", " + Utils.valNull(WsUbnAuthorizationTokenFK_2?.ToString(), true)
                + "" + ", " + Utils.valNull(CustomerBankAccountFK_1?.ToString(), true)
                + "" + ", " + Utils.valNull(CustomerBankAccountFK_2?.ToString(), true)
                + "" + ", " + Utils.valNull(Utils.ToDateString(RequestDate_1))
                + "" + ", " + Utils.valNull(Utils.ToDateString(RequestDate_2))
                + "" + ", " + Utils.valNull(Utils.ToDateString(ResponseDate_1))
                + "" + ", " + Utils.valNull(Utils.ToDateString(ResponseDate_2))
                + "" + ", " + Utils.valNull(AccountCurrency_1)
                + "" + ", " + Utils.valNull(AccountName_1)
                + "" + ", " + Utils.valNull(AccountNo_1)
                + "" + ", " + Utils.valNull(AccountProduct_1)
                + "" + ", " + Utils.valNull(AccountStatus_1)
                + "" + ", " + Utils.valNull(AmountHold_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(AmountHold_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(AvailableBalanceToWithdraw_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(AvailableBalanceToWithdraw_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(DrClearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(DrClearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(CrClearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(CrClearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(dAUE_1)
                + "" + ", " + Utils.valNull(FlagStaff_1?.ToString(), true)
                + "" + ", " + Utils.valNull(FlgEmployeeAccount_1?.ToString(), true)
                + "" + ", " + Utils.valNull(HasCot_1?.ToString(), true)
                + "" + ", " + Utils.valNull(HasImage_1?.ToString(), true)
                + "" + ", " + Utils.valNull(Lodgements_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(Lodgements_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(NetBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(NetBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(NoOfLodgements_1?.ToString(), true)
                + "" + ", " + Utils.valNull(NoOfLodgements_2?.ToString(), true)
                + "" + ", " + Utils.valNull(NoOfWithdrawals_1?.ToString(), true)
                + "" + ", " + Utils.valNull(NoOfWithdrawals_2?.ToString(), true)
                + "" + ", " + Utils.valNull(OdLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(OdLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(TotalBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(TotalBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(UnclearedBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(UnclearedBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(Withdrawals_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(Withdrawals_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(ResponseCode_1)
                + "" + ", " + Utils.valNull(ErrorMessage_1)
                + "" + ", " + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(DrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(DrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(CrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "" + ", " + Utils.valNull(CrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                
                ;
        }
    }
}
