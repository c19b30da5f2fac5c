using System.Collections.Generic;
using FENVELOR.Entity;

namespace FENVELOR.Entity
{
	/// <summary>
	/// 大题的信息
	/// </summary>
	public class BasketPart
	{
		/// <summary>
		/// 排序
		/// </summary>
		public int Sort { set; get; }
		/// <summary>
		/// 名称
		/// </summary>
		public string Name { set; get; }
		/// <summary>
		/// 说明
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
		/// <summary>
		/// 是否智能题
		/// </summary>
		public bool IsAuto { set; get; }
		/// <summary>
		/// 题目的数组
		/// </summary>
		public List<BasketQuestion> Questions { set; get; }
	}
}
