using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 学段
    /// </summary>
    public class code_learning_stage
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
