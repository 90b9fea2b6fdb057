using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class LeaveScheduleProcessing_Search
    {
        #if REPEAT // built in LeaveScheduleProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? LeaveScheduleFK_1 { get; set; }
        public int? LeaveScheduleProcessingActionFK_1 { get; set; }
        public int? ActionBy_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? LeaveScheduleFK_2 { get; set; }
        public int? LeaveScheduleProcessingActionFK_2 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_2 { get; set; }
        public string SysDataSP { get; set; }
        #endif

        #if REPEAT // built in LeaveScheduleProcessing_Search.Criteria.cs
        public string Search()
        {
            return "exec spRecord_Search 'LeaveScheduleProcessing', '" + SysDataSP?.Replace("'", "''") + "',"
                 + "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
                 + "'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                 + ((EntryID_1 != null) ? "," + Utils.valNull(EntryID_1.ToString(), true) : "")
                 + ((EntryID_2 != null) ? "," + Utils.valNull(EntryID_2.ToString(), true) : "")
                 + ((LeaveScheduleFK_1 != null) ? "," + Utils.valNull(LeaveScheduleFK_1.ToString(), true) : "")
                 + ((LeaveScheduleFK_2 != null) ? "," + Utils.valNull(LeaveScheduleFK_2.ToString(), true) : "")
                 + ((LeaveScheduleProcessingActionFK_1 != null) ? "," + Utils.valNull(LeaveScheduleProcessingActionFK_1.ToString(), true) : "")
                 + ((LeaveScheduleProcessingActionFK_2 != null) ? "," + Utils.valNull(LeaveScheduleProcessingActionFK_2.ToString(), true) : "")
                 + ((ActionBy_1 != null) ? "," + Utils.valNull(ActionBy_1.ToString(), true) : "")
                 + ((ActionBy_2 != null) ? "," + Utils.valNull(ActionBy_2.ToString(), true) : "")
                 + ((DateStarted_1 != null) ? "," + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")
                 + ((DateStarted_2 != null) ? "," + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")
                 + ((DateCompleted_1 != null) ? "," + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "")
                 + ((DateCompleted_2 != null) ? "," + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "")
                 + ((Notes_1 != null) ? "," + Utils.valNull(Notes_1, false) : "")
                 ;
        }
        #endif
    }

}
