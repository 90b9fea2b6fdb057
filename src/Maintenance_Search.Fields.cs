using System;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Maintenance_Search
	{
		//RANGE SEARCH
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ChatUserFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ChatUserFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CourierAddressFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CourierAddressFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _MaintenanceTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _MaintenanceTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateReported_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateReported_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ReportCount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ReportCount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UrgencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UrgencyFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;
		// DEFAULT CONSTRUCTOR
		public Maintenance_Search() {}
		// SEARCH FUNCTION
		public string SysDataSP { private get; set; } = "rtbMaintenance_S";
		#if REPEAT // built in Models_Maintenance.cs
		public string Search() {
			return "exec " + SysDataSP + " @RoleFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
				+(EntryID_1==null?"":",@EntryID_1="+Utils.valNull(EntryID_1.ToString(),true))
				+ (EntryID_2==null?"":",@EntryID_2="+Utils.valNull(EntryID_2.ToString(),true))
				+ (ChatUserFK_1==null?"":",@ChatUserFK_1="+Utils.valNull(ChatUserFK_1.ToString(),true))
				+ (ChatUserFK_2==null?"":",@ChatUserFK_2="+Utils.valNull(ChatUserFK_2.ToString(),true))
				+ (CourierAddressFK_1==null?"":",@CourierAddressFK_1="+Utils.valNull(CourierAddressFK_1.ToString(),true))
				+ (CourierAddressFK_2==null?"":",@CourierAddressFK_2="+Utils.valNull(CourierAddressFK_2.ToString(),true))
				+ (MaintenanceTypeFK_1==null?"":",@MaintenanceTypeFK_1="+Utils.valNull(MaintenanceTypeFK_1.ToString(),true))
				+ (MaintenanceTypeFK_2==null?"":",@MaintenanceTypeFK_2="+Utils.valNull(MaintenanceTypeFK_2.ToString(),true))
				+ (DateReported_1==null?"":",@DateReported_1="+Utils.valNull(Utils.ToDateString(DateReported_1)))
				+ (DateReported_2==null?"":",@DateReported_2="+Utils.valNull(Utils.ToDateString(DateReported_2)))
				+ (ReportCount_1==null?"":",@ReportCount_1="+Utils.valNull(ReportCount_1.ToString(),true))
				+ (ReportCount_2==null?"":",@ReportCount_2="+Utils.valNull(ReportCount_2.ToString(),true))
				+ (UrgencyFK_1==null?"":",@UrgencyFK_1="+Utils.valNull(UrgencyFK_1.ToString(),true))
				+ (UrgencyFK_2==null?"":",@UrgencyFK_2="+Utils.valNull(UrgencyFK_2.ToString(),true))
			;
		}
		#endif
	}
}
