namespace BRIRAZO.Utility
{
    /// <summary>
    /// 扫描鼠标驱动在 HKEY_LOCAL_MACHINE 下的注册表项
    /// </summary>
    public class RegistryKeys
    {
        /// <summary>
        /// 扫描鼠标程序：安装路径与扫描图片文件
        /// </summary>
        public const string MouseInstall32bitPath = @"SOFTWARE\WOW6432Node\ScannerMouse";

        /// <summary>
        /// 扫描鼠标安装程序：InstallDir
        /// </summary>
        public const string ScannerMouseInstall32bitPath = @"SOFTWARE\WOW6432Node\Scanner Mouse";
    }
}
