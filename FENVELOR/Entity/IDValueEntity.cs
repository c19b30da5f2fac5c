/*
 * Pairs an int ID with a name; the ID defaults to 0.
 */
namespace FENVELOR.Entity
{
	public class IDValueEntity
	{
		public virtual int ID { get; set; }
		public virtual string Name { get; set; }
	}
}
