namespace ErpWeb.Services.Models
{
    using System;
    using ErpWeb.Services.MyCode;
    
    public partial class VehicleParking_Search
    {
        #if REPEAT // built in VehicleParking_Search.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> VehicleFK_1 { get; set; }
        public Nullable<int> ParkingLocationFK_1 { get; set; }
        public Nullable<DateTime> EntryTime_1 { get; set; }
        public Nullable<DateTime> ExitTime_1 { get; set; }
        public Nullable<int> ParkingAttendantFK_1 { get; set; }
        public Nullable<int> ExpectedDurationFK_1 { get; set; }
        public Nullable<int> BillDetailsFK_1 { get; set; }
        public Nullable<int> PrepaidParkingVehicleFK_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> VehicleFK_2 { get; set; }
        public Nullable<int> ParkingLocationFK_2 { get; set; }
        public Nullable<DateTime> EntryTime_2 { get; set; }
        public Nullable<DateTime> ExitTime_2 { get; set; }
        public Nullable<int> ParkingAttendantFK_2 { get; set; }
        public Nullable<int> ExpectedDurationFK_2 { get; set; }
        public Nullable<int> BillDetailsFK_2 { get; set; }
        public Nullable<int> PrepaidParkingVehicleFK_2 { get; set; }
        #endif
        
        public string Search()
        {
            return "EXEC " + SysDataSP + " " +
                    "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "" + "," +
                    "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                

           (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
           (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
           (this.VehicleFK_1 == null ? "" : ", @VehicleFK_1 = " + Utils.valNull(this.VehicleFK_1.ToString(), true)) +
           (this.VehicleFK_2 == null ? "" : ", @VehicleFK_2 = " + Utils.valNull(this.VehicleFK_2.ToString(), true)) +
           (this.ParkingLocationFK_1 == null ? "" : ", @ParkingLocationFK_1 = " + Utils.valNull(this.ParkingLocationFK_1.ToString(), true)) +
           (this.ParkingLocationFK_2 == null ? "" : ", @ParkingLocationFK_2 = " + Utils.valNull(this.ParkingLocationFK_2.ToString(), true)) +
           (this.EntryTime_1 == null ? "" : ", @EntryTime_1 = " + Utils.valNull(Utils.ToDateString(this.EntryTime_1))) +
           (this.EntryTime_2 == null ? "" : ", @EntryTime_2 = " + Utils.valNull(Utils.ToDateString(this.EntryTime_2))) +
           (this.ExitTime_1 == null ? "" : ", @ExitTime_1 = " + Utils.valNull(Utils.ToDateString(this.ExitTime_1))) +
           (this.ExitTime_2 == null ? "" : ", @ExitTime_2 = " + Utils.valNull(Utils.ToDateString(this.ExitTime_2))) +
           (this.ParkingAttendantFK_1 == null ? "" : ", @ParkingAttendantFK_1 = " + Utils.valNull(this.ParkingAttendantFK_1.ToString(), true)) +
           (this.ParkingAttendantFK_2 == null ? "" : ", @ParkingAttendantFK_2 = " + Utils.valNull(this.ParkingAttendantFK_2.ToString(), true)) +
           (this.ExpectedDurationFK_1 == null ? "" : ", @ExpectedDurationFK_1 = " + Utils.valNull(this.ExpectedDurationFK_1.ToString(), true)) +
           (this.ExpectedDurationFK_2 == null ? "" : ", @ExpectedDurationFK_2 = " + Utils.valNull(this.ExpectedDurationFK_2.ToString(), true)) +
           (this.BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(this.BillDetailsFK_1.ToString(), true)) +
           (this.BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(this.BillDetailsFK_2.ToString(), true)) +
           (this.PrepaidParkingVehicleFK_1 == null ? "" : ", @PrepaidParkingVehicleFK_1 = " + Utils.valNull(this.PrepaidParkingVehicleFK_1.ToString(), true)) +
           (this.PrepaidParkingVehicleFK_2 == null ? "" : ", @PrepaidParkingVehicleFK_2 = " + Utils.valNull(this.PrepaidParkingVehicleFK_2.ToString(), true));
        }
    }
}
