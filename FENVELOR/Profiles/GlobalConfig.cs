namespace FENVELOR.Profiles
{
    /// <summary>
    /// 程序配置：版本与升级程序来自 BKB.CFG，扫描图片文件来自扫描鼠标的注册表
    /// </summary>
    public static class GlobalConfig
    {
        /// <summary>
        /// 当前程序版本
        /// </summary>
        public static string Version { get; set; }

        /// <summary>
        /// 升级程序（相对当前目录）
        /// </summary>
        public static string UpApp { get; set; }

        /// <summary>
        /// 扫描鼠标保存扫描图片的文件
        /// </summary>
        public static string ScanImageFile { get; set; }
    }
}
