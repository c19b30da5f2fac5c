/*
 * Holds a subset of TeacherEntity's members with the same names and types, including the float
 * Point and Price, so values can be copied member by member.
 */
namespace FENVELOR.Entity
{
	public class TempEntity
	{
		public string ID { get; set; }
		public string Account { get; set; }
		public string FullName { get; set; }
		public string LearningStageID { get; set; }
		public string LearningStageName { get; set; }
		public string SubjectID { get; set; }
		public string SubjectName { get; set; }
		public string PublisherID { get; set; }
		public string TextBookID { get; set; }
		public float Point { get; set; }
		public float Price { get; set; }
	}
}
