/*
 * Generic result wrapper: a success flag, a message and a payload of type T.
 */
namespace FENVELOR.Entity
{
    public class BaseEntity<T>
    {
        public bool IsSuccess { get; set; }
        public string OutputMessage { get; set; }
        public T Data { get; set; }
    }
}
