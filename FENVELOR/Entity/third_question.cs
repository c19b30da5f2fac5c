/*
 * Defines a question record, third_question, and ThirdQuestions, which wraps a sequence of these
 * records with depth, found, remarks and date fields and an HTML file name. The record's only
 * behaviour, Str2Base64, rewrites some of its own text fields in place through a shared helper
 * instance.
 */
using System;
namespace FENVELOR.Entity
{
    public class ThirdQuestions
    {
        public virtual bool IsDepth { get; set; }
        public virtual string ThirdFlag { get; set; }
        public virtual bool Found { get; set; }
        public virtual string Remarks { get; set; }
        public virtual System.DateTime DepthDate { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so it may hold a deferred sequence that runs again each time it is
        /// enumerated.
        /// </summary>
        public System.Collections.Generic.IEnumerable<third_question> list { get; set; }

        public virtual string HtmlFile { get; set; }

    }

    public class third_question
    {
        public virtual string ID { get; set; }
        public virtual string Topic { get; set; }
        public virtual string Answer { get; set; }
        public virtual string ThirdID { get; set; }
        public virtual string Step { get; set; }
        public virtual string Analysis { get; set; }
        public virtual int? LearningStageSubjectID { get; set; }
        public virtual string LearningStageSubjectName { get; set; }
        public virtual int? QuestionTypeID { get; set; }
        public virtual string QuestionTypeName { get; set; }
        public virtual int? DifficaltID { get; set; }
        public virtual string DifficaltName { get; set; }
        public virtual string Ability { get; set; }
        public virtual bool IsAutoInferred { get; set; }
        public virtual int? SubQuestionCount { get; set; }
        public virtual int? YearNumber { get; set; }
        public virtual string QuestionSource { get; set; }
        public virtual string Grade { get; set; }
        public virtual string Level { get; set; }
        public virtual string Area { get; set; }
        public virtual string Chapter { get; set; }
        public virtual string Knowledge { get; set; }
        public virtual string Promotion { get; set; }
        public virtual string QuestionCategory { get; set; }

        public virtual string Tag { get; set; }
        public virtual string ThirdComment { get; set; }

        /// <summary>
        /// These lists sit beside the single-string Chapter, Knowledge and Tag fields, and nothing
        /// in this class keeps the two forms in step.
        /// </summary>
        public virtual System.Collections.Generic.List<string> Chapters { get; set; }

        public virtual System.Collections.Generic.List<string> Knowledges { get; set; }

        public virtual System.Collections.Generic.List<string> Tags { get; set; }


        public virtual string ThirdFlag { get; set; }
        public virtual string ScanID { get; set; }

        public virtual string HtmlFile { get; set; }
        /// <summary>
        /// Reassigns Topic, Answer, Analysis, ThirdComment and Knowledge with the helper's output
        /// for each, while Step, Chapter and the other text fields stay as they are. It changes the
        /// object in place and has no guard, so a second call runs the helper again on values it
        /// has already converted.
        /// </summary>
        public void Str2Base64() {
            Topic=BRIRAZO.Utility.HtmlStringHelper.Instance.Str2Base64(Topic);
            Answer = BRIRAZO.Utility.HtmlStringHelper.Instance.Str2Base64(Answer);
            Analysis = BRIRAZO.Utility.HtmlStringHelper.Instance.Str2Base64(Analysis);
            ThirdComment = BRIRAZO.Utility.HtmlStringHelper.Instance.Str2Base64(ThirdComment);
            Knowledge = BRIRAZO.Utility.HtmlStringHelper.Instance.Str2Base64(Knowledge);
        }
    }
}
