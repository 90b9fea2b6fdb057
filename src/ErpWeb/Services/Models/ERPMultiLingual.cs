/*
 * Holds fixed English exception messages as const strings; these compile into callers, so changing
 * the text means rebuilding those callers too.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Messages of the CRUD classes' exceptions.</summary>
    public static class ERPMultiLingual
    {
        public const string Error_sRecordChangedReload = "The record was changed by another user. Please reload it.";
        public const string Error_UserGroupNotAllowed = "Your user group is not allowed to change this record.";
    }
}
