using ErpWeb.Services.MyCode;

using System;

namespace ErpWeb.Services.Models
{
    public partial class TodoRecurring_Search // Model class for: TodoRecurring
    {
        #if REPEAT // built in TodoRecurring_Search.Criteria.cs
        public String SysDataSP { private get; set; } = "spApi_TodoRecurring";
        #endif

        public string Search()
        {
            return " EXECUTE " + SysDataSP +
            " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            "" + ((EntryID_1.HasValue) ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "") +
            "" + ((EntryID_2.HasValue) ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "") +
            "" + ((TodoFK_1.HasValue) ? (",@TodoFK_1=" + Utils.valNull(TodoFK_1.ToString(), true)) : "") +
            "" + ((TodoFK_2.HasValue) ? (",@TodoFK_2=" + Utils.valNull(TodoFK_2.ToString(), true)) : "") +
            "" + ((FrequencyFK_1.HasValue) ? (",@FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) : "") +
            "" + ((FrequencyFK_2.HasValue) ? (",@FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) : "") +
            "" + ((StartDate_1.HasValue) ? (",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) : "") +
            "" + ((StartDate_2.HasValue) ? (",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) : "") +
            "" + ((EndDate_1.HasValue) ? (",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) : "") +
            "" + ((EndDate_2.HasValue) ? (",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) : "");
        }
    }
}
