/*
 * Holds three string identifiers, a class ID and two integer codes for one video log record.
 */
namespace FENVELOR.Entity
{
    public class VideoLogEntity
    {
        public string ID { get; set; }

        public string ExplainID { get; set; }

        public string QuestionID { get; set; }

        public int QuestionType { get; set; }

        public string ClassID { get; set; }

        public int Model { get; set; }
    }
}
