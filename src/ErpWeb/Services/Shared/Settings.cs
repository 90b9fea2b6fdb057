using System.Configuration;

namespace ErpWeb.Properties
{
    /// <summary>
    /// The application's settings (applicationSettings section of the configuration), read by the models that take
    /// their data procedure's database from it.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("ERPConnect2023_XqPCopy")]
        public string ERPConnect2023_XqPCopy
        {
            get { return (string)this["ERPConnect2023_XqPCopy"]; }
        }
    }
}
