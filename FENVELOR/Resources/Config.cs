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
        /// Blob 服务上账户的地址（FENVELOR.exe.config 的 AzureBlobHost），{0}：账户
        /// </summary>
        public static readonly string Azure_Host = FENVELOR.Utility.ConfigHelper.GetAppConfig("AzureBlobHost");

        /// <summary>
        /// 容器地址，{0}：账户，{1}：容器
        /// </summary>
        public static readonly string Azure_Container = Azure_Host + "{1}";

        /// <summary>
        /// 不带 SAS 的文件地址，{0}：账户，{1}：容器，{2}：文件名
        /// </summary>
        public static readonly string Azure_FileUrlWithoutToken = Azure_Host + "{1}/{2}";

        /// <summary>
        /// 带 SAS 的文件地址，{0}：账户，{1}：容器，{2}：文件名，{3}：SAS（以 ? 开头）
        /// </summary>
        public static readonly string Azure_FileUrl = Azure_Host + "{1}/{2}{3}";

        /// <summary>
        /// {0}：不带 SAS 的文件地址，{1}：SAS（以 ? 开头）
        /// </summary>
        public const string Azure_FileUrlWithToken = "{0}{1}";

        /// <summary>
        /// 教师扫描图片的前缀，{0}：教师ID
        /// </summary>
        public const string Azure_Prefix = "{0}/scanimages/";

        /// <summary>
        /// 上传的图片，{0}：学校ID，{1}：教师ID，{2}：GUID，{3}：扩展名（不带点）
        /// </summary>
        public const string Azure_Image = "{0}/{1}/images/{2}.{3}";

        /// <summary>
        /// 上传的资源文件，{0}：教师ID，{1}：GUID，{2}：扩展名（不带点）
        /// </summary>
        public const string Azure_Resource = "{0}/resource/{1}.{2}";

        /// <summary>
        /// 学习包的资源文件，{0}：学习包ID，{1}：文档ID，{2}：GUID，{3}：扩展名（不带点）
        /// </summary>
        public const string Azure_StudyPackageResource = "studypackage/{0}/{1}/{2}.{3}";

        /// <summary>
        /// Windows 数学输入面板（公式编辑器）
        /// </summary>
        public const string MipPath = @"C:\Program Files\Common Files\Microsoft Shared\ink\mip.exe";
    }
}
