using System.Configuration;

namespace ErpWeb.Services.MyCode
{
    /// <summary>Settings of the application (BusinessLogic.AuditPlanWork.cs).</summary>
    public static class App
    {
        /// <summary>The folder of the uploaded files: the appSettings key FilesPath.</summary>
        public static string FilesPath => ConfigurationManager.AppSettings["FilesPath"];
    }
}
