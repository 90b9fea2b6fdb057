using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class LeaveUtilization_Search
    {
        string __SearchTable = "tvLeave_Entry";

		
        #if REPEAT // built in LeaveUtilization_Search.Criteria.cs
        public LeaveUtilization_Search() { }
        #endif
	
        #if REPEAT // built in LeaveUtilization_Search.Criteria.cs
        public string Search()
        {
            string qsrch = "select * from " + SysDataSP + "Search"
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"

                + (!EntryID_1.HasValue ? "" : "," + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true))
                + (!EmployeeFK_1.HasValue ? "" : "," + Utils.valNull(EmployeeFK_1.ToString(), true))
                + (!EmployeeFK_2.HasValue ? "" : "," + Utils.valNull(EmployeeFK_2.ToString(), true))
                + (!LeaveTypeFK_1.HasValue ? "" : "," + Utils.valNull(LeaveTypeFK_1.ToString(), true))
                + (!LeaveTypeFK_2.HasValue ? "" : "," + Utils.valNull(LeaveTypeFK_2.ToString(), true))
                + (!LeaveScheduleFK_1.HasValue ? "" : "," + Utils.valNull(LeaveScheduleFK_1.ToString(), true))
                + (!LeaveScheduleFK_2.HasValue ? "" : "," + Utils.valNull(LeaveScheduleFK_2.ToString(), true))
                + (!DateStarted_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (!DateStarted_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (!ActualReliefStaff_1.HasValue ? "" : "," + Utils.valNull(ActualReliefStaff_1.ToString(), true))
                + (!ActualReliefStaff_2.HasValue ? "" : "," + Utils.valNull(ActualReliefStaff_2.ToString(), true))
                + (!DateResumed_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateResumed_1)))
                + (!DateResumed_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateResumed_2)))
                + (!IsConfirmed_1.HasValue ? "" : "," + Utils.valNull(IsConfirmed_1.ToString(), true))
                + (!IsConfirmedByFK_1.HasValue ? "" : "," + Utils.valNull(IsConfirmedByFK_1.ToString(), true))
                + (!IsConfirmedByFK_2.HasValue ? "" : "," + Utils.valNull(IsConfirmedByFK_2.ToString(), true))
               
                ;

            return qsrch;
        }
        #endif

        }
    }
