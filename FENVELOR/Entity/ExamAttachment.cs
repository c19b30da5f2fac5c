/*
 * Metadata for one file tied to a school and an exam by SchoolID and ExamID; the file size is kept
 * as text.
 */
namespace FENVELOR.Entity
{
    public class ExamAttachment
    {
        public virtual string ID { get; set; }
        public virtual string SchoolID { get; set; }
        public virtual string ExamID { get; set; }
        public virtual string FileStyle { get; set; }
        public virtual string FileName { get; set; }
        public virtual string FileSize { get; set; }
        public virtual string FileType { get; set; }
        public virtual string FilePath { get; set; }
    }
}
