/*
 * Holds one student's score record for an exam item, with fields for the first marking and for the
 * final result. It has the same members as e_answer except the five Correct2 fields, so copying
 * from e_answer drops those fields.
 */
namespace FENVELOR.Entity
{
    using System;

    public class ScoreInput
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
        /// Sort and Level are nullable, so null means unset. SubCount and Position default to 0, so
        /// an unset value cannot be told from zero.
        /// </summary>
        public virtual Nullable<int> Sort { get; set; }
        public virtual string ItemID { get; set; }
        public virtual string PItemID { get; set; }
        public virtual Nullable<int> Level { get; set; }
        public virtual int SubCount { get; set; }
        public virtual string AnswerFile { get; set; }
        public virtual int Position { get; set; }
        /// <summary>
        /// Score is a plain decimal, but ActualScore and Correct1Score are nullable, so a missing
        /// value can be told apart from 0.
        /// </summary>
        public virtual decimal Score { get; set; }
        public virtual bool IsAutoInferred { get; set; }
        public virtual Nullable<decimal> ActualScore { get; set; }
        public virtual int IsRight { get; set; }
        public virtual int CorrectCount { get; set; }
        public virtual int ErrorValue { get; set; }
        public virtual string Correct1TeacherID { get; set; }
        public virtual string Correct1TeacherName { get; set; }
        public virtual Nullable<decimal> Correct1Score { get; set; }
        public virtual Nullable<System.DateTime> Correct1Date { get; set; }
        public virtual string Correct1Info { get; set; }
        public virtual bool FinalNeed { get; set; }
        /// <summary>
        /// FinalError is a decimal while ErrorValue is an int.
        /// </summary>
        public virtual decimal FinalError { get; set; }
        public virtual string FinalID { get; set; }
        public virtual string FinalName { get; set; }
        public virtual Nullable<System.DateTime> FinalDate { get; set; }
        public virtual string FinalInfo { get; set; }
    }
}
