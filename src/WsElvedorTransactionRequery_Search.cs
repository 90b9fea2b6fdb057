using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsElvedorTransactionRequery_Search
    {
        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.spWsElvedorTransactionRequeryData";
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Search()
        {
            return " " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                   Utils.GetSessionValue(Sessions.SessionID) +
                   (EntryID_1 == null ? "" : "' AND EntryID>='" + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : "' AND EntryID<='" + Utils.valNull(EntryID_2.ToString(), true)) +
                   (WsElvedorUploadFileTokenTransFK_1 == null
                       ? ""
                       : "' AND WsElvedorUploadFileTokenTransFK>='" + Utils.valNull(WsElvedorUploadFileTokenTransFK_1.ToString(), true)) +
                   (WsElvedorUploadFileTokenTransFK_2 == null
                       ? ""
                       : "' AND WsElvedorUploadFileTokenTransFK<='" + Utils.valNull(WsElvedorUploadFileTokenTransFK_2.ToString(), true)) +
                   (TransRef_1 == null ? "" : "' AND TransRef like '%' + " + Utils.valNull(TransRef_1) + " + '%") +
                   (Customer_id_1 == null ? "" : "' AND Customer_id like '%' + " + Utils.valNull(Customer_id_1) + " + '%") +
                   (Username_1 == null ? "" : "' AND Username like '%' + " + Utils.valNull(Username_1) + " + '%") +
                   (Password_1 == null ? "" : "' AND Password like '%' + " + Utils.valNull(Password_1) + " + '%") +
                   (Hash_1 == null ? "" : "' AND Hash like '%' + " + Utils.valNull(Hash_1) + " + '%") +
                   (Responsecode_1 == null ? "" : "' AND Responsecode like '%' + " + Utils.valNull(Responsecode_1) + " + '%") +
                   (Responsedesc_1 == null ? "" : "' AND Responsedesc like '%' + " + Utils.valNull(Responsedesc_1) + " + '%");
        }
        #endif

        #region Properties

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public int? WsElvedorUploadFileTokenTransFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public int? WsElvedorUploadFileTokenTransFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string TransRef_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Customer_id_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Username_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Password_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Hash_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Responsecode_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorTransactionRequery_Search.Criteria.cs
        public string Responsedesc_1 { get; set; }
        #endif

        #endregion Properties
    }
}
