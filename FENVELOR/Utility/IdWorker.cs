/*
 * Produces 64-bit numeric IDs in the Snowflake layout. Bits from 22 up hold the milliseconds since
 * twepoch, bits 17–21 the data-center number, bits 12–16 the worker number and bits 0–11 a
 * per-millisecond sequence. nextId reads the UTC clock under a static lock. It compares the
 * reading with the last timestamp, then advances or resets the sequence, and when 4096 IDs have
 * been used in one millisecond it waits for the next millisecond with NextMillis. The
 * parameterless constructor takes both numbers from BRIRAZOCloudCoreSettings.
 */
using System.Net.Sockets;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 使用带工作节点和数据中心（用于标记）的63位ID
    /// </summary>
    public class IdWorker
    {
        private long workerId;
        private long datacenterId;
        private long sequence = 0L;

        public IdWorker() :
            this(BRIRAZOCloudCoreSettings.WorkerID, BRIRAZOCloudCoreSettings.DataCenterID)
        {
            
        }

        public IdWorker(long workerId, long datacenterId)
        {
            // Both numbers must lie in 0..31. Anything outside that range throws
            // ArgumentException, including negative values.
            if (workerId > maxWorkerId || workerId < 0)
            {
                throw new System.ArgumentException(string.Format("worker Id can't be greater than {0}", maxWorkerId));
            }
            if (datacenterId > maxDatacenterId || datacenterId < 0)
            {
                throw new System.ArgumentException(string.Format("datacenter Id can't be greater than {0}", maxDatacenterId));
            }

            this.workerId = workerId;
            this.datacenterId = datacenterId;
        }

        /// <summary>
        /// Subtracted from the Unix-millisecond clock so the timestamp part counts from this point
        /// rather than from 1970.
        /// </summary>
        private const long twepoch = 1483228800000L;
        private static int workerIdBits = 5;
        private static int datacenterIdBits = 5;
        /// <summary>
        /// -1 ^ (-1 &lt;&lt; 5) keeps the low five bits set, which gives 31. The data-center
        /// maximum is built the same way.
        /// </summary>
        private static int maxWorkerId = -1 ^ (-1 << workerIdBits);
        private static int maxDatacenterId = -1 ^ (-1 << datacenterIdBits);


        private static int sequenceBits = 12;
        private int workerIdShift = sequenceBits;
        private int datacenterIdShift = sequenceBits + workerIdBits;
        private int timestampLeftShift = sequenceBits + workerIdBits + datacenterIdBits;
        /// <summary>
        /// With 12 sequence bits the mask is 4095. The shifts are 12 for the worker, 17 for the
        /// data center and 22 for the timestamp.
        /// </summary>
        private long sequenceMask = -1 ^ (-1 << sequenceBits);

        /// <summary>
        /// The millisecond of the previous ID. -1 makes the first call take the sequence-reset
        /// branch.
        /// </summary>
        private long lastTimestamp = -1L;

        /// <summary>
        /// 获取下一个ID
        /// </summary>
        /// <returns></returns>
        public long nextId()
        {
            // idLock is static, so nextId calls on every IdWorker instance run one at a time,
            // while sequence and lastTimestamp are kept per instance.
            lock (idLock)
            {
                //毫秒为单位的时间戳
                long timestamp = timeGen();
                // If the clock is behind the last ID's millisecond, an exception is thrown instead
                // of risking a repeated timestamp.
                if (timestamp < lastTimestamp)
                {
                    throw new System.ApplicationException(
                        string.Format("Clock moved backwards.  Refusing to generate id for {0} milliseconds", lastTimestamp - timestamp));
                }
                if (this.lastTimestamp == timestamp)
                {
                    // The sequence wraps through the mask. At 4095, adding 1 gives 4096 & 4095 =
                    // 0, which means the millisecond is used up.
                    this.sequence = (this.sequence + 1) & sequenceMask;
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

                // For example, with a timestamp part of 1000, data center 1, worker 2 and sequence
                // 3, the ID is (1000 << 22) | (1 << 17) | (2 << 12) | 3 = 4194304000 + 131072 +
                // 8192 + 3 = 4194443267.
                return ((timestamp - twepoch) << timestampLeftShift) | (datacenterId << datacenterIdShift) | (workerId << workerIdShift) | sequence;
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
            // Busy-waits, re-reading the clock, until it moves past the given millisecond.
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
        static object idLock = new object();

    }
}
