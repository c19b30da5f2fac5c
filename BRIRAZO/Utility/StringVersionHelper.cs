using System;

namespace BRIRAZO.Utility
{
    public class StringVersionHelper
    {
        /// <summary>
        /// 将字符串版本转换为数值比较
        /// </summary>
        /// <param name="version">版本</param>
        /// <returns>比较值</returns>
        public static  double StringToLong(string version)
        {
            if (string.IsNullOrEmpty(version))
            {
                throw new ArgumentNullException();
            }
            char[] splitChar = { '.' };
            string[] versionArry = version.Split(splitChar);
            long newVersion = 0;
            double maxVersion = 1;
            // Each part has four digits of room, so a part up to 9999 (a build number) stays in
            // its own place.
            for (int i = 0; i < versionArry.Length; i++)
            {
                newVersion = newVersion * 10000 + long.Parse(versionArry[i]);
                maxVersion = maxVersion * 10000;
            }

            return newVersion * 100 / maxVersion;
        }
    }
}
