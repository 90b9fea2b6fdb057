using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Settings of the application read at start from the appSettings of Web.config (BusinessLogic.EmployeeGuarantor-EmployeePencom.cs).
    /// </summary>
    public static class AppStartup
    {
        /// <summary>The text the subjects of the notification mails start with (appSettings key EmailPrefix; none when missing).</summary>
        public static string GetEmailPrefix()
        {
            return ConfigurationManager.AppSettings["EmailPrefix"] ?? "";
        }
    }
}
