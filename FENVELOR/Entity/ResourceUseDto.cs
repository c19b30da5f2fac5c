using FENVELOR;

namespace FENVELOR.Entity
{
	/// <summary>
	/// 教学资源使用
	/// kzspecial/resource/set/resourceOperate
	/// </summary>
	public class ResourceUseDto
	{
		/// <summary>
		/// 教学资源的ID
		/// </summary>
		public virtual string ResoureID { get; set; }

		/// <summary>
		/// 操作类型
		/// 预览，下载，分享
		/// </summary>
		public virtual string OperateType { get; set; }

		/// <summary>
		/// 操作状态
		/// 1:成功 2：失败
		/// </summary>
		public virtual int OperateResult { get; set; }
	}
}
