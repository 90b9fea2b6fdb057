using System.Globalization;
namespace ErpWeb.Services.Models {
    public partial class WsUniversalRequestPin_Search {
        #region Properties
        #if REPEAT // built in WsUniversalRequestPin_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsUniversalRequestFK_1 { get; set; }
        public string UniqueRef_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public string PIN_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsUniversalRequestFK_2 { get; set; }
        public string UniqueRef_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string PIN_2 { get; set; }
        #endif

        private string _sysDataSP = global::A.OTWB.B(1263042);
        #if REPEAT // built in WsUniversalRequestPin_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search() {
            return (
                @"EXEC " + SysDataSP + @"Sp_tbWsUniversalRequestPin " +
                @" @SysEntryID =      " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                @", @Se_SessionID =   " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : @", @Se_EntryID_1 =             " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : @", @Se_EntryID_2 =             " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!WsUniversalRequestFK_1.HasValue ? "" : @", @Se_WsUniversalRequestFK_1 =             " + MyCode.Utils.valNull(WsUniversalRequestFK_1.ToString(), true)) +
                (!WsUniversalRequestFK_2.HasValue ? "" : @", @Se_WsUniversalRequestFK_2 =             " + MyCode.Utils.valNull(WsUniversalRequestFK_2.ToString(), true)) +
                (UniqueRef_1 == null ? "" : @", @Se_UniqueRef_1 =                 " + MyCode.Utils.valNull(UniqueRef_1)) +
                (!Amount_1.HasValue ? "" : @", @Se_Amount_1 =                        " + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!Amount_2.HasValue ? "" : @", @Se_Amount_2 =                        " + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PIN_1 == null ? "" : @", @Se_PIN_1 =                         " + MyCode.Utils.valNull(PIN_1))); }

        #endregion Properties
    }
}
