/*
 * A question type's int id and name, together with a count.
 */
namespace FENVELOR.Entity
{
	public class QuestionTypeEntity
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public int Count { get; set; }
	}
}
