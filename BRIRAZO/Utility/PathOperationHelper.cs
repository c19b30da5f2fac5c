/*
 * Checks whether a directory exists and creates one together with any missing parents.
 */
using System.IO;

namespace BRIRAZO.Utility
{
    /// <summary>
    /// 目录操作
    /// </summary>
    public class PathOperationHelper
    {
        public static bool IsExistedBy(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// 创建目录（含上级目录）
        /// </summary>
        public static bool CreatePathWith(string path)
        {
            // CreateDirectory does nothing when the directory already exists, so this returns true
            // in that case too.
            return Directory.CreateDirectory(path).Exists;
        }
    }
}
