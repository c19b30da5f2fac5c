using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 学段学科
    /// </summary>
    public class code_learning_stage_subject
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public int ID { get; set; }

        /// <summary>
        /// 学段ID
        /// </summary>
        public int LearningStageID { get; set; }

        /// <summary>
        /// 学段名称
        /// </summary>
        public string LearningStageName { get; set; }

        /// <summary>
        /// 学科名称
        /// </summary>
        public string SubjectName { get; set; }
    }
}
