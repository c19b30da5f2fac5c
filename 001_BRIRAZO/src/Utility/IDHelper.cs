using System;

namespace BRIRAZO.Utility
{
    public class IDHelper
    {
        /// <summary>
        /// 新的 GUID，带“-”的 36 位小写形式
        /// </summary>
        public static string GetGuidString()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
