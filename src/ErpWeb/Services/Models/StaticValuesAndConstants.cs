namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the stored procedures the table classes call (their SysDataSP).
    /// </summary>
    public static class StaticValuesAndConstants
    {
        public const string SP_FsPos_Search = "FsPos_Search";
        public const string SP_FsOwner_Search = "FsOwner_Search";
        public const string SP_FsCard_Search = "FsCard_Search";
    }
}
