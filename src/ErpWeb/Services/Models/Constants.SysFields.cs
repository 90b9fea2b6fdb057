namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>
        /// The prefix of the system fields of a record (SysRowVersion, SysRowStatus, SysRef).
        /// </summary>
        public const string SysFldprefix = "Sys";

        /// <summary>
        /// The mark that opens a record's parameter list, and so each parent's list nested in a child's
        /// (ToStringUrlParameters starts with it).
        /// </summary>
        public const string SysParentChildTableRelationshipIndicator = "?";
    }
}
