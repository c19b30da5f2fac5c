using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 学校级别
    /// </summary>
    public class code_school_level
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public int ID { get; set; }
    }
}
