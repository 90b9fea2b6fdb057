using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class PickupSchedule_Search {

    public string SysDataSP {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    } string _SysDataSP = "tbPickupScheduleSearch";


    private static string QuoteProcName(string name) => "[" + name?.Replace("]", "]]") + "]";

    #if REPEAT // built in PickupSchedule_Search.Criteria.cs
    public string Search() =>
    "exec " + QuoteProcName(SysDataSP) + " " + "'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + "," + "'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
    (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) ) + 
    (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) ) + 
    (ScheduleName_1 == null ? "" : ", @ScheduleName_1 = " + Utils.valNull(ScheduleName_1, false) ) +
    (StartTime_1 == null ? "" : ", @StartTime_1 = " + Utils.valNull(StartTime_1.ToString(), true) ) + 
    (StartTime_2 == null ? "" : ", @StartTime_2 = " + Utils.valNull(StartTime_2.ToString(), true) ) + 
    (EndTime_1 == null ? "" : ", @EndTime_1 = " + Utils.valNull(EndTime_1.ToString(), true) ) + 
    (EndTime_2 == null ? "" : ", @EndTime_2 = " + Utils.valNull(EndTime_2.ToString(), true) ) + 
    (StartMinute_1 == null ? "" : ", @StartMinute_1 = " + Utils.valNull(StartMinute_1.ToString(), true) ) + 
    (StartMinute_2 == null ? "" : ", @StartMinute_2 = " + Utils.valNull(StartMinute_2.ToString(), true) );
    #endif
  }
}
