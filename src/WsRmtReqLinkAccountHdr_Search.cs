using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtReqLinkAccountHdr_Search
    {
        #if REPEAT // built in WsRmtReqLinkAccountHdr_Search.Criteria.cs
        public WsRmtReqLinkAccountHdr_Search() { }
        #endif

        #region Fields
        #if REPEAT // built in WsRmtReqLinkAccountHdr_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsRmtGatewayFunctionsFK_1 { get; set; }
        public int? WsRmtGatewayFunctionsFK_2 { get; set; }
        public string REQUEST_ID_1 { get; set; }
        public string MERCHANT_ID_1 { get; set; }
        public string REQUEST_TS_1 { get; set; }
        public string REQUEST_HASH_1 { get; set; }
        public string SenderName_1 { get; set; }
        public string SenderId_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public int? SenderFK_2 { get; set; }
        #endif

        #endregion

        #region Properties
        #if REPEAT // built in WsRmtReqLinkAccountHdr_Search.Criteria.cs
        private string _SysDataSP = "spWsRmtReqLinkAccountHdr_X"; //Stored procedure to execute
        #endif
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }



        #endregion

        #region Methods
        #if REPEAT // built in WsRmtReqLinkAccountHdr_Search.Criteria.cs
        public string Search()
        {
            return ""
                        + "EXEC " + QuoteProcedureName(this.SysDataSP) + " "
                        + "@pUserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                        + "@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ""
                        + ((this.EntryID_1 != null) ? ", @pEntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "")
			+ ((this.EntryID_2 != null) ? ", @pEntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "")
			+ ((this.WsRmtGatewayFunctionsFK_1 != null) ? ", @pWsRmtGatewayFunctionsFK_1 = " + Utils.valNull(this.WsRmtGatewayFunctionsFK_1.ToString(), true) : "")
			+ ((this.WsRmtGatewayFunctionsFK_2 != null) ? ", @pWsRmtGatewayFunctionsFK_2 = " + Utils.valNull(this.WsRmtGatewayFunctionsFK_2.ToString(), true) : "")
			+ ((this.REQUEST_ID_1 != null) ? ", @REQUEST_ID_1 = " + Utils.valNull(this.REQUEST_ID_1, false) : "")
			+ ((this.MERCHANT_ID_1 != null) ? ", @MERCHANT_ID_1 = " + Utils.valNull(this.MERCHANT_ID_1, false) : "")
			+ ((this.REQUEST_TS_1 != null) ? ", @REQUEST_TS_1 = " + Utils.valNull(this.REQUEST_TS_1, false) : "")
			+ ((this.REQUEST_HASH_1 != null) ? ", @REQUEST_HASH_1 = " + Utils.valNull(this.REQUEST_HASH_1, false) : "")
			+ ((this.SenderName_1 != null) ? ", @SenderName_1 = " + Utils.valNull(this.SenderName_1, false) : "")
			+ ((this.SenderId_1 != null) ? ", @SenderId_1 = " + Utils.valNull(this.SenderId_1, false) : "")
			+ ((this.SenderFK_1 != null) ? ", @pSenderFK_1 = " + Utils.valNull(this.SenderFK_1.ToString(), true) : "")
			+ ((this.SenderFK_2 != null) ? ", @pSenderFK_2 = " + Utils.valNull(this.SenderFK_2.ToString(), true) : "")

                ;
        }
        #endif

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #endregion
    }
}
