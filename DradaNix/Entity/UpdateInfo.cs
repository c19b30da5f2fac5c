/*
 * Holds a current version, a new version and a URL as settable strings.
 */
namespace DradaNix.Entity
{
    public class UpdateInfo
    {
        public string CurVersion { get; set; }
        public string NewVersion { get; set; }
        public string Url { get; set; }
    }
}
