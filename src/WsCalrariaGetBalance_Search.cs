using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generated Model - will be overriden if exists and RegenerateModels = True.
    /// Copy to ModelsPartial folders to persist
    /// </summary>
    public partial class WsCalrariaGetBalance_Search
    {
        /*----------------------------------
         * START: SEARCH OPTIONS  
         * 
         *----------------------------------*/

        public WsCalrariaGetBalance_Search()
        {
        }

        private string _SysDataSP = "[Erp.WsCalrariaGetBalance_Search]";

        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        #endif


        /// <summary>
        /// EntryID Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif
        /// <summary>
        /// WsCalrariaApiFK Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public int? WsCalrariaApiFK_1 { get; set; }
        #endif
        /// <summary>
        /// AppId Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AppId_1 { get; set; }
        #endif
        /// <summary>
        /// AppKey Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AppKey_1 { get; set; }
        #endif
        /// <summary>
        /// AccountNumber Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AccountNumber_1 { get; set; }
        #endif
        /// <summary>
        /// BalanceDate Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public DateTime? BalanceDate_1 { get; set; }
        #endif
        /// <summary>
        /// StatusCode Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string StatusCode_1 { get; set; }
        #endif
        /// <summary>
        /// StatusMessage Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string StatusMessage_1 { get; set; }
        #endif
        /// <summary>
        /// DrAvailableBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? DrAvailableBalance_1 { get; set; }
        #endif
        /// <summary>
        /// AccountName Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AccountName_1 { get; set; }
        #endif
        /// <summary>
        /// Nuban Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string Nuban_1 { get; set; }
        #endif
        /// <summary>
        /// BankSortCode Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string BankSortCode_1 { get; set; }
        #endif
        /// <summary>
        /// AccountCurrency Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AccountCurrency_1 { get; set; }
        #endif
        /// <summary>
        /// DateOfBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public DateTime? DateOfBalance_1 { get; set; }
        #endif
        /// <summary>
        /// CustomerBankAccountFK Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public int? CustomerBankAccountFK_1 { get; set; }
        #endif
        /// <summary>
        /// CrAvailableBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? CrAvailableBalance_1 { get; set; }
        #endif
        /// <summary>
        /// DrBookBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? DrBookBalance_1 { get; set; }
        #endif
        /// <summary>
        /// CrBookBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? CrBookBalance_1 { get; set; }
        #endif

        /// <summary>
        /// EntryID Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif
        /// <summary>
        /// WsCalrariaApiFK Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public int? WsCalrariaApiFK_2 { get; set; }
        #endif
        /// <summary>
        /// AppId Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AppId_2 { get; set; }
        #endif
        /// <summary>
        /// AppKey Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AppKey_2 { get; set; }
        #endif
        /// <summary>
        /// AccountNumber Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AccountNumber_2 { get; set; }
        #endif
        /// <summary>
        /// BalanceDate Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public DateTime? BalanceDate_2 { get; set; }
        #endif
        /// <summary>
        /// StatusCode Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string StatusCode_2 { get; set; }
        #endif
        /// <summary>
        /// StatusMessage Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string StatusMessage_2 { get; set; }
        #endif
        /// <summary>
        /// DrAvailableBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? DrAvailableBalance_2 { get; set; }
        #endif
        /// <summary>
        /// AccountName Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AccountName_2 { get; set; }
        #endif
        /// <summary>
        /// Nuban Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string Nuban_2 { get; set; }
        #endif
        /// <summary>
        /// BankSortCode Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string BankSortCode_2 { get; set; }
        #endif
        /// <summary>
        /// AccountCurrency Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public string AccountCurrency_2 { get; set; }
        #endif
        /// <summary>
        /// DateOfBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public DateTime? DateOfBalance_2 { get; set; }
        #endif
        /// <summary>
        /// CustomerBankAccountFK Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public int? CustomerBankAccountFK_2 { get; set; }
        #endif
        /// <summary>
        /// CrAvailableBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? CrAvailableBalance_2 { get; set; }
        #endif
        /// <summary>
        /// DrBookBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? DrBookBalance_2 { get; set; }
        #endif
        /// <summary>
        /// CrBookBalance Property
        /// </summary>
        #if REPEAT // built in WsCalrariaGetBalance_Search.Criteria.cs
        public decimal? CrBookBalance_2 { get; set; }
        #endif



        /*----------------------------------
         * END: SEARCH OPTIONS 
         *----------------------------------*/


        public string Search()
        {
            return SysDataSP
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))


                + (EntryID_1 != null ? (", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) ) : "")
                + ( EntryID_2 != null ? (", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) ) : "")

                + (WsCalrariaApiFK_1 != null ? ( ", @WsCalrariaApiFK_1 = " + MyCode.Utils.valNull(WsCalrariaApiFK_1.ToString(), true) ) : "")
                + (WsCalrariaApiFK_2 != null ? ( ", @WsCalrariaApiFK_2 = " + MyCode.Utils.valNull(WsCalrariaApiFK_2.ToString(), true) ) : "")

                + (AppId_1 != null ? ( ", @AppId_1 = " + MyCode.Utils.valNull(AppId_1, false)) : "" )
                + (AppKey_1 != null ? ( ", @AppKey_1 = " + MyCode.Utils.valNull(AppKey_1, false)) : "" )
                + (AccountNumber_1 != null ? ( ", @AccountNumber_1 = " + MyCode.Utils.valNull(AccountNumber_1, false)) : "" )
                + (BalanceDate_1 != null ? ( ", @BalanceDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BalanceDate_1))) : "" )
                + (BalanceDate_2 != null ? ( ", @BalanceDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BalanceDate_2))) : "" )

                + (StatusCode_1 != null ? ( ", @StatusCode_1 = " + MyCode.Utils.valNull(StatusCode_1, false)) : "" )
                + (StatusMessage_1 != null ? ( ", @StatusMessage_1 = " + MyCode.Utils.valNull(StatusMessage_1, false)) : "" )
                + (DrAvailableBalance_1 != null ? ( ", @DrAvailableBalance_1 = " + MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")
                + ( DrAvailableBalance_2 != null ? (", @DrAvailableBalance_2 = " + MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")

                + (AccountName_1 != null ? ( ", @AccountName_1 = " + MyCode.Utils.valNull(AccountName_1, false)) : "" )
                + (Nuban_1 != null ? ( ", @Nuban_1 = " + MyCode.Utils.valNull(Nuban_1, false)) : "" )
                + (BankSortCode_1 != null ? ( ", @BankSortCode_1 = " + MyCode.Utils.valNull(BankSortCode_1, false)) : "" )
                + (AccountCurrency_1 != null ? ( ", @AccountCurrency_1 = " + MyCode.Utils.valNull(AccountCurrency_1, false)) : "" )
                + (DateOfBalance_1 != null ? ( ", @DateOfBalance_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfBalance_1))) : "" )
                + (DateOfBalance_2 != null ? ( ", @DateOfBalance_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfBalance_2))) : "" )

                + (CustomerBankAccountFK_1 != null ? ( ", @CustomerBankAccountFK_1 = " + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) ) : "")
                + ( CustomerBankAccountFK_2 != null ? (", @CustomerBankAccountFK_2 = " + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) ) : "")
                + (CrAvailableBalance_1 != null ? ( ", @CrAvailableBalance_1 = " + MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")
                + ( CrAvailableBalance_2 != null ? (", @CrAvailableBalance_2 = " + MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")

                + (DrBookBalance_1 != null ? ( ", @DrBookBalance_1 = " + MyCode.Utils.valNull(DrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")
                + ( DrBookBalance_2 != null ? (", @DrBookBalance_2 = " + MyCode.Utils.valNull(DrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")
                + (CrBookBalance_1 != null ? ( ", @CrBookBalance_1 = " + MyCode.Utils.valNull(CrBookBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")
                + ( CrBookBalance_2 != null ? (", @CrBookBalance_2 = " + MyCode.Utils.valNull(CrBookBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) : "")
                ;
        }


    }
}
