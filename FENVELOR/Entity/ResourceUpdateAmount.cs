/*
 * Pairs a subject ID string with an integer amount.
 */
namespace FENVELOR.Entity
{
    public class ResourceUpdateAmount
    {
        public virtual string SubjectID { get; set; }
        public virtual int Amount { get; set; } 
    }
}
