/*
 * Opens one HKEY_LOCAL_MACHINE subkey read-only when constructed, reads string values from it, and
 * closes it on Dispose.
 */
using System;
using Microsoft.Win32;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 读取 HKEY_LOCAL_MACHINE 下一个注册表项的值
    /// </summary>
    public class RegistryHandle : IDisposable
    {
        private readonly RegistryKey _key;

        public RegistryHandle(string keyPath)
        {
            // OpenSubKey returns null for a missing key; that null is kept, and the other members
            // check for it.
            _key = Registry.LocalMachine.OpenSubKey(keyPath);
        }

        /// <summary>
        /// 值的字符串，项或值不存在时为 null
        /// </summary>
        public string GetRegistrySubValueBy(string valueName)
        {
            return _key == null ? null : _key.GetValue(valueName) as string;
        }

        public void Dispose()
        {
            if (_key != null)
            {
                _key.Dispose();
            }
        }
    }
}
