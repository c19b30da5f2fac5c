namespace FENVELOR.Resources
{
    /// <summary>
    /// 程序使用的文件名与路径格式
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 当前目录下的程序配置文件
        /// </summary>
        public const string FENVELOR_Config = "BKB.CFG";

        /// <summary>
        /// 本地扫描图片目录，{0}：当前目录
        /// </summary>
        public const string Local_ScanImage = "{0}/ScanImage";

        /// <summary>
        /// 本地扫描图片文件，{0}：目录，{1}：文件名
        /// </summary>
        public const string Local_ImageName = "{0}/{1}.jpg";

        /// <summary>
        /// 云存储中的文件名，{0}：教师ID，{1}：目录，{2}：文件名，{3}：扩展名
        /// </summary>
        public const string Local_FileName = "{0}/{1}/{2}{3}";

        /// <summary>
        /// 扫描图片的创建时间，{0}：时间
        /// </summary>
        public const string Local_ScanImgeCreateTime = "{0}";

        /// <summary>
        /// Windows 数学输入面板（公式编辑器）
        /// </summary>
        public const string MipPath = @"C:\Program Files\Common Files\Microsoft Shared\ink\mip.exe";
    }
}
