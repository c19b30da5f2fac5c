using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{/// <summary>
/// 优化题型表
/// </summary>
    public class mt_question_type
    {

        /// <summary>
        /// 题型id（主键）
        /// </summary>
        [Key]
        public int ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否自动生成的题型：0 不自动生成 1 自动生成
        /// </summary>
        public int IsAuto { get; set; }

        /// <summary>
        /// 题型分类：“填空,选择|填空,选择|简答,阅读|解答题,阅读|阅读应用，素养应用”
        /// </summary>
        public string Category { get; set; }
    }
}
