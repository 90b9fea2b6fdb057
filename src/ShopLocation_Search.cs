namespace ErpWeb.Services.Models
{
    #region ShopLocation_Search
    public partial class ShopLocation_Search
    {
        string _SysDataSP = $"[sp_tbShopLocation_Select]";
        #if REPEAT // built in ShopLocation_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in ShopLocation_Search.Criteria.cs
        public string Search()
        {
            return
                $" ; Exec " + SysDataSP +
                $"  @SessionUserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                $", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
(EntryID_1 == null ? "" : $", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : $", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(ShopFK_1 == null ? "" : $", @ShopFK_1=" + MyCode.Utils.valNull(ShopFK_1.ToString(), true)) +
(ShopFK_2 == null ? "" : $", @ShopFK_2=" + MyCode.Utils.valNull(ShopFK_2.ToString(), true)) +
(LocationName_1 == null ? "" : $", @LocationName_1=" + MyCode.Utils.valNull(LocationName_1)) +
(ShopAddress_1 == null ? "" : $", @ShopAddress_1=" + MyCode.Utils.valNull(ShopAddress_1.ToString(), true)) +
(ShopAddress_2 == null ? "" : $", @ShopAddress_2=" + MyCode.Utils.valNull(ShopAddress_2.ToString(), true)) +
(ShopManager_1 == null ? "" : $", @ShopManager_1=" + MyCode.Utils.valNull(ShopManager_1.ToString(), true)) +
(ShopManager_2 == null ? "" : $", @ShopManager_2=" + MyCode.Utils.valNull(ShopManager_2.ToString(), true)) +
(NqrIssuedFK_1 == null ? "" : $", @NqrIssuedFK_1=" + MyCode.Utils.valNull(NqrIssuedFK_1.ToString(), true)) +
(NqrIssuedFK_2 == null ? "" : $", @NqrIssuedFK_2=" + MyCode.Utils.valNull(NqrIssuedFK_2.ToString(), true)) +
"";
        }
        #endif
    }
    #endregion
}
