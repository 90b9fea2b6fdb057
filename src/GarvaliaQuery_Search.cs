using System.Globalization;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    public partial class GarvaliaQuery_Search
    {
        #if REPEAT // built in GarvaliaQuery_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? QueriedBy_1 { get; set; }
        public int? QueryFor_1 { get; set; }
        public DateTime? QueryTime_1 { get; set; }
        public decimal? Lat_1 { get; set; }
        public decimal? Lng_1 { get; set; }
        public string GoogleStreetName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? QueriedBy_2 { get; set; }
        public int? QueryFor_2 { get; set; }
        public DateTime? QueryTime_2 { get; set; }
        public decimal? Lat_2 { get; set; }
        public decimal? Lng_2 { get; set; }
        public string GoogleStreetName_2 { get; set; }
        #endif
      
        private string _SysDataSP = "Search_tbGarvaliaQuery";
        #if REPEAT // built in GarvaliaQuery_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
      
        #if REPEAT // built in GarvaliaQuery_Search.Criteria.cs
        public GarvaliaQuery_Search() { }
        public string Search()
        {
            return "Exec " + SysDataSP +
            " 'SessionIDX', '" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.DefaultConn) + "', 'SessionID', '" + Utils.GetSessionValue(Sessions.SessionID, Utils.DefaultConn) + "'" +
            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (QueriedBy_1 == null ? "" : ", @QueriedBy_1=" + Utils.valNull(QueriedBy_1.ToString(), true)) +
            (QueriedBy_2 == null ? "" : ", @QueriedBy_2=" + Utils.valNull(QueriedBy_2.ToString(), true)) +
            (QueryFor_1 == null ? "" : ", @QueryFor_1=" + Utils.valNull(QueryFor_1.ToString(), true)) +
            (QueryFor_2 == null ? "" : ", @QueryFor_2=" + Utils.valNull(QueryFor_2.ToString(), true)) +
            (QueryTime_1 == null ? "" : ", @QueryTime_1=" + Utils.valNull(Utils.ToDateString(QueryTime_1))) +
            (QueryTime_2 == null ? "" : ", @QueryTime_2=" + Utils.valNull(Utils.ToDateString(QueryTime_2))) +
            (Lat_1 == null ? "" : ", @Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (Lat_2 == null ? "" : ", @Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (Lng_1 == null ? "" : ", @Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (Lng_2 == null ? "" : ", @Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (GoogleStreetName_1 == null ? "" : ", @GoogleStreetName_1=" + Utils.valNull(GoogleStreetName_1, false)) + "";
        }
        #endif
    }
}
