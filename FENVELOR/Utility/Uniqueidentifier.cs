/*
 * Returns a unique ID as a decimal string from one shared IdWorker. The worker is created lazily
 * under idWorkerLock, and nextId then runs outside that lock. If the constructor throws, the field
 * stays null and the next call tries again.
 */
namespace FENVELOR.Utility
{
    /// <summary>
    /// 唯一标示
    /// </summary>
    public class Uniqueidentifier
    {
        private static readonly object idWorkerLock = new object();
        private static IdWorker idWorker;

        public static string GetUniqueidentifier()
        {
            IdWorker worker;
            lock (idWorkerLock)
            {
                if (idWorker == null)
                {
                    idWorker = new IdWorker();
                }
                worker = idWorker;
            }
            return worker.nextId().ToString() ?? "";
        }
    }
}
