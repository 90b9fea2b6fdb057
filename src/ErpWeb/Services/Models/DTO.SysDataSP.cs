using System.Configuration;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The application's system-data stored procedure, which the table and search classes take as their default
        /// SysDataSP (appSettings key sysDataSP).
        /// </summary>
        public static string SysDataSP => ConfigurationManager.AppSettings["sysDataSP"];
    }
}
