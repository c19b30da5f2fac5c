/*
 * Plain data holders with no behaviour. ThirdQuestionIDs and ScanQuestions each pair a depth flag
 * with third_question items and ThirdIDHtml entries. BoliQuestionData nests a BoliErrors object
 * beside two string lists, and AddBliQuestionsInput carries two string lists.
 */
using System.Collections.Generic;
namespace FENVELOR.Entity
{
    public class ThirdIDHtml
    {
        public virtual string ID { get; set; }
        public virtual string ThirdID { get; set; }
        public virtual string HtmlFile { get; set; }

        public virtual string CallBack { get; set; }
    }
    /// <summary>
    /// Unlike ScanQuestions, this type also keeps flag, found, remarks and date fields. It exposes
    /// Questions as an IEnumerable, which may be a deferred sequence rather than a materialised
    /// list.
    /// </summary>
    public class ThirdQuestionIDs
    {
        public virtual bool IsDepth { get; set; }
        public virtual string ThirdFlag { get; set; }
        public virtual bool Found { get; set; }
        public virtual string Remarks { get; set; }
        public virtual System.DateTime DepthDate { get; set; }
        public List<ThirdIDHtml> ThirdIDs { get; set; }
        public System.Collections.Generic.IEnumerable<third_question> Questions { get; set; }
    }
    public class ScanQuestions
    {
        public bool IsDepth { get; set; }
        public List<third_question> Questions { get; set; }
        public List<ThirdIDHtml> ThirdIDs { get; set; }
    }
    public class BoliErrors {
        public int code { get; set; }
        public string message { get; set; }
        public string developer_message { get; set; }
    }
    /// <summary>
    /// Found sits beside result, errors and message, and nothing here links them, so each is set on
    /// its own.
    /// </summary>
    public class BoliQuestionData
    {
        public bool Found { get; set; }
        public string result { get; set; }
        public BoliErrors errors { get; set; }
        public string message { get; set; }
        public List<string> data { get; set; }
        public List<string> extra { get; set; }

    }
    public class AddBliQuestionsInput
    {
        public List<string> Contents { get; set; }
        public List<string> Extra { get; set; }

    }
}
