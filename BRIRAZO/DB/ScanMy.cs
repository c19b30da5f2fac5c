/*
 * Plain data holder pairing a scanned image's relative and full file names with those of its text
 * file, plus a creation time kept as a string.
 */
namespace BRIRAZO.DB
{
    /// <summary>
    /// 云存储中我的一张扫描图片及其识别文字文件
    /// </summary>
    public class ScanMy
    {
        public string RelativeImageFileName { get; set; }
        public string FullImageFileName { get; set; }
        public string RelativeTxtFileName { get; set; }
        public string FullTxtFileName { get; set; }
        public string CreatTime { get; set; }
    }
}
