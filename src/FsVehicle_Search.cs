using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Vehicle Model or Information<para>Search: [tbFsVehicle]</para>
    /// </summary>
    public partial class FsVehicle_Search
    {
        /// <summary>
        /// Table variable [tbFsVehicle] declared easy replace object in dynamic sql in stored procedure; Leave empty if none: leave blank, if stored procedure is directly calling the tables.
        /// </summary>
        #if REPEAT // built in FsVehicle_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "";
        #endif

		/// <summary>
		/// Primary key
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        /// <summary>
        /// Primary key
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        /// <summary>
        /// Plate Number
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumber_1;

        /// <summary>
        /// Plate Number
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumber_2;

        /// <summary>
        /// Owner Person
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FsOwnerFK_1;

        /// <summary>
        /// Owner Person
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FsOwnerFK_2;

        /// <summary>
        /// Fuel Tank Capacity
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TankCapacity_1;

        /// <summary>
        /// Fuel Tank Capacity
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TankCapacity_2;

        /// <summary>
        /// Passenger Capacity
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PassengerCapacity_1;

        /// <summary>
        /// Passenger Capacity
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PassengerCapacity_2;

        /// <summary>
        /// Vehicle Model
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VehicleModelFK_1;

        /// <summary>
        /// Vehicle Model
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VehicleModelFK_2;
        /// <summary>
        /// Returns SQL-Fields for selection
        /// </summary>
        #if REPEAT // built in FsVehicle_Search.Criteria.cs
        public string Search()
        {
			return string.Concat($"EXEC {SysDataSP}dbo.FsVehicle_SEARCH '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'",
				(EntryID_1!=null ? $", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : ""),
				(EntryID_2!=null ? $", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : ""),
				(PlateNumber_1!=null ? $", @PlateNumber_1 = N" + ErpWeb.Services.MyCode.Utils.valNull(PlateNumber_1, false) : ""),
				(FsOwnerFK_1!=null ? $", @FsOwnerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FsOwnerFK_1.ToString(), true) + "" : ""),
				(FsOwnerFK_2!=null ? $", @FsOwnerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FsOwnerFK_2.ToString(), true) + "" : ""),
				(TankCapacity_1!=null ? $", @TankCapacity_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TankCapacity_1.ToString(), true) + "" : ""),
				(TankCapacity_2!=null ? $", @TankCapacity_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TankCapacity_2.ToString(), true) + "" : ""),
				(PassengerCapacity_1!=null ? $", @PassengerCapacity_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PassengerCapacity_1.ToString(), true) + "" : ""),
				(PassengerCapacity_2!=null ? $", @PassengerCapacity_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PassengerCapacity_2.ToString(), true) + "" : ""),
				(VehicleModelFK_1!=null ? $", @VehicleModelFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleModelFK_1.ToString(), true) + "" : ""),
				(VehicleModelFK_2!=null ? $", @VehicleModelFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleModelFK_2.ToString(), true) + "" : "")
	);
		}
        #endif
    }
}
