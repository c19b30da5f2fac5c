/*
 * Links a teacher to an exam and to one item through ItemID.
 */
namespace FENVELOR.Entity
{
    public class e_teacher_card
    {
        public virtual string ID { get; set; }
        public virtual string ExamID { get; set; }
        public virtual string TeacherID { get; set; }
        public virtual string TeacherName { get; set; }
        public virtual string ItemID { get; set; }
    }
}
