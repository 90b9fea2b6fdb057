namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsJalraviaAccountStmt_Search
    {
        #if REPEAT // built in WsJalraviaAccountStmt_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsJalraviaApiFK_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public System.DateTime? StartDate_1 { get; set; }
        public System.DateTime? EndDate_1 { get; set; }
        public System.DateTime? RequestDate_1 { get; set; }
        public string ResponseCode_1 { get; set; }
        public System.DateTime? DateConfirmed_1 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        public int? IppFundingAccountFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsJalraviaApiFK_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public System.DateTime? StartDate_2 { get; set; }
        public System.DateTime? EndDate_2 { get; set; }
        public System.DateTime? RequestDate_2 { get; set; }
        public string ResponseCode_2 { get; set; }
        public System.DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        public int? IppFundingAccountFK_2 { get; set; }
        #endif

        //---- Search all Fields -------
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        private string _SysDataSP = "zs_WsJalraviaAccountStmt";


        public string Search()
        {
            return ""
            + " exec dbo." + SysDataSP + " "
            + " @UserID ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' "
            + " , @SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + (EntryID_1 == null ? "" : ", @EntryID_1 =" + MyCode.Utils.valNull(EntryID_1.ToString(),true))
            + (EntryID_2 == null ? "" : ", @EntryID_2 =" + MyCode.Utils.valNull(EntryID_2.ToString(),true))
            + (WsJalraviaApiFK_1 == null ? "" : ", @WsJalraviaApiFK_1 =" + MyCode.Utils.valNull(WsJalraviaApiFK_1.ToString(),true))
            + (WsJalraviaApiFK_2 == null ? "" : ", @WsJalraviaApiFK_2 =" + MyCode.Utils.valNull(WsJalraviaApiFK_2.ToString(),true))
            + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 =" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(),true))
            + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 =" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(),true))
            + (AccountNumber_1 == null ? "" : ", @AccountNumber_1 =" + MyCode.Utils.valNull(AccountNumber_1, false))
            + (StartDate_1 == null ? "" : ", @StartDate_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)))
            + (StartDate_2 == null ? "" : ", @StartDate_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)))
            + (EndDate_1 == null ? "" : ", @EndDate_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_1)))
            + (EndDate_2 == null ? "" : ", @EndDate_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndDate_2)))
            + (RequestDate_1 == null ? "" : ", @RequestDate_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1)))
            + (RequestDate_2 == null ? "" : ", @RequestDate_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2)))
            + (ResponseCode_1 == null ? "" : ", @ResponseCode_1 =" + MyCode.Utils.valNull(ResponseCode_1, false))
            + (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)))
            + (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)))
            + (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 =" + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(),true))
            + (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 =" + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(),true))
            + (IppFundingAccountFK_1 == null ? "" : ", @IppFundingAccountFK_1 =" + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true))
            + (IppFundingAccountFK_2 == null ? "" : ", @IppFundingAccountFK_2 =" + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true))
            + "";
        }
	}
}
