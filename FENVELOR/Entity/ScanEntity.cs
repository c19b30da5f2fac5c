/*
 * Describes one scanned file: its ID and school, path, extension, size as text, integer width and
 * height, content and a callback string.
 */
namespace FENVELOR.Entity
{
    public class ScanEntity
    {
        public virtual string ID { get; set; }
        public virtual string SchoolID { get; set; }
        public virtual string FilePath { get; set; }
        public virtual string FileExtensionName { get; set; }
        /// <summary>
        /// FileSize is a string here, unlike the long FileSize of AzureFileOperEntity, so it must
        /// be parsed before any arithmetic.
        /// </summary>
        public virtual string FileSize { get; set; }
        public virtual int ImageWidth { get; set; }
        public virtual int ImageHeight { get; set; }
        public virtual string Content { get; set; }
        public virtual string CallBack { get; set; }
    }
}
