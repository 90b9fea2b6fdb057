using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class OverTimeProcessing_Search
    {
        #if REPEAT // built in OverTimeProcessing_Search.Criteria.cs
        private string _sysDataSP = "OverTimeProcessing";
        #endif

        public OverTimeProcessing_Search()
        {
        }

        #if REPEAT // built in OverTimeProcessing_Search.Criteria.cs
        public string Search()
        {
            return $"EXEC {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "0")}'" + (!this.EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.OverTimeFK_1.HasValue ? "" : ", @OverTimeFK_1=" + Utils.valNull(this.OverTimeFK_1.ToString(), true)) + (!this.OverTimeFK_2.HasValue ? "" : ", @OverTimeFK_2=" + Utils.valNull(this.OverTimeFK_2.ToString(), true)) + (!this.OverTimeProcessingActionFK_1.HasValue ? "" : ", @OverTimeProcessingActionFK_1=" + Utils.valNull(this.OverTimeProcessingActionFK_1.ToString(), true)) + (!this.OverTimeProcessingActionFK_2.HasValue ? "" : ", @OverTimeProcessingActionFK_2=" + Utils.valNull(this.OverTimeProcessingActionFK_2.ToString(), true)) + (!this.ActionBy_1.HasValue ? "" : ", @ActionBy_1=" + Utils.valNull(this.ActionBy_1.ToString(), true)) + (!this.ActionBy_2.HasValue ? "" : ", @ActionBy_2=" + Utils.valNull(this.ActionBy_2.ToString(), true)) + (!this.DateStarted_1.HasValue ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(this.DateStarted_1))) + (!this.DateStarted_2.HasValue ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(this.DateStarted_2))) + (!this.DateCompleted_1.HasValue ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(this.DateCompleted_1))) + (!this.DateCompleted_2.HasValue ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(this.DateCompleted_2))) + (this.Notes_1 == null ? "" : ", @Notes=" + Utils.valNull(this.Notes_1, false));
        }
        #endif
    }
}
