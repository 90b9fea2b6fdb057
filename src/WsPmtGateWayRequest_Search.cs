using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsPmtGateWayRequest_Search
    {
       
        #if REPEAT // built in WsPmtGateWayRequest_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsPmtGateWayApiFK_1 { get; set; }
        public int? WsPmtGateWayApiFK_2 { get; set; }
        public int? PayerFK_1 { get; set; }
        public int? PayerFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? TransactionDate_1 { get; set; }
        public DateTime? TransactionDate_2 { get; set; }
        public string TransactionRef_1 { get; set; }
        public int? BillerAccountFK_1 { get; set; }
        public int? BillerAccountFK_2 { get; set; }
        public int? IceCheckFK_1 { get; set; }
        public int? IceCheckFK_2 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? Eid_1 { get; set; }
        public int? Eid_2 { get; set; }
        public string ClientName_1 { get; set; }
        #endif


        private string _SysDataSP = "ErpWebDataSP";
        #if REPEAT // built in WsPmtGateWayRequest_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WsPmtGateWayRequest_Search.Criteria.cs
        public string Search()
        {
            return
            $"{SysDataSP} 0, {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, " +
            $"{(!EntryID_1.HasValue ? "" : Utils.valNull(EntryID_1.ToString(), true))}" +
            $"{(!EntryID_2.HasValue ? "" : Utils.valNull(EntryID_2.ToString(), true))}" +
            $"{(!WsPmtGateWayApiFK_1.HasValue ? "" : Utils.valNull(WsPmtGateWayApiFK_1.ToString(), true))}" +
            $"{(!WsPmtGateWayApiFK_2.HasValue ? "" : Utils.valNull(WsPmtGateWayApiFK_2.ToString(), true))}" +
            $"{(!PayerFK_1.HasValue ? "" : Utils.valNull(PayerFK_1.ToString(), true))}" +
            $"{(!PayerFK_2.HasValue ? "" : Utils.valNull(PayerFK_2.ToString(), true))}" +
            $"{(!Amount_1.HasValue ? "" : Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
            $"{(!Amount_2.HasValue ? "" : Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}" +
            $"{(!TransactionDate_1.HasValue ? "" : Utils.valNull(Utils.ToDateString(TransactionDate_1)))}" +
            $"{(!TransactionDate_2.HasValue ? "" : Utils.valNull(Utils.ToDateString(TransactionDate_2)))}" +
            $"{(TransactionRef_1 == null ? "" : Utils.valNull(TransactionRef_1, false))}" +
            $"{(!BillerAccountFK_1.HasValue ? "" : Utils.valNull(BillerAccountFK_1.ToString(), true))}" +
            $"{(!BillerAccountFK_2.HasValue ? "" : Utils.valNull(BillerAccountFK_2.ToString(), true))}" +
            $"{(!IceCheckFK_1.HasValue ? "" : Utils.valNull(IceCheckFK_1.ToString(), true))}" +
            $"{(!IceCheckFK_2.HasValue ? "" : Utils.valNull(IceCheckFK_2.ToString(), true))}" +
            $"{(!ObjectsFK_1.HasValue ? "" : Utils.valNull(ObjectsFK_1.ToString(), true))}" +
            $"{(!ObjectsFK_2.HasValue ? "" : Utils.valNull(ObjectsFK_2.ToString(), true))}" +
            $"{(!Eid_1.HasValue ? "" : Utils.valNull(Eid_1.ToString(), true))}" +
            $"{(!Eid_2.HasValue ? "" : Utils.valNull(Eid_2.ToString(), true))}" +
            $"{(ClientName_1 == null ? "" : Utils.valNull(ClientName_1, false))}";
            
        }
        #endif
    }
}
