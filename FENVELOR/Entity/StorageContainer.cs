/*
 * Holds storage account and container names for a core store and a school store, plus a third
 * container name. The class is internal by default, so it is visible only inside its assembly.
 */
namespace FENVELOR.Entity
{
    /// <summary>
    /// 存储器
    /// </summary>
    class StorageContainer
    {
        public string CoreStorageAccount { set; get; }
        public string CoreContainerName { set; get; }
        public string ThirdContainerName { set; get; }

        public string SchoolStorageAccount { set; get; }
        public string SchoolContainerName { set; get; }
    }
}
