namespace BRIRAZO.DB
{
    /// <summary>
    /// 云端我的扫描图片
    /// </summary>
    public class ScanMy
    {
        /// <summary>
        /// 图片相对路径
        /// </summary>
        public string RelativeImageFileName { get; set; }

        /// <summary>
        /// 图片完整地址
        /// </summary>
        public string FullImageFileName { get; set; }

        /// <summary>
        /// 文字相对路径
        /// </summary>
        public string RelativeTxtFileName { get; set; }

        /// <summary>
        /// 文字完整地址
        /// </summary>
        public string FullTxtFileName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatTime { get; set; }
    }
}
