using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Defaults of the application read from the appSettings of Web.config (BusinessLogic.2.19.cs, BusinessLogic.3.15.cs,
    /// BusinessLogic.4.11.cs, BusinessLogic.5.8.cs, BusinessLogic.686.cs).
    /// </summary>
    public static class cDefaults
    {
        /// <summary>The appSettings value of key, or null.</summary>
        public static string Value_From_AppConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>The format dates are shown in (appSettings key DateFormat; the culture's general format when missing).</summary>
        public static string DateFormat()
        {
            return Value_From_AppConfig("DateFormat");
        }
    }
}
