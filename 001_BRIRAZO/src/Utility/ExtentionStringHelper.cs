namespace BRIRAZO.Utility
{
    /// <summary>
    /// 文件的种类
    /// </summary>
    public enum Extension
    {
        Other,
        jpg,
        Video
    }

    /// <summary>
    /// 由扩展名判断文件的种类
    /// </summary>
    public class ExtentionStringHelper
    {
        /// <summary>
        /// 扩展名（不带点，不分大小写）对应的种类
        /// </summary>
        public static Extension GetExtensionByFileExtention(string extension)
        {
            switch ((extension ?? "").ToLowerInvariant())
            {
                case "jpg":
                case "jpeg":
                    return Extension.jpg;
                case "mp4":
                case "avi":
                case "wmv":
                case "flv":
                case "mov":
                case "mkv":
                case "mpg":
                case "mpeg":
                    return Extension.Video;
                default:
                    return Extension.Other;
            }
        }
    }
}
