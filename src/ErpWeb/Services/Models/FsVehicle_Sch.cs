namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The data procedures of the FsVehicle search (FsVehicle_Search.Criteria.cs).
    /// </summary>
    public static class FsVehicle_Sch
    {
        /// <summary>The search procedure of tbFsVehicle (the one FsVehicle_Search.cs calls).</summary>
        public const string SysData_sp_ws = "dbo.FsVehicle_SEARCH";
    }
}
