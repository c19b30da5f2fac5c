/*
 * Nested classes that hold a question search result. AftQuestionEntity wraps AftQuestion, whose
 * status, msg and success are strings and whose data leads through QuestionData and Data to
 * Search_result. Search_result carries the answer HTML, subject, knowledge point and summary text,
 * plus Unified_label with subject and difficulty id-name pairs. QuestionData.meta has its own
 * integer status.
 */
namespace FENVELOR.Entity
{
    public class AftQuestionEntity
    {
        public AftQuestion question { get; set; }
    }

    public class AftQuestion
    {

        public QuestionData data { get; set; }

        public string status { get; set; }

        public string msg { get; set; }

        public string success { get; set; }

    }

    public class QuestionData
    {
        public Meta meta { get; set; }

        public Data data { get; set; }
    }

    public class Data
    {
        public Search_result search_result { get; set; }
    }

    public class Search_result
    {
        public string image_search_id { get; set; }
        public int is_figured_out { get; set; }
        public string answer_html_content { get; set; }
        public int cost_time { get; set; }
        public string subject { get; set; }
        public string knowledge_point { get; set; }
        /// <summary>
        /// The @ prefix lets the keyword abstract serve as the property name.
        /// </summary>
        public string @abstract { get; set; }
        public int recognized_tag { get; set; }
        public Unified_label unified_label { get; set; }

    }

    public class Meta
    {
        public int status { get; set; }
        public string msg { get; set; }
    }

    public class Unified_label
    {
        public Subject subject { get; set; }
        public Difficulty difficulty { get; set; }
    }

    public class Subject
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Difficulty
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
