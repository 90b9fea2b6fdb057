namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using ErpWeb.Services.MyCode;

    public partial class WsRmtDeactivateMerchantIn_Search
    {
        public WsRmtDeactivateMerchantIn_Search() { }

        string sysDataSP = "web_System_Data";
        #if REPEAT // built in WsRmtDeactivateMerchantIn_Search.Criteria.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in WsRmtDeactivateMerchantIn_Search.Criteria.cs
        public string Search()
        {
            return $"exec [{this.SysDataSP}] 'WsRmtDeactivateMerchantIn.Search', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}{(this.EntryID_1 == null ? "" : ", " + Utils.valNull(this.EntryID_1.ToString(), true))}{(this.EntryID_2 == null ? "" : ", " + Utils.valNull(this.EntryID_2.ToString(), true))}{(this.WsRmtDeactivateMerchantHdrFK_1 == null ? "" : ", " + Utils.valNull(this.WsRmtDeactivateMerchantHdrFK_1.ToString(), true))}{(this.WsRmtDeactivateMerchantHdrFK_2 == null ? "" : ", " + Utils.valNull(this.WsRmtDeactivateMerchantHdrFK_2.ToString(), true))}{(this.merchantId_1 == null ? "" : ", " + Utils.valNull(this.merchantId_1, false))}{(this.DatePosted_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(this.DatePosted_1)))}{(this.DatePosted_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(this.DatePosted_2)))}{(this.TransactionId_1 == null ? "" : ", " + Utils.valNull(this.TransactionId_1, false))}{(this.MerchantFK_1 == null ? "" : ", " + Utils.valNull(this.MerchantFK_1.ToString(), true))}{(this.MerchantFK_2 == null ? "" : ", " + Utils.valNull(this.MerchantFK_2.ToString(), true))}";
        }
        #endif

        #if REPEAT // built in WsRmtDeactivateMerchantIn_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsRmtDeactivateMerchantHdrFK_1 { get; set; }
        public int? WsRmtDeactivateMerchantHdrFK_2 { get; set; }
        public string merchantId_1 { get; set; }
        public DateTime? DatePosted_1 { get; set; }
        public DateTime? DatePosted_2 { get; set; }
        public string TransactionId_1 { get; set; }
        public int? MerchantFK_1 { get; set; }
        public int? MerchantFK_2 { get; set; }
        #endif
    }
}
