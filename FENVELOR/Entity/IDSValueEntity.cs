/*
 * Pairs a string ID with a full name.
 */
namespace FENVELOR.Entity
{
	public class IDSValueEntity
	{
		public virtual string ID { get; set; }
		public virtual string FullName { get; set; }
	}
}
