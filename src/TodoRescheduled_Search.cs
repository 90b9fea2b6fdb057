using ErpWeb.Services.MyCode;

using System;

namespace ErpWeb.Services.Models
{
    public partial class TodoRescheduled_Search // Model class for: TodoRescheduled
    {
        public String SysDataSP { private get; set; } = "spApi_TodoRescheduled";

        public string Search()
        {
            return " EXECUTE " + SysDataSP +
            " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
            "" + ((EntryID_1.HasValue) ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "") +
            "" + ((EntryID_2.HasValue) ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "") +
            "" + ((TodoFK_1.HasValue) ? (",@TodoFK_1=" + Utils.valNull(TodoFK_1.ToString(), true)) : "") +
            "" + ((TodoFK_2.HasValue) ? (",@TodoFK_2=" + Utils.valNull(TodoFK_2.ToString(), true)) : "") +
            "" + ((NextDueDate_1.HasValue) ? (",@NextDueDate_1=" + Utils.valNull(Utils.ToDateString(NextDueDate_1))) : "") +
            "" + ((NextDueDate_2.HasValue) ? (",@NextDueDate_2=" + Utils.valNull(Utils.ToDateString(NextDueDate_2))) : "") +
            "" + ((NextDueTime_1.HasValue) ? (",@NextDueTime_1=" + Utils.valNull(NextDueTime_1.ToString(), true)) : "") +
            "" + ((NextDueTime_2.HasValue) ? (",@NextDueTime_2=" + Utils.valNull(NextDueTime_2.ToString(), true)) : "");
        }
    }
}
