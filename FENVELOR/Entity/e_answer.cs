/*
 * Records one student's answer to one exam item: the item's full score, the actual score, two
 * groups of marker fields and a final group. The Correct1 and Correct2 groups each hold a teacher
 * id, name, score, date and info. ScoreInput has the same members without the Correct2 group. All
 * members are virtual, so a subclass can override any of them.
 */
namespace FENVELOR.Entity
{
    using System;
    
    public class e_answer
    {
        public virtual string ID { get; set; }
        public virtual string ExamID { get; set; }
        public virtual string StudentID { get; set; }
        public virtual string StudentName { get; set; }
        public virtual string ClassID { get; set; }
        public virtual string ClassName { get; set; }
        public virtual int LearningStageSubjectID { get; set; }
        public virtual string LearningStageSubjectName { get; set; }
        /// <summary>
        /// Sort and Level are nullable, while SubCount and Position are plain ints that default to
        /// 0.
        /// </summary>
        public virtual Nullable<int> Sort { get; set; }
        public virtual string ItemID { get; set; }
        public virtual string PItemID { get; set; }
        public virtual Nullable<int> Level { get; set; }
        public virtual int SubCount { get; set; }
        public virtual string AnswerFile { get; set; }
        public virtual int Position { get; set; }
        public virtual decimal Score { get; set; }
        public virtual bool IsAutoInferred { get; set; }
        /// <summary>
        /// ActualScore and each marker's score are nullable, so a missing score differs from a
        /// score of 0. Score itself can never be null.
        /// </summary>
        public virtual Nullable<decimal> ActualScore { get; set; }
        public virtual int IsRight { get; set; }
        public virtual int CorrectCount { get; set; }
        public virtual int ErrorValue { get; set; }
        public virtual string Correct1TeacherID { get; set; }
        public virtual string Correct1TeacherName { get; set; }
        public virtual Nullable<decimal> Correct1Score { get; set; }
        public virtual Nullable<System.DateTime> Correct1Date { get; set; }
        public virtual string Correct1Info { get; set; }
        public virtual string Correct2TeacherID { get; set; }
        public virtual string Correct2TeacherName { get; set; }
        public virtual Nullable<decimal> Correct2Score { get; set; }
        public virtual Nullable<System.DateTime> Correct2Date { get; set; }
        public virtual string Correct2Info { get; set; }
        public virtual bool FinalNeed { get; set; }
        public virtual decimal FinalError { get; set; }
        public virtual string FinalID { get; set; }
        public virtual string FinalName { get; set; }
        public virtual Nullable<System.DateTime> FinalDate { get; set; }
        public virtual string FinalInfo { get; set; }
    }
}
