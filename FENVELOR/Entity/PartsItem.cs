namespace FENVELOR.Entity
{
	/// <summary>
	/// 分卷
	/// </summary>
	public class PartsItem
	{
		/// <summary>
		/// 分卷ID
		/// </summary>
		public string ID { set; get; }
		/// <summary>
		/// 试卷ID
		/// </summary>
		public string ExamID { set; get; }
		/// <summary>
		/// 排序
		/// </summary>
		public int Sort { set; get; }
		/// <summary>
		/// 分卷名称
		/// </summary>
		public string Name { set; get; }
		/// <summary>
		/// 分卷说明
		/// </summary>
		public string Description { set; get; }
		/// <summary>
		/// 题型ID
		/// </summary>
		public int QuestionTypeID { set; get; }
		/// <summary>
		/// 题型名称
		/// </summary>
		public string QuestionTypeName { set; get; }
	}
}
