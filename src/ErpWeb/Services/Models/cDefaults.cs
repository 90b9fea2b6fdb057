using System.Configuration;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Defaults of the application read from the appSettings of Web.config (BusinessLogic.LicenseRevocation.cs, BusinessLogic.LicenseFeePayments.cs,
    /// BusinessLogic.LicensedActivityAttachment.cs, BusinessLogic.LicensedActivityAttachmentType.cs, BusinessLogic.LicensedActivity.cs).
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
