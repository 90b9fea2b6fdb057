/*
 * Exposes the application-scoped settings as read-only typed properties on one shared instance,
 * reached through Settings.Default. Each getter reads its value by key through the base indexer
 * and gets the attribute's default when the configuration has no entry; ErpDb and SysDataSP share
 * the same default.
 */
using System.Configuration;

namespace ErpWeb.Services.Properties
{
    /// <summary>
    /// The application's settings (applicationSettings section of Web.config), as the models read their data
    /// procedure from them.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so concurrent requests read settings through a
        /// synchronized wrapper.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("spSysData")]
        public string ErpDb
        {
            get { return (string)this["ErpDb"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("spSysData")]
        public string SysDataSP
        {
            get { return (string)this["SysDataSP"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("ERPConnect2023_XqPCopy")]
        public string ERPConnect2023_XqPCopy
        {
            get { return (string)this["ERPConnect2023_XqPCopy"]; }
        }

        [ApplicationScopedSetting]
        public string DateTimeFormat
        {
            get { return (string)this["DateTimeFormat"]; }
        }

    }
}
