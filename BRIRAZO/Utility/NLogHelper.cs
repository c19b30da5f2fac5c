/*
 * Forwards error and info messages to one NLog logger named FENVELOR, whose targets and levels
 * come from the NLog configuration.
 */
using NLog;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 日志（NLog，配置见 NLog.config）
    /// </summary>
    public class NLogHelper
    {
        private static readonly Logger _logger = LogManager.GetLogger("FENVELOR");

        public static void Error(string message)
        {
            _logger.Error(message);
        }

        /// <summary>
        /// The format string is filled from args by NLog's own message formatting.
        /// </summary>
        public static void Error(string format, params object[] args)
        {
            _logger.Error(format, args);
        }

        public static void Info(string message)
        {
            _logger.Info(message);
        }
    }
}
