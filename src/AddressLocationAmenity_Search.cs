using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class AddressLocationAmenity_Search
    {
        #if REPEAT // built in AddressLocationAmenity_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AmenityFK_1 { get; set; }
        public int? Capacity_1 { get; set; }
        public int? OwnedBy_1 { get; set; }
        public DateTime? DateInstalled_1 { get; set; }
        public DateTime? DateRemoved_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public string Notes_1 { get; set; }
        public string SerialNo_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? AmenityFK_2 { get; set; }
        public int? Capacity_2 { get; set; }
        public int? OwnedBy_2 { get; set; }
        public DateTime? DateInstalled_2 { get; set; }
        public DateTime? DateRemoved_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public string Notes_2 { get; set; }
        public string SerialNo_2 { get; set; }
        #endif

        private string _SysDataSP = "dbo.AddressLocationAmenity_Search_json";

        public AddressLocationAmenity_Search() { }

        #if REPEAT // built in AddressLocationAmenity_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; } set { _SysDataSP = value; }
        }
        #endif

        public string Search()
        {
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
            (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
            (AmenityFK_1 == null ? "" : ", @AmenityFK_1 = " + Utils.valNull(AmenityFK_1.ToString(), true)) +
            (AmenityFK_2 == null ? "" : ", @AmenityFK_2 = " + Utils.valNull(AmenityFK_2.ToString(), true)) +
            (Capacity_1 == null ? "" : ", @Capacity_1 = " + Utils.valNull(Capacity_1.ToString(), true)) +
            (Capacity_2 == null ? "" : ", @Capacity_2 = " + Utils.valNull(Capacity_2.ToString(), true)) +
            (OwnedBy_1 == null ? "" : ", @OwnedBy_1 = " + Utils.valNull(OwnedBy_1.ToString(), true)) +
            (OwnedBy_2 == null ? "" : ", @OwnedBy_2 = " + Utils.valNull(OwnedBy_2.ToString(), true)) +
            (DateInstalled_1 == null ? "" : ", @DateInstalled_1 = " + Utils.valNull(Utils.ToDateString(DateInstalled_1))) +
            (DateInstalled_2 == null ? "" : ", @DateInstalled_2 = " + Utils.valNull(Utils.ToDateString(DateInstalled_2))) +
            (DateRemoved_1 == null ? "" : ", @DateRemoved_1 = " + Utils.valNull(Utils.ToDateString(DateRemoved_1))) +
            (DateRemoved_2 == null ? "" : ", @DateRemoved_2 = " + Utils.valNull(Utils.ToDateString(DateRemoved_2))) +
            (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
            (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
            (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) +
            (SerialNo_1 == null ? "" : ", @SerialNo_1 = " + Utils.valNull(SerialNo_1))
            ;

            return sql;
        }
    }
}
