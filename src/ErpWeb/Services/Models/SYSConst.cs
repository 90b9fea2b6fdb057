namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Values the models start their search fields with (LeaveScheduleAttachment.cs, LeaveScheduleAttachment_Search.cs).
    /// </summary>
    public static partial class SYSConst
    {
        /// <summary>No filter: all rows (the search string the ALL methods default to).</summary>
        public const string KeyAll = "";
    }
}
