namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the stored procedures the searches run (TalviniaApplication_Search.cs).</summary>
    public static class StoreProcedures
    {
        public const string ErpSysData_Application_Grid = "ErpSysData_Application_Grid";
    }
}
