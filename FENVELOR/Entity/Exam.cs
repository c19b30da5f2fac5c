/*
 * Flat record of a stored paper: ids of its creator, school and editor, dates kept as strings, and
 * the same heading and page settings Basket carries. Unlike Basket it holds no parts, and
 * ExamDetail pairs it with separate lists of parts, questions, topics, answers, chapters and
 * knowledges.
 */
namespace FENVELOR.Entity
{
    public class Exam
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string CreatorID { get; set; }
        /// <summary>
        /// Dates are plain strings, so no parsing or format check happens here, whereas e_exam
        /// keeps its dates as DateTime.
        /// </summary>
        public string CreateDate { get; set; }
        public string SchoolID { get; set; }
        public string EditUserID { get; set; }
        public string EditDate { get; set; }
        /// <summary>
        /// This is an int, while Basket holds the same id as a string, so moving a value between
        /// them needs a conversion that fails on non-numeric text.
        /// </summary>
        public int LearningStageSubjectID { get; set; }
        public string LearningStageSubjectName { get; set; }
        /// <summary>
        /// Difficulty is a double, and no range is enforced here.
        /// </summary>
        public double Difficulty { get; set; }
        public bool MainTitleUsed { get; set; }
        public string MainTitle { get; set; }
        public bool SubTitleUsed { get; set; }
        public string SubTitle { get; set; }
        public bool BindingLineUsed { get; set; }
        public bool SecurityMarkUsed { get; set; }
        public string SecurityMark { get; set; }
        public bool ExamInfoUsed { get; set; }
        public string ExamInfo { get; set; }
        public bool ExamineeInfoUsed { get; set; }
        public string ExamineeInfo { get; set; }
        public bool ScoreBarUsed { get; set; }
        public bool AttentionsUsed { get; set; }
        public string Attentions { get; set; }
        public bool SectionUsed { get; set; }
        public string Section1Title { get; set; }
        public string Section1Description { get; set; }
        public string Section2Title { get; set; }
        public string Section2Description { get; set; }
        public bool BigQuestionsUsed { get; set; }
        public bool BigScoreUsed { get; set; }
        public bool AnswerMainTitleUsed { get; set; }
        public string AnswerMainTitle { get; set; }
        public bool AnswerSubTitleUsed { get; set; }
        public string AnswerSubTitle { get; set; }
        public bool AnalysisMainTitleUsed { get; set; }
        public string AnalysisMainTitle { get; set; }
        public int Point { get; set; }
        public int Price { get; set; }
        public string PageSize { get; set; }
        public int PageDirection { get; set; }
        public int PageColumn { get; set; }
        public string Password { get; set; }
        public string Isread { get; set; }//判断是否是从扫描中获取，0不是，1是      

    }
}
