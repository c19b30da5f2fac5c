/*
 * Reads the data-center and worker numbers from app configuration on first access and caches them
 * in static fields. The value -1 means not read yet. IdWorker's parameterless constructor uses
 * both numbers.
 */
namespace FENVELOR.Utility
{
    public class BRIRAZOCloudCoreSettings
    {
        private static long _datacenterId = -1;
        private static long _workerId = -1;

        public static long DataCenterID
        {
            get
            {
                // long.Parse throws if the setting is missing or is not a whole number. A
                // configured value of -1 equals the sentinel, so it is read again on every access.
                if (_datacenterId == -1)
                {
                    _datacenterId = long.Parse(ConfigHelper.GetAppConfig("DataCenterID"));
                }
                return _datacenterId;
            }
        }

        public static long WorkerID
        {
            get
            {
                if (_workerId == -1)
                {
                    _workerId = long.Parse(ConfigHelper.GetAppConfig("WorkerID"));
                }
                return _workerId;
            }
        }
    }
}
