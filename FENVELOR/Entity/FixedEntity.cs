/*
 * Holds an optional fixed stage and subject, each as an id plus a name, and four bool switches for
 * what is shown.
 */
namespace FENVELOR.Entity
{
    public class FixedEntity
    {
        public bool FixedStageSubject { get; set; }
        public int StageID { get; set; }
        public string StageName { get; set; }
        public int SubjectID { get; set; }
        public string SubjectName { get; set; }
        public bool ShowExam { get; set; }
        public bool ShowResource { get; set; }
        public bool ShowAssignment { get; set; }
        public bool ShowExamination { get; set; }
    }
}
