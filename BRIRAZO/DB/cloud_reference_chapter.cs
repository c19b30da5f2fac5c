using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// cloud章节
    /// </summary>
    public class cloud_reference_chapter
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public virtual string ID { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public virtual string PID { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public virtual int PageID { get; set; }

        /// <summary>
        /// 书ID
        /// </summary>
        public virtual string BookID { get; set; }
    }
}
