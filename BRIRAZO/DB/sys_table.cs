using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 字典表版本
    /// </summary>
    public class sys_table
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public int TableID { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public int Version { get; set; }
    }
}
