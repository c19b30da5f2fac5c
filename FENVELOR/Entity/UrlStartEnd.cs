/*
 * Holds two strings, start and end.
 */
namespace FENVELOR.Entity
{
    public class UrlStartEnd
    {
        public string start { set; get; }
        public string end { set; get; }
    }
}
