/*
 * Per-student record within an exam: student and class, stage-subject, state, a nullable score,
 * creator and updater, two sort values and an exam number.
 */
namespace FENVELOR.Entity
{
    using System;

    public class e_student
    {
        public virtual string ID { get; set; }
        public virtual string ExamID { get; set; }
        public virtual string StudentID { get; set; }
        public virtual string StudentName { get; set; }
        public virtual string ClassID { get; set; }
        public virtual string ClassName { get; set; }
        public virtual int LearningStageSubjectID { get; set; }
        public virtual string LearningStageSubjectName { get; set; }
        public virtual string TypeName { get; set; }
        public virtual int State { get; set; }
        /// <summary>
        /// Score is nullable, so a student with no stored score reads as null rather than 0.
        /// </summary>
        public virtual Nullable<decimal> Score { get; set; }
        public virtual string CreateID { get; set; }
        public virtual DateTime CreateDate { get; set; }
        public virtual string UpdateID { get; set; }
        public virtual Nullable<DateTime> UpdateDate { get; set; }
        /// <summary>
        /// SortClass and SortExam are kept separately, and both default to 0.
        /// </summary>
        public virtual int SortClass { get; set; }
        public virtual int SortExam { get; set; }
        public virtual string ExamNumber { get; set; }
    }
}
