using System.Net.Sockets;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 使用带工作节点和数据中心（用于标记）的63位ID
    /// </summary>
    public class IdWorker
    {
        private long wid;
        private long dcid;
        private long sequence = 0L;

        public IdWorker() :
            this(BRIRAZOCloudCoreSettings.WorkerID, BRIRAZOCloudCoreSettings.DataCenterID)
        {
            
        }

        public IdWorker(long workerId, long datacenterId)
        {
            if (workerId > mwid || workerId < 0)
            {
                throw new System.ArgumentException(string.Format("worker Id can't be greater than {0}", mwid));
            }
            if (datacenterId > mdcid || datacenterId < 0)
            {
                throw new System.ArgumentException(string.Format("datacenter Id can't be greater than {0}", mdcid));
            }

            this.wid = workerId;
            this.dcid = datacenterId;
        }

        private const long twepoch = 1483228800000L;
        private static int wibs = 5;
        private static int dibs = 5;
        private static int mwid = -1 ^ (-1 << wibs);
        private static int mdcid = -1 ^ (-1 << dibs);


        private static int sbs = 12;
        private int wids = sbs;
        private int dids = sbs + wibs;
        private int tls = sbs + wibs + dibs;
        private long smask = -1 ^ (-1 << sbs);

        private long lastTimestamp = -1L;

        /// <summary>
        /// 获取下一个ID
        /// </summary>
        /// <returns></returns>
        public long nextId()
        {
            lock (lockr)
            {
                //毫秒为单位的时间戳
                long timestamp = timeGen();
                if (timestamp < lastTimestamp)
                {
                    throw new System.ApplicationException(
                        string.Format("Clock moved backwards.  Refusing to generate id for {0} milliseconds", lastTimestamp - timestamp));
                }
                if (this.lastTimestamp == timestamp)
                {
                    this.sequence = (this.sequence + 1) & smask;
                    if (this.sequence == 0)
                    {
                        timestamp = NextMillis(lastTimestamp);
                    }
                }
                else
                {
                    sequence = 0;
                }

                lastTimestamp = timestamp;

                return ((timestamp - twepoch) << tls) | (dcid << dids) | (wid << wids) | sequence;
            }
        }
        public string nextIds()
        {
            long id = nextId();
            return id.ToString();
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="lastTimestamp"></param>
        /// <returns></returns>
        protected long NextMillis(long lastTimestamp)
        {
            long timestamp = timeGen();
            while (timestamp <= lastTimestamp)
            {
                timestamp = timeGen();
            }
            return timestamp;
        }

        /// <summary>
        /// 当前毫秒级
        /// </summary>
        /// <returns></returns>
        protected long timeGen()
        {
            //参考 https://stackoverflow.com/questions/19898471/does-any-difference-between-datetime-now-and-datetime-utcnow
            return (long)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 
                System.DateTimeKind.Utc)).TotalMilliseconds;
        }

        /// <summary>
        /// locked sync
        /// </summary>
        static object lockr = new object();

    }
}
