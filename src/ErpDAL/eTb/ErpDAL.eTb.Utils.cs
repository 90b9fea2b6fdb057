namespace ErpDAL.eTb
{
    /// <summary>
    /// Settings of the data layer.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The stored procedure that the table classes name as their SysDataSP (DTO.SysDataSP).
        /// </summary>
        public static string sysDataSP => ErpWeb.Services.Models.DTO.SysDataSP;
    }
}
