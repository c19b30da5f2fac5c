using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 教材(含学段学科、版本)
    /// </summary>
    public class TextBookFull
    {
        /// <summary>
        /// 教材ID
        /// </summary>
        [Key]
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 学段学科ID
        /// </summary>
        public string LearningStageSubjectID { get; set; }

        /// <summary>
        /// 学段学科名称
        /// </summary>
        public string LearningStageSubjectName { get; set; }

        /// <summary>
        /// 版本ID
        /// </summary>
        public string PublisherID { get; set; }

        /// <summary>
        /// 版本名称
        /// </summary>
        public string PublisherName { get; set; }

        /// <summary>
        /// 板块名称
        /// </summary>
        public string BlockName { get; set; }

        /// <summary>
        /// 排列序号
        /// </summary>
        public int Sort { get; set; }
    }
}
