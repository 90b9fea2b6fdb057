using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ReversalRequestProcessing_Search
    {
        #if REPEAT // built in ReversalRequestProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ReversalRequestFK_1 { get; set; }
        public int? ReversalRequestFK_2 { get; set; }
        public int? ReversalRequestProcessingActionFK_1 { get; set; }
        public int? ReversalRequestProcessingActionFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif
    
        #if REPEAT // built in ReversalRequestProcessing_Search.Criteria.cs
        private string SysDataSP = "GetReversalRequestProcessings";
        #endif
    
        public ReversalRequestProcessing_Search()
        {
    
        }
    
        #if REPEAT // built in ReversalRequestProcessing_Search.Criteria.cs
        public string Search() {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : " AND EntryID >= " + Utils.valNull(EntryID_1.ToString()))
                + (EntryID_2 == null ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString()))
                + (ReversalRequestFK_1 == null ? "" : " AND ReversalRequestFK >= " + Utils.valNull(ReversalRequestFK_1.ToString()))
                + (ReversalRequestFK_2 == null ? "" : " AND ReversalRequestFK <= " + Utils.valNull(ReversalRequestFK_2.ToString()))
                + (ReversalRequestProcessingActionFK_1 == null ? "" : " AND ReversalRequestProcessingActionFK >= " + Utils.valNull(ReversalRequestProcessingActionFK_1.ToString()))
                + (ReversalRequestProcessingActionFK_2 == null ? "" : " AND ReversalRequestProcessingActionFK <= " + Utils.valNull(ReversalRequestProcessingActionFK_2.ToString()))
                + (ActionBy_1 == null ? "" : " AND ActionBy >= " + Utils.valNull(ActionBy_1.ToString()))
                + (ActionBy_2 == null ? "" : " AND ActionBy <= " + Utils.valNull(ActionBy_2.ToString()))
                + (DateStarted_1 == null ? "" : " AND DateStarted >= " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : " AND DateStarted <= " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateCompleted_1 == null ? "" : " AND DateCompleted >= " + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
                + (DateCompleted_2 == null ? "" : " AND DateCompleted <= " + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
                + (Notes_1 == null ? "" : " AND Notes LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%'")
                ;
        }
        #endif
    }
}
