/*
 * Maps a file extension given without its dot to a coarse category: JPEG images, a fixed set of
 * video formats, or Other for anything else.
 */
namespace BRIRAZO.Utility
{
    /// <summary>
    /// 文件类别
    /// </summary>
    public enum Extension
    {
        /// <summary>
        /// Other is the enum's default value (0), so an unset Extension field reads as Other.
        /// </summary>
        Other,
        jpg,
        Video
    }

    /// <summary>
    /// 由扩展名得文件类别
    /// </summary>
    public class ExtentionStringHelper
    {
        /// <summary>
        /// 扩展名（不带点，不分大小写）对应的类别，如 "MP4" 为 Video
        /// </summary>
        public static Extension GetExtensionByFileExtention(string extension)
        {
            // Invariant lower-casing keeps the match case-insensitive under any UI culture; a null
            // extension throws NullReferenceException here instead of returning Other.
            switch (extension.ToLowerInvariant())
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
                    return Extension.Video;
                default:
                    return Extension.Other;
            }
        }
    }
}
