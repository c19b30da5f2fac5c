using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 消息分类
    /// </summary>
    public class code_notify_category
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public int ID { get; set; }
    }
}
