/*
 * One item of a card, linked by CardID, with a PID, a Level and a Sort. It also holds a question
 * type as id and name, an option count, a decimal score, marking settings, and a topic and answer
 * text.
 */
namespace FENVELOR.Entity
{
    public class e_card_item
    {
        public virtual string ID { get; set; }
        public virtual string CardID { get; set; }
        public virtual string PID { get; set; }
        public virtual int Level { get; set; }
        public virtual int Sort { get; set; }
        public virtual string Name { get; set; }
        public virtual int QuestionTypeID { get; set; }
        public virtual string QuestionTypeName { get; set; }
        public virtual string QuestionCategory { get; set; }
        public virtual int OptionCount { get; set; }
        /// <summary>
        /// Score is a decimal, like Score on e_answer, while OptionCount and SubCount are ints that
        /// default to 0.
        /// </summary>
        public virtual decimal Score { get; set; }
        public virtual bool IsAutoInferred { get; set; }
        public virtual int SubCount { get; set; }
        /// <summary>
        /// QuerstionID keeps this spelling, so any mapping by name must use it as written.
        /// </summary>
        public virtual string QuerstionID { get; set; }
        public virtual bool IsShowQuestion { get; set; }
        public virtual bool IsHalf { get; set; }
        public virtual int CorrectCount { get; set; }
        public virtual int ErrorValue { get; set; }
        public virtual string FinalID { get; set; }
        public virtual string FinalName { get; set; }
        public virtual string Info { get; set; }
        public virtual int PageID { get; set; }
        public virtual string Topic { get; set; }
        public virtual string Answer { get; set; }
    }
}
