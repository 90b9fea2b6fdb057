namespace ErpWeb.Services.MyCode
{
    /// <summary>Names of the data procedures (MissingItemReport_Search.cs).</summary>
    public static class SysDataSPList
    {
        public const string SIS_USR_SP_SecuredRecords = "SIS_USR_SP_SecuredRecords";
    }
}
