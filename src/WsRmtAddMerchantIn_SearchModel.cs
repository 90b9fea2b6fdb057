namespace ErpWeb.Services.Models
{
    public partial class WsRmtAddMerchantIn_Search
    {
        public WsRmtAddMerchantIn_Search()
        {
        }
        string SysData = "spLogin";
        #if REPEAT // built in WsRmtAddMerchantIn_Search.cs
        public string SysDataSP { private get { return SysData; } set { SysData = value; } }
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, DefalutValues.NullString) + ",'"
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, DefalutValues.NullString) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (WsRmtAddMerchantHdrFK_1 == null ? "" : ", @WsRmtAddMerchantHdrFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtAddMerchantHdrFK_1.ToString(), true))
                + (WsRmtAddMerchantHdrFK_2 == null ? "" : ", @WsRmtAddMerchantHdrFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsRmtAddMerchantHdrFK_2.ToString(), true))
                + (merchantId_1 == null ? "" : ", @merchantId_1=" + ErpWeb.Services.MyCode.Utils.valNull(merchantId_1))
                + (merchantName_1 == null ? "" : ", @merchantName_1=" + ErpWeb.Services.MyCode.Utils.valNull(merchantName_1))
                + (merchantCat_1 == null ? "" : ", @merchantCat_1=" + ErpWeb.Services.MyCode.Utils.valNull(merchantCat_1))
                + (DatePosted_1 == null ? "" : ", @DatePosted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePosted_1)))
                + (DatePosted_2 == null ? "" : ", @DatePosted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePosted_2)))
                + (TransactionId_1 == null ? "" : ", @TransactionId_1=" + ErpWeb.Services.MyCode.Utils.valNull(TransactionId_1))
                + (MerchantFK_1 == null ? "" : ", @MerchantFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(MerchantFK_1.ToString(), true))
                + (MerchantFK_2 == null ? "" : ", @MerchantFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(MerchantFK_2.ToString(), true));
        }
        #endif
    }
}
