/*
 * Groups an ExamInfoDto with teacher, class, teacher-card, student and card-item rows, each
 * exposed only as an IEnumerable.
 */
namespace FENVELOR.Entity
{
    using System.Collections.Generic;

    public class ExamationDetail
    {
        public ExamInfoDto Exam { get; set; }
        public IEnumerable<e_teacher> TeacherList { get; set; }
        public IEnumerable<e_class> ClassList { get; set; }
        public IEnumerable<e_teacher_card> TeacherCardList { get; set; }
        public IEnumerable<e_student> StudentList { get; set; }
        public IEnumerable<e_card_item> CardItemList { get; set; }
    }
}
