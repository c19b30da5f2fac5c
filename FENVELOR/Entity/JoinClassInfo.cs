/*
 * A class's id, stage name, year number and name, plus its state as text.
 */
namespace FENVELOR.Entity
{
	public class JoinClassInfo
	{
		public string ID { set; get; }

		public string LearningStageName { set; get; }

		public string YearNumber { set; get; }

		public string ClassName { set; get; }

		public string Audited { set; get; } //班级状态(Pending-待连接 Valid-有效 Invalid-无效)
	}
	
}
