/*
 * File name, URL, extension, and a long size that can go past the int range.
 */
namespace FENVELOR.Entity
{
    public class StudyResourceEntity
    {
        public string FileName { get; set; }
        public string FileUrl { get; set; }
        public long FileSize { get; set; }
        public string FileExtension { get; set; }
    }

}
