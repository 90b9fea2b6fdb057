namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the stored procedures the search classes call (their SysDataSP).
    /// </summary>
    public static class BitsGlobalConstants
    {
        public const string SP_Job_Search = "Job_Search";
    }
}
