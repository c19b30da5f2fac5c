using FENVELOR;

namespace FENVELOR.Entity
{
	#region 试题题干的基本信息
	/// <summary>
	/// 试题题干的基本信息
	/// </summary>
	public class TopicsItem
	{
		/// <summary>
		/// iexam_questions的ID
		/// </summary>
		public string QuestionID { set; get; }
		/// <summary>
		/// 试题题干的内容 
		/// </summary>
		public string Topic { set; get; }
	}
	#endregion

	#region 试题答案和解析的基本信息
	/// <summary>
	/// 试题答案和解析的基本信息
	/// </summary>
	public class AnswersItem
	{
		/// <summary>
		/// iexam_questions的ID
		/// </summary>
		public string QuestionID { set; get; }
		/// <summary>
		/// 试题答案
		/// </summary>
		public string Answer { set; get; }
		/// <summary>
		/// 试题解析
		/// </summary>
		public string Analysis { set; get; }
	}
	#endregion

	#region 试题章节的基本信息
	/// <summary>
	/// 试题章节的基本信息
	/// </summary>
	public class ChaptersItem
	{
		/// <summary>
		/// 试题的ID
		/// </summary>
		public string QuestionChapterRID { set; get; }
		/// <summary>
		/// 试题的ID
		/// </summary>
		public string ExamQuestionID { set; get; }
		/// <summary>
		/// 试题章节的ID
		/// </summary>
		public string ChapterID { set; get; }
	}
	#endregion

	#region 试题知识点的基本信息
	/// <summary>
	/// 试题知识点的基本信息
	/// </summary>
	public class KnowledgesItem
	{
		/// <summary>
		/// 试题的ID
		/// </summary>
		public string QuestionKnowledgeRID { set; get; }
		/// <summary>
		/// 试题的ID
		/// </summary>
		public string ExamQuestionID { set; get; }
		/// <summary>
		/// 试题知识点的ID
		/// </summary>
		public string KnowledgeID { set; get; }
	}
	#endregion



}
