namespace FENVELOR.Entity
{
	/// <summary>
	/// 更多信息内容
	/// </summary>
	public class QuestionContent
	{
		/// <summary>
		/// 试题的ID
		/// </summary>
		public string QuestionID { set; get; }

		/// <summary>
		/// 试题题型ID
		/// </summary>
		public string QuestionTypeID { set; get; }

		/// <summary>
		/// 试题的题干
		/// </summary>
		public string Topic { set; get; }
		/// <summary>
		/// 试题的答案
		/// </summary>
		public string Answer { set; get; }
		/// <summary>
		/// 试题的解析
		/// </summary>
		public string Analysis { set; get; }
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
		/// 分值
		/// </summary>
		public int Score { set; get; }

		/// <summary>
		/// 题库的来源
		/// </summary>
		public int QuestionSource { set; get; }

		/// <summary>
		/// 章节ID
		/// </summary>
		public string[] Chapters { set; get; }
		/// <summary>
		/// 知识点ID
		/// </summary>
		public string[] Knowledges { set; get; }

		/// <summary>
		/// 回调函数
		/// </summary>
		public string callback { set; get; }
		/// <summary>
		/// 排序
		/// </summary>
		public int Sort { set; get; }
	}
}
