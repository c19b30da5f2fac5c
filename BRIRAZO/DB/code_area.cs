using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 区域
    /// </summary>
    public class code_area
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public int ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
