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
            IdWorker id;
            lock (idWorkerLock)
            {
                if (idWorker == null)
                {
                    idWorker = new IdWorker();
                }
                id = idWorker;
            }
            return id.nextId().ToString() ?? "";
        }
    }
}
