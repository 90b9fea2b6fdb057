using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models;

public partial class CpVehicle_Search {
    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    private string _SysDataSP = "dtoCpVehicle_Read";
    #endif
    public string SysDataSP
    {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PatronFK_1;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PatronFK_2;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _VehicleNumber_1;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _VehicleNumber_2;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _VehichleName_1;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _VehichleName_2;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _SeatingCapacity_1;
    #endif

    #if REPEAT // built in CpVehicle_Search.Criteria.cs
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _SeatingCapacity_2;
    #endif

    public string Search()
    {
        return
            @"EXECUTE " + SysDataSP
            + @" @SessionUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (PatronFK_1 == null ? "" : @", @PatronFK_1=" + Utils.valNull(PatronFK_1.ToString(), true))
            + (PatronFK_2 == null ? "" : @", @PatronFK_2=" + Utils.valNull(PatronFK_2.ToString(), true))
            + (VehicleNumber_1 == null ? "" : @", @VehicleNumber_1=" + Utils.valNull(VehicleNumber_1))
            + (VehichleName_1 == null ? "" : @", @VehichleName_1=" + Utils.valNull(VehichleName_1))
            + (SeatingCapacity_1 == null ? "" : @", @SeatingCapacity_1=" + Utils.valNull(SeatingCapacity_1.ToString(), true))
            + (SeatingCapacity_2 == null ? "" : @", @SeatingCapacity_2=" + Utils.valNull(SeatingCapacity_2.ToString(), true))
            + "";
    }
}
