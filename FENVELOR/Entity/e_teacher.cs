/*
 * Links a teacher, by id and name, to an exam.
 */
namespace FENVELOR.Entity
{
    public class e_teacher
    {
        public virtual string ID { get; set; }
        public virtual string ExamID { get; set; }
        public virtual string TeacherID { get; set; }
        public virtual string TeacherName { get; set; }
    }
}
