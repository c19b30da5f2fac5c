/*
 * Pairs a success value with a message for a page, both of caller-chosen types, set through the
 * constructor.
 */
namespace FENVELOR.Entity
{
    /// <summary>
    /// 返回页面的结果：是否成功与说明
    /// </summary>
    public class MessageResult<TSuccess, TMessage>
    {
        public MessageResult(TSuccess isSuccess, TMessage message)
        {
            IsSuccess = isSuccess;
            Message = message;
        }

        public TSuccess IsSuccess { get; set; }

        public TMessage Message { get; set; }
    }
}
