using FENVELOR;

namespace FENVELOR.Entity
{
	/// <summary>
	/// 教师实体类
	/// </summary>
    public class TeacherEntity
    {
		/// <summary>
		/// 教师ID
		/// </summary>
		public string ID { get; set; }
		/// <summary>
		/// 账号[在云平台唯一]
		/// </summary>
		public string Account { get; set; }
		/// <summary>
		/// 全名[真实姓名]
		/// </summary>
		public string FullName { get; set; }
		/// <summary>
		/// 教育部MOUSEID
		/// </summary>
		public string MouseID { get; set; }
		/// <summary>
		/// 电子邮件
		/// </summary>
		public string Email { get; set; }
		/// <summary>
		/// 手机号
		/// </summary>
		public string Phone { get; set; }
		/// <summary>
		/// 学段ID
		/// </summary>
		public string LearningStageID { get; set; }
		/// <summary>
		/// 学科ID
		/// </summary>
		public string SubjectID { get; set; }
		/// <summary>
		/// 出版社ID
		/// </summary>
		public string PublisherID { get; set; }
		/// <summary>
		/// 教材ID
		/// </summary>
		public string TextBookID { get; set; }
		/// <summary>
		/// 腾讯QQ
		/// </summary>
		public string QQ { get; set; }
		/// <summary>
		/// 性别
		/// </summary>
		public string Sex { get; set; }
		/// <summary>
		/// 照片
		/// </summary>
		public string Photo { get; set; }
		/// <summary>
		/// 有效期限
		/// </summary>
		public string ExpireDate { get; set; }
		/// <summary>
		/// 自由空间
		/// 128M    134217728
		/// </summary>
		public long FreeSpace { get; set; }
		/// <summary>
		/// 已用空间
		/// 134217728
		/// </summary>
		public long UsedSpace { get; set; }
		/// <summary>
		/// 教师等级
		/// </summary>
		public string TeacherLevel { get; set; }
		/// <summary>
		/// 扩展信息
		/// </summary>
		public string ExtendedInfo { get; set; }
		/// <summary>
		/// Floats here, while Basket and Exam use int.
		/// </summary>
		public float Point { get; set; }
		public float Price { get; set; }


		//拓展信息
		/// <summary>
		/// 学段名称
		/// </summary>
		public string LearningStageName { get; set; }
		/// <summary>
		/// 学科名称
		/// </summary>
		public string SubjectName { get; set; }
		/// <summary>
		/// 备课分数线
		/// </summary>
		public double PassLine { get; set; }
		/// <summary>
		/// 当前区域ID
		/// </summary>
		public int? AreaID { get; set; }
		/// <summary>
		/// 当前区域名称
		/// </summary>
		public string BlockName { get; set; }
    }
	/// <summary>
	/// Adds the school to the teacher profile.
	/// </summary>
	public class MyTeacherInfo : TeacherEntity
	{
		/// <summary>
		/// 教师所在的学校ID
		/// </summary>
		public string SchoolID { get; set; }
		/// <summary>
		/// 教师所在的学校名称
		/// </summary>
		public string SchoolName { get; set; }

	}
}
