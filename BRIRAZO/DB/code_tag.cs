using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 标签
    /// </summary>
    public class code_tag
    {
        /// <summary>
        /// 标签名，如 资料分类、试题分类
        /// </summary>
        [Key]
        public string ID { get; set; }

        /// <summary>
        /// 标签值
        /// </summary>
        public string Value { get; set; }
    }
}
