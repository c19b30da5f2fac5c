/*
 * Returns appSettings values by key, opening the assembly's configuration file on the first lookup
 * and reusing it for every later one.
 */
using System.Configuration;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 读取程序配置文件 FENVELOR.exe.config 的 appSettings
    /// </summary>
    public class ConfigHelper
    {
        private static Configuration _config;

        public static string GetAppConfig(string key)
        {
            if (_config == null)
            {
                _config = ConfigurationManager.OpenExeConfiguration(typeof(ConfigHelper).Assembly.Location);
            }
            KeyValueConfigurationElement item = _config.AppSettings.Settings[key];
            // A key that is absent gives null rather than throwing.
            return item == null ? null : item.Value;
        }
    }
}
