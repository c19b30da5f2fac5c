/*
 * Links a student id to an answer file string.
 */
namespace FENVELOR.Entity
{
    public class StudentAnswerFile
    {
        public virtual string StudentID { get; set; }
        public virtual string AnswerFile { get; set; }
    }
}
