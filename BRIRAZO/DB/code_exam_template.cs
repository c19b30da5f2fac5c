using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{ /// <summary>
/// 试卷信息
/// </summary>
    public class code_exam_template
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public int ID { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 大标题
        /// </summary>
        public bool MainTitleUsed { get; set; }
       
        /// <summary>
        /// 副标题
        /// </summary>
        public bool SubTitleUsed { get; set; }
      
        /// <summary>
        /// 装订线
        /// </summary>
        public bool BindingLineUsed { get; set; }
       
        /// <summary>
        /// 密封线
        /// </summary>
        public bool SecurityMarkUsed { get; set; }

        /// <summary>
        /// 考试信息表格
        /// </summary>
        public bool ExamInfoUsed { get; set; }

        /// <summary>
        /// 考生信息表格
        /// </summary>
        public bool ExamineeInfoUsed { get; set; }

        /// <summary>
        /// 计分条
        /// </summary>
        public bool ScoreBarUsed { get; set; }

        /// <summary>
        /// 注意事项
        /// </summary>
        public bool AttentionsUsed { get; set; }

        /// <summary>
        /// 章
        /// </summary>
        public bool SectionUsed { get; set; }

        /// <summary>
        /// 大题标题
        /// </summary>
        public bool PartTitleUsed { get; set; }

        /// <summary>
        /// 大题分数
        /// </summary>
        public bool PartScoreUsed { get; set; }

        /// <summary>
        /// 正文部分解答标题
        /// </summary>
        public bool AnswerMainTitleUsed { get; set; }

        /// <summary>
        /// 正文部分解答副标题
        /// </summary>
        public bool AnswerSubTitleUsed { get; set; }

        /// <summary>
        /// 正文部分解析标题
        /// </summary>
        public bool AnalysisMainTitleUsed { get; set; }
    }
}
