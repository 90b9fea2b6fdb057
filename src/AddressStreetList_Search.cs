using System.Globalization;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains a property for every fields that can be searched.
    /// </summary>
    public partial class AddressStreetList_Search
    {

        #region Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressTownFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressTownFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StreetAreaName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StreetAreaName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lat_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lat_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lng_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Lng_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFK_2;

        #endregion Properties
        #region SysDataSP
        string _SysDataSP = "SysDataSPAddressStreetListSelect";

        #if REPEAT // built in AddressStreetList_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        #endregion SysDataSP

        #if REPEAT // built in AddressStreetList_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1==null ? "" : ",@pEntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))+(EntryID_2==null ? "" : ",@pEntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))+(AddressTownFK_1==null ? "" : ",@pAddressTownFK_1=" + Utils.valNull(AddressTownFK_1.ToString(),true))+(AddressTownFK_2==null ? "" : ",@pAddressTownFK_2=" + Utils.valNull(AddressTownFK_2.ToString(),true))+(StreetAreaName_1==null ? "" : ",@pStreetAreaName_1=" + Utils.valNull(StreetAreaName_1, false))+(Lat_1==null ? "" : ",@pLat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))+(Lat_2==null ? "" : ",@pLat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))+(Lng_1==null ? "" : ",@pLng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))+(Lng_2==null ? "" : ",@pLng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))+(GoogleStreetName_1==null ? "" : ",@pGoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false))+(AddressStreetFK_1==null ? "" : ",@pAddressStreetFK_1=" + Utils.valNull(AddressStreetFK_1.ToString(),true))+(AddressStreetFK_2==null ? "" : ",@pAddressStreetFK_2=" + Utils.valNull(AddressStreetFK_2.ToString(),true))
                + "";
        }
        #endif

    } // AddressStreetList_Search
}
