/*
 * A success flag and a message, shaped like BaseEntity but without Data.
 */
namespace FENVELOR.Entity
{
    public class OutputDto
    {
        public bool IsSuccess { get; set; }
        public string OutputMessage { get; set; }
    }
}
