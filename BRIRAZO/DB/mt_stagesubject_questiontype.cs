namespace BRIRAZO.DB
{/// <summary>
/// 学段学科题型表
/// </summary>
    public class mt_stagesubject_questiontype
    {
        /// <summary>
        /// 题型类型ID（主键）
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 学段学科ID
        /// </summary>
        public int StageSubjectID { get; set; }

        /// <summary>
        /// 学段学科名称
        /// </summary>
        public string StageSubjectName { get; set; }

        /// <summary>
        /// 题型ID
        /// </summary>
        public int QuestionTypeID { get; set; }

        /// <summary>
        /// 题型名称
        /// </summary>
        public string QuestionTypeName { get; set; }

        /// <summary>
        /// 题型分类
        /// </summary>
        public string QuestionTypeCategory { get; set; }

        /// <summary>
        /// 排列序号
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 是否自动生成的题型：0 不自动生成 1 自动生成
        /// </summary>
        public int IsAuto { get; set; }


        /// <summary>
        /// 动学题型ID
        /// </summary>
        public int DXTypeID { get; set; }

        /// <summary>
        /// 动学题型名称
        /// </summary>
        public string DXTypeName { get; set; }
    }
}
