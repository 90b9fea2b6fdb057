using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ReversalRequestProcessingAction_Search
    {
        #if REPEAT // built in ReversalRequestProcessingAction_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public string ActionRequired_2 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public string SortOrder_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        #endif
    
        #if REPEAT // built in ReversalRequestProcessingAction_Search.Criteria.cs
        private string SysDataSP = "GetReversalRequestProcessingActions";
        #endif
    
        public ReversalRequestProcessingAction_Search()
        {
    
        }
    
        public string Search() {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString()))
                + (EntryID_2 == null ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString()))
                + (ProcessingActionFK_1 == null ? "" : " AND ProcessingActionFK >= " + Utils.valNull(ProcessingActionFK_1.ToString()))
                + (ProcessingActionFK_2 == null ? "" : " AND ProcessingActionFK <= " + Utils.valNull(ProcessingActionFK_2.ToString()))
                + (ParentFK_1 == null ? "" : " AND ParentFK >= " + Utils.valNull(ParentFK_1.ToString()))
                + (ParentFK_2 == null ? "" : " AND ParentFK <= " + Utils.valNull(ParentFK_2.ToString()))
                + (ActionBy_1 == null ? "" : " AND ActionBy >= " + Utils.valNull(ActionBy_1.ToString()))
                + (ActionBy_2 == null ? "" : " AND ActionBy <= " + Utils.valNull(ActionBy_2.ToString()))
                + (ActionRequired_1 == null ? "" : " AND ActionRequired LIKE '%' + " + Utils.valNull(ActionRequired_1, false) + " + '%'")
                + (ExpectedDuration_1 == null ? "" : " AND ExpectedDuration >= " + Utils.valNull(ExpectedDuration_1.ToString()))
                + (ExpectedDuration_2 == null ? "" : " AND ExpectedDuration <= " + Utils.valNull(ExpectedDuration_2.ToString()))
                + (DurationUnit_1 == null ? "" : " AND DurationUnit >= " + Utils.valNull(DurationUnit_1.ToString()))
                + (DurationUnit_2 == null ? "" : " AND DurationUnit <= " + Utils.valNull(DurationUnit_2.ToString()))
                + (SortOrder_1 == null ? "" : " AND SortOrder LIKE '%' + " + Utils.valNull(SortOrder_1, false) + " + '%'")
                + (IsRequired_1 == null ? "" : " AND IsRequired = " + Utils.valNull(IsRequired_1.ToString()))
                ;
        }
    }
}
