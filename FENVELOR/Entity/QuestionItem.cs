using System;
namespace FENVELOR.Entity
{
	/// <summary>
	/// 试题信息
	/// </summary>
	public class QuestionItem
	{
		/// <summary>
		/// 试题ID
		/// </summary>
		public string ID { set; get; }
		/// <summary>
		/// 试卷ID
		/// </summary>
		public string ExamID { set; get; }
		/// <summary>
		/// 分卷ID
		/// </summary>
		public string PartID { set; get; }
		/// <summary>
		/// 试题表的ID
		/// </summary>
		public string QuestionID { set; get; }
		/// <summary>
		/// 学段学科ID
		/// </summary>
		public int LearningStageSubjectID { set; get; }
		/// <summary>
		/// 学段学科名称
		/// </summary>
		public string LearningStageSubjectName { set; get; }
		/// <summary>
		/// 题型ID
		/// </summary>
		public int QuestionTypeID { set; get; }
		/// <summary>
		/// 题型名称
		/// </summary>
		public string QuestionTypeName { set; get; }
		/// <summary>
		/// 难度ID
		/// </summary>
		public int DifficaltID { set; get; }
		/// <summary>
		/// 难度名称
		/// </summary>
		public string DifficaltName { set; get; }
		/// <summary>
		/// 试题能力ID
		/// </summary>
		public string Ability { set; get; }
		/// <summary>
		/// 排序
		/// </summary>
		public int Sort { set; get; }
		/// <summary>
		/// 分值
		/// </summary>
		public int Score { set; get; }
		/// <summary>
		/// 创建者ID
		/// </summary>
		public string CreatorID { set; get; }
		/// <summary>
		/// 创建时间
		/// </summary>
		public string CreateDate { set; get; }
		/// <summary>
		/// 是否自动推算
		/// </summary>
		public string IsAutoInferred { set; get; }
		/// <summary>
		/// 父ID
		/// </summary>
		public string ParentID { set; get; }
		/// <summary>
		/// 子题数量
		/// </summary>
		public int SubQuestionCount { set; get; }
		/// <summary>
		/// 题干是否有图
		/// </summary>
		public string HasPictureTopic { set; get; }
		/// <summary>
		/// 答案是否有图
		/// </summary>
		public string HasPictureAnswer { set; get; }
		/// <summary>
		/// 解析是否有图
		/// </summary>
		public string HasPictureAnalysis { set; get; }
		/// <summary>
		/// 题目投影配置版本
		/// </summary>
		public int Version { set; get; }
	}
}
