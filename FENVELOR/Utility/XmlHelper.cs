/*
 * Loads a BKB.CFG file and copies the texts of its Version and UpApp elements into GlobalConfig.
 */
using System.Xml;
using FENVELOR.Profiles;

namespace FENVELOR.Utility
{
    public class XmlHelper
    {
        /// <summary>
        /// 读取 BKB.CFG：&lt;BKB&gt;&lt;Version/&gt;&lt;UpApp/&gt;&lt;/BKB&gt;
        /// </summary>
        /// <param name="path">BKB.CFG 路径</param>
        public static void ReadBKBXML(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // A missing element leaves the setting null, while a missing or malformed file throws
            // from Load.
            GlobalConfig.Version = doc.DocumentElement.SelectSingleNode("Version")?.InnerText;
            GlobalConfig.UpApp = doc.DocumentElement.SelectSingleNode("UpApp")?.InnerText;
        }
    }
}
