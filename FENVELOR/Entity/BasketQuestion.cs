using System.Collections.Generic;

namespace FENVELOR.Entity
{
	/// <summary>
	/// 试题信息
	/// </summary>
	public class BasketQuestion
	{
		/// <summary>
		/// 试题的ID
		/// </summary>
		public string ID { set; get; }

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
		/// 题干是否有图
		/// </summary>
		public bool HasPictureTopic { set; get; }
		/// <summary>
		/// 答案是否有图
		/// </summary>
		public bool HasPictureAnswer { set; get; }
		/// <summary>
		/// 解析是否有图
		/// </summary>
		public bool HasPictureAnalysis { set; get; }
		/// <summary>
		/// 章节ID
		/// </summary>
		public List<string> Chapters { set; get; }
		/// <summary>
		/// 知识点ID
		/// </summary>
		public List<string> Knowledges { set; get; }
		/// <summary>
		/// 题干
		/// </summary>
		public string Topic { set; get; }
		/// <summary>
		/// 答案
		/// </summary>
		public string Answer { set; get; }
		/// <summary>
		/// 解析
		/// </summary>
		public string Analysis { set; get; }
		/// <summary>
		/// 题型
		/// </summary>
		public int QuestionTypeID { set; get; }
		/// <summary>
		/// 回调函数
		/// </summary>
		public string callback { set; get; }
		/// <summary>
		/// 试题来源
		/// </summary>
		public int QuestionSource { set; get; }
		/// <summary>
		/// 内容类型
		/// 0纯文本 1文字 2图片 3文字+图片
		/// </summary>
		public int ContentCategory { set; get; }
		/// <summary>
		/// 是否智能题
		/// </summary>
		public bool IsAuto { set; get; }
		/// <summary>
		/// 子题信息
		/// </summary>
		public List<BasketSub> SubQuestions { set; get; }

		/// <summary>
		/// 试题来源
		/// </summary>
		public int Source { set; get; }
	}
}
