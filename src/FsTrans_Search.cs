using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using ErpWeb.Services.MyCode;

    public partial class FsTrans_Search
    {
        private string _SysDataSP = "sql_sys_data"; 
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }

        public string Search()
        {
            return "" +
                   SysDataSP +
                   ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                   ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                   (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                   (TransDate_1 == null ? "" : ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))) +
                   (TransDate_2 == null ? "" : ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))) +
                   (TransAmount_1 == null ? "" : ", @TransAmount_1=" + Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (TransAmount_2 == null ? "" : ", @TransAmount_2=" + Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (FsVehicleFk_1 == null ? "" : ", @FsVehicleFk_1=" + Utils.valNull(FsVehicleFk_1.ToString(), true)) +
                   (FsVehicleFk_2 == null ? "" : ", @FsVehicleFk_2=" + Utils.valNull(FsVehicleFk_2.ToString(), true)) +
                   (FsCardFK_1 == null ? "" : ", @FsCardFK_1=" + Utils.valNull(FsCardFK_1.ToString(), true)) +
                   (FsCardFK_2 == null ? "" : ", @FsCardFK_2=" + Utils.valNull(FsCardFK_2.ToString(), true)) +
                   (FsPosFK_1 == null ? "" : ", @FsPosFK_1=" + Utils.valNull(FsPosFK_1.ToString(), true)) +
                   (FsPosFK_2 == null ? "" : ", @FsPosFK_2=" + Utils.valNull(FsPosFK_2.ToString(), true)) +
                   (Lat_1 == null ? "" : ", @Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (Lat_2 == null ? "" : ", @Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (Lng_1 == null ? "" : ", @Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (Lng_2 == null ? "" : ", @Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            "";
        }

        #region Properties
        #if REPEAT // built in FsTrans_Search.Criteria.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public DateTime? TransDate_1 { get; set; } = null;
        public DateTime? TransDate_2 { get; set; } = null;
        public decimal? TransAmount_1 { get; set; } = null;
        public decimal? TransAmount_2 { get; set; } = null;
        public int? FsVehicleFk_1 { get; set; } = null;
        public int? FsVehicleFk_2 { get; set; } = null;
        public int? FsCardFK_1 { get; set; } = null;
        public int? FsCardFK_2 { get; set; } = null;
        public int? FsPosFK_1 { get; set; } = null;
        public int? FsPosFK_2 { get; set; } = null;
        public decimal? Lat_1 { get; set; } = null;
        public decimal? Lat_2 { get; set; } = null;
        public decimal? Lng_1 { get; set; } = null;
        public decimal? Lng_2 { get; set; } = null;
        #endif
        #endregion
    }
}
