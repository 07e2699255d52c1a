using System;
using System.Configuration;

namespace DeviceManager
{
    /// <summary>
    /// Reads the appSettings of DeviceManager.exe.config, the config file beside this program. The
    /// file is read afresh on every call, so a change counts from the next search on.
    /// </summary>
    internal static class AppSettings
    {
        /// <summary>
        /// Returns the value of the key, or defaultValue when the file or the key is missing.
        /// </summary>
        public static string Read(string key, string defaultValue)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(AppSettings).Assembly.Location);
            KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
            return setting == null ? defaultValue : setting.Value;
        }
    }
}
