/*
 * Builds the text of a SQL EXEC command for a stored procedure, starting with the session's user
 * entry and session ID. Each of the eight optional filters adds its named argument only when it
 * has a value. Model binding skips SysDataSP, so the procedure name comes from the default or from
 * code that sets it.
 */
namespace ErpWeb.Services.Models {
using ErpWeb.Services.MyCode;
using Models;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class CpDriverFromDestination_Search {

    public CpDriverFromDestination_Search() {
    }

    #region Default
	private string _SysDataSP = "SYS_DATA_SP" ;
	/// <summary>
	/// The getter is private, so only Search reads the procedure name, while any caller may replace
	/// it.
	/// </summary>
	public string SysDataSP { 
		private get { return _SysDataSP; } 
		set { _SysDataSP = value; } 
	}

    public string Search() {
        return "EXEC " + SysDataSP + " @SETUP_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
        ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
        (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
        (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
        (!DestinationScheduleFK_1.HasValue ? "" : ",@DestinationScheduleFK_1=" + Utils.valNull(DestinationScheduleFK_1.ToString(), true)) +
        (!DestinationScheduleFK_2.HasValue ? "" : ",@DestinationScheduleFK_2=" + Utils.valNull(DestinationScheduleFK_2.ToString(), true)) +
        (!VehicleFK_1.HasValue ? "" : ",@VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true)) +
        (!VehicleFK_2.HasValue ? "" : ",@VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true)) +
        (!ScheduledDate_1.HasValue ? "" : ",@ScheduledDate_1="+ Utils.valNull(Utils.ToDateString(ScheduledDate_1))) +
        (!ScheduledDate_2.HasValue ? "" : ",@ScheduledDate_2="+ Utils.valNull(Utils.ToDateString(ScheduledDate_2))) +
        "";
    }

    #endregion

    public int? DestinationScheduleFK_1 { get; set; }
    public int? DestinationScheduleFK_2 { get; set; }
    public int? EntryID_1 { get; set; }
    public int? EntryID_2 { get; set; }
    /// <summary>
    /// Dates pass through Utils.ToDateString before Utils.valNull, unlike the integer filters.
    /// </summary>
    public System.DateTime? ScheduledDate_1 { get; set; }
    public System.DateTime? ScheduledDate_2 { get; set; }
    public int? VehicleFK_1 { get; set; }
    public int? VehicleFK_2 { get; set; }
}
}
