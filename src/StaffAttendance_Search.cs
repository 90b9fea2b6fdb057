using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
	using System.Data.Common;


    public partial class StaffAttendance_Search
    {
		string _ModelName { get { return "StaffAttendance"; } }    //  Do not translate 
		string _TableName { get { return "tbStaffAttendance"; } }       //  Do not translate 
		string _SelectSQL { get { return "select EntryID, TagId, DeviceID, NfcCardFK, UserDeviceFK, GoogleStreetName, Lat, Lng, EntryTime, ExitTime, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbStaffAttendance"; } }    //  Do not translate 

		string SelectSQL = "select EntryID, TagId, DeviceID, NfcCardFK, UserDeviceFK, GoogleStreetName, Lat, Lng, EntryTime, ExitTime, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbStaffAttendance";

        #if REPEAT // built in StaffAttendance_Search.Criteria.cs
        public StaffAttendance_Search()
        {
		 }
        #endif

        #region Fields


        #if REPEAT // built in StaffAttendance_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string TagId_1 { get; set; }
        public string TagId_2 { get; set; }
        public string DeviceID_1 { get; set; }
        public string DeviceID_2 { get; set; }
        public int? NfcCardFK_1 { get; set; }
        public int? NfcCardFK_2 { get; set; }
        public int? UserDeviceFK_1 { get; set; }
        public int? UserDeviceFK_2 { get; set; }
        public string GoogleStreetName_1 { get; set; }
        public string GoogleStreetName_2 { get; set; }
        public decimal? Lat_1 { get; set; }
        public decimal? Lat_2 { get; set; }
        public decimal? Lng_1 { get; set; }
        public decimal? Lng_2 { get; set; }
        public DateTime? EntryTime_1 { get; set; }
        public DateTime? EntryTime_2 { get; set; }
        public DateTime? ExitTime_1 { get; set; }
        public DateTime? ExitTime_2 { get; set; }
        #endif

        #endregion Fields



        #if REPEAT // built in StaffAttendance_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + ".Sp_StaffAttendance_Grid " +
            MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " +
            MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
          (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
          (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
          (TagId_1 == null ? "" : ", @TagId_1=" + MyCode.Utils.valNull(TagId_1)) +
          (DeviceID_1 == null ? "" : ", @DeviceID_1=" + MyCode.Utils.valNull(DeviceID_1)) +
          (NfcCardFK_1 == null ? "" : ", @NfcCardFK_1=" + MyCode.Utils.valNull(NfcCardFK_1.ToString(), true)) +
          (NfcCardFK_2 == null ? "" : ", @NfcCardFK_2=" + MyCode.Utils.valNull(NfcCardFK_2.ToString(), true)) +
          (UserDeviceFK_1 == null ? "" : ", @UserDeviceFK_1=" + MyCode.Utils.valNull(UserDeviceFK_1.ToString(), true)) +
          (UserDeviceFK_2 == null ? "" : ", @UserDeviceFK_2=" + MyCode.Utils.valNull(UserDeviceFK_2.ToString(), true)) +
          (GoogleStreetName_1 == null ? "" : ", @GoogleStreetName_1=" + MyCode.Utils.valNull(GoogleStreetName_1)) +
          (Lat_1 == null ? "" : ", @Lat_1=" + MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
          (Lat_2 == null ? "" : ", @Lat_2=" + MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
          (Lng_1 == null ? "" : ", @Lng_1=" + MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
          (Lng_2 == null ? "" : ", @Lng_2=" + MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
          (EntryTime_1 == null ? "" : ", @EntryTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EntryTime_1))) +
          (EntryTime_2 == null ? "" : ", @EntryTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EntryTime_2))) +
          (ExitTime_1 == null ? "" : ", @ExitTime_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExitTime_1))) +
          (ExitTime_2 == null ? "" : ", @ExitTime_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExitTime_2)))
			;
		}
        #endif
    }
}
