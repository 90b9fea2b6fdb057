using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class WsAccessAccountBalance_Search
    {
        #if REPEAT // built in WsAccessAccountBalance_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsAccessAuthorizationTokenFK_1 { get; set; }
        public int? WsAccessAuthorizationTokenFK_2 { get; set; }
        public string BatchId_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public DateTime? ResponseDate_1 { get; set; }
        public DateTime? ResponseDate_2 { get; set; }
        public string Ccy_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public string BankSortcode_1 { get; set; }
        public decimal? DrAvailBal_1 { get; set; }
        public decimal? DrAvailBal_2 { get; set; }
        public decimal? CrAvailBal_1 { get; set; }
        public decimal? CrAvailBal_2 { get; set; }
        public int? TraceID_1 { get; set; }
        public int? TraceID_2 { get; set; }
        public string Hash_1 { get; set; }
        public int? SessionId_1 { get; set; }
        public int? SessionId_2 { get; set; }
        public string ResponseCode_1 { get; set; }
        public string ResponseMsg_1 { get; set; }
        public string ResponseDesc_1 { get; set; }
        public decimal? DrBookBal_1 { get; set; }
        public decimal? DrBookBal_2 { get; set; }
        public decimal? CrBookBal_1 { get; set; }
        public decimal? CrBookBal_2 { get; set; }
        private string _SysDataSP = "SysDataSP_Model";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsAccessAccountBalance_Search.Criteria.cs
        public string Search()
        {
            return @"select dbo.ufn_CONVERT_toDATETIME('" + SysDataSP + @"','LIST',null,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 == null ? "" : @",'EntryID_1'," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : @",'EntryID_2'," + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (WsAccessAuthorizationTokenFK_1 == null ? "" : @",'WsAccessAuthorizationTokenFK_1'," + ErpWeb.Services.MyCode.Utils.valNull(WsAccessAuthorizationTokenFK_1.ToString(), true)) +
            (WsAccessAuthorizationTokenFK_2 == null ? "" : @",'WsAccessAuthorizationTokenFK_2'," + ErpWeb.Services.MyCode.Utils.valNull(WsAccessAuthorizationTokenFK_2.ToString(), true)) +
            (BatchId_1 == null ? "" : @",'BatchId_1'," + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) +
            (CustomerBankAccountFK_1 == null ? "" : @",'CustomerBankAccountFK_1'," + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
            (CustomerBankAccountFK_2 == null ? "" : @",'CustomerBankAccountFK_2'," + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
            (RequestDate_1 == null ? "" : @",'RequestDate_1'," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1))) +
            (RequestDate_2 == null ? "" : @",'RequestDate_2'," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2))) +
            (ResponseDate_1 == null ? "" : @",'ResponseDate_1'," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_1))) +
            (ResponseDate_2 == null ? "" : @",'ResponseDate_2'," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ResponseDate_2))) +
            (Ccy_1 == null ? "" : @",'Ccy_1'," + ErpWeb.Services.MyCode.Utils.valNull(Ccy_1, false)) +
            (AccountNumber_1 == null ? "" : @",'AccountNumber_1'," + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) +
            (BankSortcode_1 == null ? "" : @",'BankSortcode_1'," + ErpWeb.Services.MyCode.Utils.valNull(BankSortcode_1, false)) +
            (DrAvailBal_1 == null ? "" : @",'DrAvailBal_1'," + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DrAvailBal_2 == null ? "" : @",'DrAvailBal_2'," + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrAvailBal_1 == null ? "" : @",'CrAvailBal_1'," + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrAvailBal_2 == null ? "" : @",'CrAvailBal_2'," + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (TraceID_1 == null ? "" : @",'TraceID_1'," + ErpWeb.Services.MyCode.Utils.valNull(TraceID_1.ToString(), true)) +
            (TraceID_2 == null ? "" : @",'TraceID_2'," + ErpWeb.Services.MyCode.Utils.valNull(TraceID_2.ToString(), true)) +
            (Hash_1 == null ? "" : @",'Hash_1'," + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) +
            (SessionId_1 == null ? "" : @",'SessionId_1'," + ErpWeb.Services.MyCode.Utils.valNull(SessionId_1.ToString(), true)) +
            (SessionId_2 == null ? "" : @",'SessionId_2'," + ErpWeb.Services.MyCode.Utils.valNull(SessionId_2.ToString(), true)) +
            (ResponseCode_1 == null ? "" : @",'ResponseCode_1'," + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false)) +
            (ResponseMsg_1 == null ? "" : @",'ResponseMsg_1'," + ErpWeb.Services.MyCode.Utils.valNull(ResponseMsg_1, false)) +
            (ResponseDesc_1 == null ? "" : @",'ResponseDesc_1'," + ErpWeb.Services.MyCode.Utils.valNull(ResponseDesc_1, false)) +
            (DrBookBal_1 == null ? "" : @",'DrBookBal_1'," + ErpWeb.Services.MyCode.Utils.valNull(DrBookBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (DrBookBal_2 == null ? "" : @",'DrBookBal_2'," + ErpWeb.Services.MyCode.Utils.valNull(DrBookBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrBookBal_1 == null ? "" : @",'CrBookBal_1'," + ErpWeb.Services.MyCode.Utils.valNull(CrBookBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (CrBookBal_2 == null ? "" : @",'CrBookBal_2'," + ErpWeb.Services.MyCode.Utils.valNull(CrBookBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ")";
        }
        #endif
    }
}
