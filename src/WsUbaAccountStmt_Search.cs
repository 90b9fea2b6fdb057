using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class WsUbaAccountStmt_Search
    {
        #region Class Properties

        #if REPEAT // built in WsUbaAccountStmt_Search.Criteria.cs
        [JsonIgnore]
        public   int? EntryID_1 { get; set; }
        [JsonIgnore]
        public  int? EntryID_2 { get; set; }
        [JsonIgnore]
        public  int? WsUbaApiFK_1 { get; set; }
        [JsonIgnore]
        public  int? WsUbaApiFK_2 { get; set; }
        [JsonIgnore]
        public  int? CustomerBankAccountFK_1 { get; set; }
        [JsonIgnore]
        public  int? CustomerBankAccountFK_2 { get; set; }
        [JsonIgnore]
        public  string AccountNumber_1 { get; set; }
        [JsonIgnore]
        public  string AccountNumber_2 { get; set; }
        [JsonIgnore]
        public  System.DateTime? StartDate_1 { get; set; }
        [JsonIgnore]
        public  System.DateTime? StartDate_2 { get; set; }
        [JsonIgnore]
        public  System.DateTime? EndDate_1 { get; set; }
        [JsonIgnore]
        public  System.DateTime? EndDate_2 { get; set; }
        [JsonIgnore]
        public  string ProcessingCode_1 { get; set; }
        [JsonIgnore]
        public  string ProcessingCode_2 { get; set; }
        [JsonIgnore]
        public  string CurrencyCode_1 { get; set; }
        [JsonIgnore]
        public  string CurrencyCode_2 { get; set; }
        [JsonIgnore]
        public  string CountryCode_1 { get; set; }
        [JsonIgnore]
        public  string CountryCode_2 { get; set; }
        [JsonIgnore]
        public  int? NumTrans_1 { get; set; }
        [JsonIgnore]
        public  int? NumTrans_2 { get; set; }
        [JsonIgnore]
        public  System.DateTime? RequestDate_1 { get; set; }
        [JsonIgnore]
        public  System.DateTime? RequestDate_2 { get; set; }
        [JsonIgnore]
        public  string ResponseCode_1 { get; set; }
        [JsonIgnore]
        public  string ResponseCode_2 { get; set; }
        [JsonIgnore]
        public  System.DateTime? DateConfirmed_1 { get; set; }
        [JsonIgnore]
        public  System.DateTime? DateConfirmed_2 { get; set; }
        [JsonIgnore]
        public  int? CustomerMandateFK_1 { get; set; }
        [JsonIgnore]
        public  int? CustomerMandateFK_2 { get; set; }
        [JsonIgnore]
        public  int? IppFundingAccountFK_1 { get; set; }
        [JsonIgnore]
        public  int? IppFundingAccountFK_2 { get; set; }
        [JsonIgnore]
        public  decimal? DrAvailableBalance_1 { get; set; }
        [JsonIgnore]
        public  decimal? DrAvailableBalance_2 { get; set; }
        [JsonIgnore]
        public  decimal? CrAvailableBalance_1 { get; set; }
        [JsonIgnore]
        public  decimal? CrAvailableBalance_2 { get; set; }
        #endif
        #endregion
        string _SysDataSP = "dbo.[WB_SQL_cwb5_ws_uba_account_stmt_search_1]";
        #if REPEAT // built in WsUbaAccountStmt_Search.Methods.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            string sqlString =
            "declare @SysDataSP nvarchar(max) = N'" + (SysDataSP ?? "").Replace("'", "''") + "'; " +

            "declare @entry_user_id bigint = "  + Utils.GetSessionValue(Sessions.UserEntryID, "null--")  +   "; " +
            "declare @session_id uniqueidentifier = '"   +  Utils.GetSessionValue(Sessions.SessionID, "null--") +    "'; " +
            (EntryID_1 == null ? "" : "declare @entry_id_1 bigint = " + Utils.valNull(EntryID_1.ToString(), true) + "; ") +
(EntryID_2 == null ? "" : "declare @entry_id_2 bigint = " + Utils.valNull(EntryID_2.ToString(), true) + "; ") +
(WsUbaApiFK_1 == null ? "" : "declare @ws_uba_api_fk_1 bigint = " + Utils.valNull(WsUbaApiFK_1.ToString(), true) + "; ") +
(WsUbaApiFK_2 == null ? "" : "declare @ws_uba_api_fk_2 bigint = " + Utils.valNull(WsUbaApiFK_2.ToString(), true) + "; ") +
(CustomerBankAccountFK_1 == null ? "" : "declare @customer_bank_account_fk_1 bigint = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + "; ") +
(CustomerBankAccountFK_2 == null ? "" : "declare @customer_bank_account_fk_2 bigint = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + "; ") +
(AccountNumber_1 == null ? "" : "declare @account_number_1 nvarchar(max) = N" + Utils.valNull(AccountNumber_1, false) + "; ") +
(StartDate_1 == null ? "" : "declare @start_date_1 date = " + Utils.valNull(Utils.ToDateString(StartDate_1)) + "; ") +
(StartDate_2 == null ? "" : "declare @start_date_2 date = " + Utils.valNull(Utils.ToDateString(StartDate_2)) + "; ") +
(EndDate_1 == null ? "" : "declare @end_date_1 date = " + Utils.valNull(Utils.ToDateString(EndDate_1)) + "; ") +
(EndDate_2 == null ? "" : "declare @end_date_2 date = " + Utils.valNull(Utils.ToDateString(EndDate_2)) + "; ") +
(ProcessingCode_1 == null ? "" : "declare @processing_code_1 nvarchar(max) = N" + Utils.valNull(ProcessingCode_1, false) + "; ") +
(CurrencyCode_1 == null ? "" : "declare @currency_code_1 nvarchar(max) = N" + Utils.valNull(CurrencyCode_1, false) + "; ") +
(CountryCode_1 == null ? "" : "declare @country_code_1 nvarchar(max) = N" + Utils.valNull(CountryCode_1, false) + "; ") +
(NumTrans_1 == null ? "" : "declare @num_trans_1 bigint = " + Utils.valNull(NumTrans_1.ToString(), true) + "; ") +
(NumTrans_2 == null ? "" : "declare @num_trans_2 bigint = " + Utils.valNull(NumTrans_2.ToString(), true) + "; ") +
(RequestDate_1 == null ? "" : "declare @request_date_1 date = " + Utils.valNull(Utils.ToDateString(RequestDate_1)) + "; ") +
(RequestDate_2 == null ? "" : "declare @request_date_2 date = " + Utils.valNull(Utils.ToDateString(RequestDate_2)) + "; ") +
(ResponseCode_1 == null ? "" : "declare @response_code_1 nvarchar(max) = N" + Utils.valNull(ResponseCode_1, false) + "; ") +
(DateConfirmed_1 == null ? "" : "declare @date_confirmed_1 date = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)) + "; ") +
(DateConfirmed_2 == null ? "" : "declare @date_confirmed_2 date = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)) + "; ") +
(CustomerMandateFK_1 == null ? "" : "declare @customer_mandate_fk_1 bigint = " + Utils.valNull(CustomerMandateFK_1.ToString(), true) + "; ") +
(CustomerMandateFK_2 == null ? "" : "declare @customer_mandate_fk_2 bigint = " + Utils.valNull(CustomerMandateFK_2.ToString(), true) + "; ") +
(IppFundingAccountFK_1 == null ? "" : "declare @ipp_funding_account_fk_1 bigint = " + Utils.valNull(IppFundingAccountFK_1.ToString(), true) + "; ") +
(IppFundingAccountFK_2 == null ? "" : "declare @ipp_funding_account_fk_2 bigint = " + Utils.valNull(IppFundingAccountFK_2.ToString(), true) + "; ") +
(DrAvailableBalance_1 == null ? "" : "declare @dr_available_balance_1 numeric(19, 3) = " + Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "; ") +
(DrAvailableBalance_2 == null ? "" : "declare @dr_available_balance_2 numeric(19, 3) = " + Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "; ") +
(CrAvailableBalance_1 == null ? "" : "declare @cr_available_balance_1 numeric(19, 3) = " + Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "; ") +
(CrAvailableBalance_2 == null ? "" : "declare @cr_available_balance_2 numeric(19, 3) = " + Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "; ") +
"";


            return sqlString;

        }
    }
}
