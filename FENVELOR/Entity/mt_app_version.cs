/*
 * One app version record: an ID, the app type, current and minimum version strings, a URL and a
 * note.
 */
namespace FENVELOR.Entity
{
    public class mt_app_version
    {
        public virtual int ID { get; set; }
        public virtual string AppType { get; set; }
        public virtual string CurrentVersion { get; set; }
        public virtual string MinimumVersion { get; set; }
        public virtual string Url { get; set; }
        public virtual string Note { get; set; }
    }
}
