/*
 * Describes a paper before it is built: its name, stage-subject, the list of parts with their
 * questions, the overall difficulty, and the heading and page settings that Exam also carries.
 * Each optional heading text sits next to a matching bool whose name ends in Used. The two are set
 * separately, and nothing here ties one to the other. No property has an initializer, so Parts
 * starts out null and must be assigned before it is iterated.
 */
namespace FENVELOR.Entity
{
	/// <summary>
	/// 试卷蓝图
	/// </summary>
	public class Basket
	{
		/// <summary>
		/// 试卷名称
		/// </summary>
		public string Name { set; get; }

		/// <summary>
		/// 学段学科ID
		/// </summary>
		public string LearningStageSubjectID { set; get; }
		/// <summary>
		/// 学段学科名称
		/// </summary>
		public string LearningStageSubjectName { set; get; }
		/// <summary>
		/// Parts数组
		/// </summary>
		public System.Collections.Generic.List<FENVELOR.Entity.BasketPart> Parts { set; get; }
		/// <summary>
		/// 总体难度
		/// </summary>
		public double Difficulty { set; get; }

		public bool MainTitleUsed { set; get; }

		public string MainTitle { set; get; }

		public bool SubTitleUsed { set; get; }

		public string SubTitle { set; get; }

		/// <summary>
		/// Unlike most Used flags, BindingLineUsed has no text partner, and AExamEntity holds a
		/// member of the same name as an int.
		/// </summary>
		public bool BindingLineUsed { set; get; }

		public bool SecurityMarkUsed { set; get; }

		public string SecurityMark { set; get; }

		public bool ExamInfoUsed { set; get; }

		public string ExamInfo { set; get; }

		public bool ExamineeInfoUsed { set; get; }

		public string ExamineeInfo { set; get; }

		public bool ScoreBarUsed { set; get; }

		public bool AttentionsUsed { set; get; }

		public string Attentions { set; get; }

		public bool SectionUsed { set; get; }

		/// <summary>
		/// Exactly two sections are modelled, as fixed title and description pairs rather than a
		/// list.
		/// </summary>
		public string Section1Title { set; get; }

		public string Section1Description { set; get; }

		public string Section2Title { set; get; }

		public string Section2Description { set; get; }

		public bool BigQuestionsUsed { set; get; }

		public bool BigScoreUsed { set; get; }

		public bool AnswerMainTitleUsed { set; get; }

		public string AnswerMainTitle { set; get; }

		public bool AnswerSubTitleUsed { set; get; }

		public string AnswerSubTitle { set; get; }

		public bool AnalysisMainTitleUsed { set; get; }

		public string AnalysisMainTitle { set; get; }

		public int Point { set; get; }

		public int Price { set; get; }

		public string PageSize { set; get; }

		public int PageDirection { set; get; }

		public int PageColumn { set; get; }

		public string Password { set; get; }
	}
}
