using ErpWeb.Services.MyCode;

using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TodoRescheduled_Search // Model class for: TodoRescheduled
    {
        /// <summary>
        /// Outside code can set this but not read it, and the Bind attribute keeps MVC model
        /// binding from filling it with request data.
        /// </summary>
        public String SysDataSP { private get; set; } = "spApi_TodoRescheduled";

        public string Search()
        {
            // Date filters go through Utils.ToDateString and call valNull without the true flag
            // that the integer filters pass.
            return " EXECUTE " + SysDataSP +
            " @SysAppEntryFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SysSessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            "" + ((EntryID_1.HasValue) ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "") +
            "" + ((EntryID_2.HasValue) ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "") +
            "" + ((TodoFK_1.HasValue) ? (",@TodoFK_1=" + Utils.valNull(TodoFK_1.ToString(), true)) : "") +
            "" + ((TodoFK_2.HasValue) ? (",@TodoFK_2=" + Utils.valNull(TodoFK_2.ToString(), true)) : "") +
            "" + ((NextDueDate_1.HasValue) ? (",@NextDueDate_1=" + Utils.valNull(Utils.ToDateString(NextDueDate_1))) : "") +
            "" + ((NextDueDate_2.HasValue) ? (",@NextDueDate_2=" + Utils.valNull(Utils.ToDateString(NextDueDate_2))) : "") +
            "" + ((NextDueTime_1.HasValue) ? (",@NextDueTime_1=" + Utils.valNull(NextDueTime_1.ToString(), true)) : "") +
            "" + ((NextDueTime_2.HasValue) ? (",@NextDueTime_2=" + Utils.valNull(NextDueTime_2.ToString(), true)) : "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public DateTime? NextDueDate_1 { get; set; }
        public DateTime? NextDueDate_2 { get; set; }
        /// <summary>
        /// The due time is an int, so it is formatted with ToString like the ID filters.
        /// </summary>
        public int? NextDueTime_1 { get; set; }
        public int? NextDueTime_2 { get; set; }
        public int? TodoFK_1 { get; set; }
        public int? TodoFK_2 { get; set; }
    }
}
