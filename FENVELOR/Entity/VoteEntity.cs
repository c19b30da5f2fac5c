/*
 * Carries a content string and a callback string, with no behaviour.
 */
namespace FENVELOR.Entity
{
    public class VoteEntity
    {
        public string Content { get; set; }
        public string CallBack { get; set; }
    }
}
