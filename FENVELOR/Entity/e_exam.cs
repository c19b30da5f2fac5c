/*
 * Exam-level record that points to a paper by PaperID. It holds the creator, the dates, an int
 * state and an int correction type. It also has the same count and score summary fields as
 * e_class, plus ScoreTotal.
 */
namespace FENVELOR.Entity
{
    using System;

    public class e_exam
    {
        public virtual string ID { get; set; }
        public virtual string PaperID { get; set; }
        public virtual string Name { get; set; }
        /// <summary>
        /// ExamType is a string, unlike the int State and CorrectType.
        /// </summary>
        public virtual string ExamType { get; set; }
        public virtual int LearningStageSubjectID { get; set; }
        public virtual string LearningStageSubjectName { get; set; }
        public virtual string CreatorID { get; set; }
        public virtual string CreatorName { get; set; }
        public virtual DateTime CreateDate { get; set; }
        /// <summary>
        /// Only EditDate is nullable; StartDate and CorrectDate default to DateTime.MinValue when
        /// not set.
        /// </summary>
        public virtual DateTime? EditDate { get; set; }
        public virtual DateTime StartDate { get; set; }
        public virtual DateTime CorrectDate { get; set; }
        public virtual int State { get; set; }
        public virtual int CountStudent { get; set; }
        public virtual int CountNo { get; set; }
        public virtual int CountPaper { get; set; }
        public virtual int CountCorrect { get; set; }
        public virtual int CountError { get; set; }
        public virtual int CorrectType { get; set; }
        public virtual decimal ScoreTotal { get; set; }
        public virtual decimal ScoreHighest { get; set; }
        public virtual decimal ScoreLowest { get; set; }
        public virtual decimal ScoreAverage { get; set; }
        public virtual int CountExcellent { get; set; }
        public virtual int CountPass { get; set; }
    }
}
