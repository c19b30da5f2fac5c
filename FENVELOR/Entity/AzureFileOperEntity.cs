/*
 * Adds a file's name, extension, size and URL to the inherited IsSuccess and Message result
 * fields.
 */
namespace FENVELOR.Entity
{
    public class AzureFileOperEntity : ReturnBackBaseEntity
    {
        public string FileExtension { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
        public string FileUrl { get; set; }
    }
}
