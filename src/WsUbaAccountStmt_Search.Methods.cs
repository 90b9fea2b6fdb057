using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUbaAccountStmt_Search
    {
        #region Protected/Priavte Variables

        #endregion

        #region Properties

        public string SysDataSP { private get; set; } = "SP_WsUbaAccountStmt_SearchDataBind";

        #endregion

        #region Public Methods

        #if REPEAT // built in WsUbaAccountStmt_Search.cs
        public string Search()
        {
            return " EXEC " + SysDataSP + " @iErpUserEntryFk = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ((EntryID_1.HasValue) ? ",@iEntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + ((EntryID_2.HasValue) ? ",@iEntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    + ((WsUbaApiFK_1.HasValue) ? ",@iWsUbaApiFK_1 = " + MyCode.Utils.valNull(WsUbaApiFK_1.ToString(), true) : "")
                    + ((WsUbaApiFK_2.HasValue) ? ",@iWsUbaApiFK_2 = " + MyCode.Utils.valNull(WsUbaApiFK_2.ToString(), true) : "")
                    + ((CustomerBankAccountFK_1.HasValue) ? ",@iCustomerBankAccountFK_1 = " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
                    + ((CustomerBankAccountFK_2.HasValue) ? ",@iCustomerBankAccountFK_2 = " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")
                    + ((AccountNumber_1 != null) ? ",@sAccountNumber_1 =  " + MyCode.Utils.valNull(AccountNumber_1) : "")
                    + ((StartDate_1.HasValue) ? ",@dtStartDate_1 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)) : "")
                    + ((StartDate_2.HasValue) ? ",@dtStartDate_2 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)) : "")
                    + ((EndDate_1.HasValue) ? ",@dtEndDate_1 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1)) : "")
                    + ((EndDate_2.HasValue) ? ",@dtEndDate_2 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2)) : "")
                    + ((ProcessingCode_1 != null) ? ",@sProcessingCode_1 =  " + MyCode.Utils.valNull(ProcessingCode_1) : "")
                    + ((CurrencyCode_1 != null) ? ",@sCurrencyCode_1 =  " + MyCode.Utils.valNull(CurrencyCode_1) : "")
                    + ((CountryCode_1 != null) ? ",@sCountryCode_1 =  " + MyCode.Utils.valNull(CountryCode_1) : "")
                    + ((NumTrans_1.HasValue) ? ",@iNumTrans_1 = " + MyCode.Utils.valNull(NumTrans_1.ToString(), true) : "")
                    + ((NumTrans_2.HasValue) ? ",@iNumTrans_2 = " + MyCode.Utils.valNull(NumTrans_2.ToString(), true) : "")
                    + ((RequestDate_1.HasValue) ? ",@dtRequestDate_1 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1)) : "")
                    + ((RequestDate_2.HasValue) ? ",@dtRequestDate_2 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2)) : "")
                    + ((ResponseCode_1 != null) ? ",@sResponseCode_1 =  " + MyCode.Utils.valNull(ResponseCode_1) : "")
                    + ((DateConfirmed_1.HasValue) ? ",@dtDateConfirmed_1 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)) : "")
                    + ((DateConfirmed_2.HasValue) ? ",@dtDateConfirmed_2 =  " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)) : "")
                    + ((CustomerMandateFK_1.HasValue) ? ",@iCustomerMandateFK_1 = " + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true) : "")
                    + ((CustomerMandateFK_2.HasValue) ? ",@iCustomerMandateFK_2 = " + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true) : "")
                    + ((IppFundingAccountFK_1.HasValue) ? ",@iIppFundingAccountFK_1 = " + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")
                    + ((IppFundingAccountFK_2.HasValue) ? ",@iIppFundingAccountFK_2 = " + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")
                    + ((DrAvailableBalance_1.HasValue) ? ",@cDrAvailableBalance_1 = " + MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + ((DrAvailableBalance_2.HasValue) ? ",@cDrAvailableBalance_2 = " + MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + ((CrAvailableBalance_1.HasValue) ? ",@cCrAvailableBalance_1 = " + MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + ((CrAvailableBalance_2.HasValue) ? ",@cCrAvailableBalance_2 = " + MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    ;
        }
        #endif

        #endregion


    }
}
