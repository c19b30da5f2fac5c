/*
 * Per-class record within an exam: class and teacher ids and names, dates, an int state, student
 * counts, and the highest, lowest and average scores.
 */
namespace FENVELOR.Entity
{
    using System;

    public class e_class
    {
        public virtual string ID { get; set; }
        public virtual string ExamID { get; set; }
        public virtual string ClassID { get; set; }
        public virtual string ClassName { get; set; }
        public virtual string TeacherID { get; set; }
        public virtual string TeacherName { get; set; }
        public virtual DateTime CreateDate { get; set; }
        /// <summary>
        /// EditDate is nullable but CreateDate is not, so an unset CreateDate reads as
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime? EditDate { get; set; }
        public virtual int State { get; set; }
        public virtual int CountStudent { get; set; }
        public virtual int CountNo { get; set; }
        public virtual int CountPaper { get; set; }
        public virtual int CountCorrect { get; set; }
        public virtual int CountError { get; set; }
        /// <summary>
        /// The score statistics are decimals that default to 0.
        /// </summary>
        public virtual decimal ScoreHighest { get; set; }
        public virtual decimal ScoreLowest { get; set; }
        public virtual decimal ScoreAverage { get; set; }
        public virtual int CountExcellent { get; set; }
        public virtual int CountPass { get; set; }
    }
}
