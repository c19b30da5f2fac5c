using BRIRAZO.Utility;

namespace FENVELOR.Utility
{
    /// <summary>
    /// 读取本机注册表中已安装软件的信息
    /// </summary>
    public class RegistryHelper
    {
        /// <summary>
        /// Word 是否已安装：Word 的安装程序在 HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Word.Application\CLSID
        /// 登记其自动化对象的类标识（默认值），程序正是经由它启动 Word。
        /// </summary>
        public bool ExistOffice()
        {
            using (RegistryHandle rh = new RegistryHandle(@"SOFTWARE\Classes\Word.Application\CLSID"))
            {
                return !string.IsNullOrEmpty(rh.GetRegistrySubValueBy(""));
            }
        }
    }
}
