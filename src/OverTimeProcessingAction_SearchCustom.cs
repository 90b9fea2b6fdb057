using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{  //WARNING! do not change this code
    //the table is searched by using the api with this text!!
    public partial class OverTimeProcessingAction_Search
    {
        #if REPEAT // built in OverTimeProcessingAction_Search.cs
        public string Search()
        {
            return "select * from " + SysDataSP + ".OverTimeProcessingAction(" +
                       GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                       (EntryID_1.HasValue ? ",@EntryID_1=" + valNull(EntryID_1.ToString(), true) : "") +
                       (EntryID_2.HasValue ? ",@EntryID_2=" + valNull(EntryID_2.ToString(), true) : "") +
                       (ProcessingActionFK_1.HasValue ? ",@ProcessingActionFK_1=" + valNull(ProcessingActionFK_1.ToString(), true) : "") +
                       (ProcessingActionFK_2.HasValue ? ",@ProcessingActionFK_2=" + valNull(ProcessingActionFK_2.ToString(), true) : "") +
                       (ParentFK_1.HasValue ? ",@ParentFK_1=" + valNull(ParentFK_1.ToString(), true) : "") +
                       (ParentFK_2.HasValue ? ",@ParentFK_2=" + valNull(ParentFK_2.ToString(), true) : "") +
                       (ActionBy_1.HasValue ? ",@ActionBy_1=" + valNull(ActionBy_1.ToString(), true) : "") +
                       (ActionBy_2.HasValue ? ",@ActionBy_2=" + valNull(ActionBy_2.ToString(), true) : "") +
                       (ActionRequired_1 == null ? "" : ",@ActionRequired_1=" + valNull(ActionRequired_1, false)) +
                       (ExpectedDuration_1.HasValue ? ",@ExpectedDuration_1=" + valNull(ExpectedDuration_1.ToString(), true) : "") +
                       (ExpectedDuration_2.HasValue ? ",@ExpectedDuration_2=" + valNull(ExpectedDuration_2.ToString(), true) : "") +
                       (DurationUnit_1.HasValue ? ",@DurationUnit_1=" + valNull(DurationUnit_1.ToString(), true) : "") +
                       (DurationUnit_2.HasValue ? ",@DurationUnit_2=" + valNull(DurationUnit_2.ToString(), true) : "") +
                       (SortOrder_1 == null ? "" : ",@SortOrder_1=" + valNull(SortOrder_1, false)) +
                       (IsRequired_1.HasValue ? ",@IsRequired_1=" + valNull(IsRequired_1.ToString(), true) : "");
        }
        #endif
    }
}
