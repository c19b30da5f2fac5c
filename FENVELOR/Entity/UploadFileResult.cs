/*
 * Adds a cloud file path and a file size to the page result; the constructor hands success and
 * message to the base class and stores the other two.
 */
namespace FENVELOR.Entity
{
    /// <summary>
    /// 返回页面的上传结果：是否成功、说明、云端路径与文件大小
    /// </summary>
    public class UploadFileResult<TSuccess, TMessage, TFilePath, TFileSize> : MessageResult<TSuccess, TMessage>
    {
        public UploadFileResult(TSuccess isSuccess, TMessage message, TFilePath filePath, TFileSize fileSize)
            : base(isSuccess, message)
        {
            FilePath = filePath;
            FileSize = fileSize;
        }

        public TFilePath FilePath { get; set; }

        public TFileSize FileSize { get; set; }
    }
}
