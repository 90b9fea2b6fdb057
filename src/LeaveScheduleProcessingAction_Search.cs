using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class LeaveScheduleProcessingAction_Search
    {
        #if REPEAT // built in LeaveScheduleProcessingAction_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ActionBy_1 { get; set; }
        public string ActionRequired_1 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public string SortOrder_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_2 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_2 { get; set; }
        public bool? IsRequired_2 { get; set; }
        public string SysDataSP { get; set; }
        #endif

        #if REPEAT // built in LeaveScheduleProcessingAction_Search.Criteria.cs
        public string Search()
        {
            return "exec spRecord_Search 'LeaveScheduleProcessingAction', '" + SysDataSP?.Replace("'", "''") + "',"
                 + "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
                 + "'" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                 + ((EntryID_1 != null) ? "," + Utils.valNull(EntryID_1.ToString(), true) : "")
                 + ((EntryID_2 != null) ? "," + Utils.valNull(EntryID_2.ToString(), true) : "")
                 + ((ProcessingActionFK_1 != null) ? "," + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
                 + ((ProcessingActionFK_2 != null) ? "," + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
                 + ((ParentFK_1 != null) ? "," + Utils.valNull(ParentFK_1.ToString(), true) : "")
                 + ((ParentFK_2 != null) ? "," + Utils.valNull(ParentFK_2.ToString(), true) : "")
                 + ((ActionBy_1 != null) ? "," + Utils.valNull(ActionBy_1.ToString(), true) : "")
                 + ((ActionBy_2 != null) ? "," + Utils.valNull(ActionBy_2.ToString(), true) : "")
                 + ((ActionRequired_1 != null) ? "," + Utils.valNull(ActionRequired_1, false) : "")
                 + ((ExpectedDuration_1 != null) ? "," + Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
                 + ((ExpectedDuration_2 != null) ? "," + Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
                 + ((DurationUnit_1 != null) ? "," + Utils.valNull(DurationUnit_1.ToString(), true) : "")
                 + ((DurationUnit_2 != null) ? "," + Utils.valNull(DurationUnit_2.ToString(), true) : "")
                 + ((SortOrder_1 != null) ? "," + Utils.valNull(SortOrder_1, false) : "")
                 + ((IsRequired_1 != null) ? "," + Utils.valNull(IsRequired_1.ToString(), true) : "")
                 ;
        }
        #endif
    }

}
