using System.ComponentModel.DataAnnotations;

namespace BRIRAZO.DB
{
    /// <summary>
    /// 扫描记录
    /// </summary>
    public class ScanInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        public string ID { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 本地识别文字
        /// </summary>
        public string WordsLocal { get; set; }

        /// <summary>
        /// Abbyy识别文字
        /// </summary>
        public string WordsAbbyy { get; set; }

        /// <summary>
        /// 图片宽
        /// </summary>
        public int ImageWidth { get; set; }

        /// <summary>
        /// 图片高
        /// </summary>
        public int ImageHeight { get; set; }
    }
}
