/*
 * Holds the custom-scheme page addresses the app uses as compile-time string constants. Each
 * address is the scheme, the fixed host cefsharp and an HTML file name. The scheme comes from one
 * private constant, so changing it moves every address at once. Some entries share a page, and
 * some field names differ from the file they load, so check the string rather than the name when
 * looking up a page.
 */
namespace FENVELOR.SchemeHandler
{
    /// <summary>
    /// Only constants and one static field, so members are read through the class name without
    /// creating an instance.
    /// </summary>
    public class SchemeUrl
    {
        /// <summary>
        /// The same text is held in SchemeHandlerFactory.SchemeName, which the factory compares
        /// against incoming schemes, so the two copies must be edited together.
        /// </summary>
        const string SchemeName = "jalrolin";

        public const string Url_assignmentCorrect_list = SchemeName + "://cefsharp/assignmentCorrect_list.html";
        public const string Url_assignmentHistory_list = SchemeName + "://cefsharp/assignmentHistory_list.html";
        public const string Url_assignmentNew = SchemeName + "://cefsharp/assignmentNew.html";
        public const string Url_assignmentStore_list = SchemeName + "://cefsharp/assignmentStore_list.html";
        public const string Url_assignment_Correctwork = SchemeName + "://cefsharp/assignment_Correctwork.html";
        public const string Url_assignment_Correctedwork = SchemeName + "://cefsharp/assignment_Correctedwork.html";
        public const string Url_assignment_stat = SchemeName + "://cefsharp/assignment_stat.html";
        public const string Url_correct_homework = SchemeName + "://cefsharp/correct_homework.html";
        public const string Url_error_question = SchemeName + "://cefsharp/error_question.html";
        public const string Url_scan_local = SchemeName + "://cefsharp/scan_local.html";
        public const string Url_scan_my = SchemeName + "://cefsharp/scan_my.html";
        public const string Url_scan_word = SchemeName + "://cefsharp/scan_word.html";
        public const string Url_select_school = SchemeName + "://cefsharp/select_school.html";
        public const string Url_teacher_register = SchemeName + "://cefsharp/teacher_register.html";
        public const string Url_usercenter_feedback = SchemeName + "://cefsharp/usercenter_feedback.html";
        public const string Url_usercenter_info = SchemeName + "://cefsharp/usercenter_info.html";
        public const string Url_usercenter_help = SchemeName + "://cefsharp/usercenter_help.html";
        public const string Url_usercenter_myclass = SchemeName + "://cefsharp/usercenter_myclass.html";
        public const string Url_usercenter_myclass_create = SchemeName + "://cefsharp/usercenter_myclass_create.html";
        public const string Url_usercenter_myclass_join = SchemeName + "://cefsharp/usercenter_myclass_join.html";
        public const string Url_usercenter_mystudent = SchemeName + "://cefsharp/usercenter_mystudent.html";
        public const string Url_usercenter_myteacher = SchemeName + "://cefsharp/usercenter_myteacher.html";
        public const string Url_usercenter_pass = SchemeName + "://cefsharp/usercenter_pass.html";
        public const string Url_usercenter_subject = SchemeName + "://cefsharp/usercenter_subject.html";
        public const string Url_usercenter_changeschool = SchemeName + "://cefsharp/usercenter_changeschool.html";
        public const string Url_user_findpwd = SchemeName + "://cefsharp/user_findpwd.html";
        public const string Url_user_loading = SchemeName + "://cefsharp/user_loading.html";
        public const string Url_user_login = SchemeName + "://cefsharp/user_login.html";

        /// <summary>
        /// The exam_ group follows the same pattern, and the field suffix usually matches the file
        /// name.
        /// </summary>
        public const string Url_exam_cloudquestion = SchemeName + "://cefsharp/exam_cloudquestion.html";
        /// <summary>
        /// The field name drops "cloud", but the page is exam_cloudreference.html, the same address
        /// as Url_CloudReference further down.
        /// </summary>
        public const string Url_exam_reference = SchemeName + "://cefsharp/exam_cloudreference.html";
        public const string Url_exam_examcenter = SchemeName + "://cefsharp/exam_examcenter.html";
        public const string Url_exam_myexam = SchemeName + "://cefsharp/exam_myexam.html";
        public const string Url_exam_schoolquestion = SchemeName + "://cefsharp/exam_schoolquestion.html";
        public const string Url_exam_myquestion = SchemeName + "://cefsharp/exam_myquestion.html";
        /// <summary>
        /// The trailing 1 is only in the field name; the page loaded is exam_task.html.
        /// </summary>
        public const string Url_exam_task1 = SchemeName + "://cefsharp/exam_task.html";
        internal static readonly string Url_exam_task;

        public const string Url_space_reference = SchemeName + "://cefsharp/space_reference.html";
        public const string Url_space_lookreference = SchemeName + "://cefsharp/space_lookreference.html";
        public const string Url_space_resource = SchemeName + "://cefsharp/space_resource.html";
        public const string Url_space_school = SchemeName + "://cefsharp/space_school.html";

        /// <summary>
        /// Kept apart from the other space_ entries but built the same way.
        /// </summary>
        public const string Url_space_my = SchemeName + "://cefsharp/space_my.html";

        public const string Url_assignment_view = SchemeName + "://cefsharp/assignment_view.html";
        public const string Url_usercenter_classvote = SchemeName + "://cefsharp/usercenter_classvote.html";
        public const string Url_usercenter_myclass_workdate = SchemeName + "://cefsharp/usercenter_myclass_workdate.html";

        //卷面
        public const string Url_examinationCreatCard = SchemeName + "://cefsharp/examinationCreatCard.html";
        /// <summary>
        /// The examination lists share the examination prefix with Url_examinationCreatCard above.
        /// </summary>
        public const string Url_examinationStore_list = SchemeName + "://cefsharp/examinationStore_list.html";
        public const string Url_examinationCorrect_list = SchemeName + "://cefsharp/examinationCorrect_list.html";
        public const string Url_examinationCard_list = SchemeName + "://cefsharp/examinationCard_list.html";
        public const string Url_examinationCorrect = SchemeName + "://cefsharp/examinationCorrect.html";

        /// <summary>
        /// The field says educationalData, but the address points at examinationData.html.
        /// </summary>
        public const string Url_educationalData = SchemeName + "://cefsharp/examinationData.html";
        public const string Url_examinationScan = SchemeName + "://cefsharp/examinationScan.html";
        public const string Url_homework_Cardlist = SchemeName + "://cefsharp/homework_Cardlist.html";

        /// <summary>
        /// Resolves to the same page as Url_Card, so either constant navigates to
        /// assignmentNew_Card.html.
        /// </summary>
        public const string Url_assignmentNew_Card = SchemeName + "://cefsharp/assignmentNew_Card.html";
        public const string Url_assignment_CorrectedBatchwork = SchemeName + "://cefsharp/assignment_CorrectedBatchwork.html";

        /// <summary>
        /// The file carries a usercenter_ prefix that the field name leaves out.
        /// </summary>
        public const string Url_learningMaterials = SchemeName + "://cefsharp/usercenter_learningMaterials.html";

        public const string Url_CloudReference = SchemeName + "://cefsharp/exam_cloudreference.html";
        public const string Url_Card = SchemeName + "://cefsharp/assignmentNew_Card.html";
        public const string Url_usercenter_scoreset = SchemeName + "://cefsharp/usercenter_scoreset.html";
        public const string Url_space_myfavorite = SchemeName + "://cefsharp/space_myfavorite.html";
        public const string Url_wrong_classWrong = SchemeName + "://cefsharp/wrong_classWrong.html";
        public const string Url_wrong_wrongExercise = SchemeName + "://cefsharp/wrong_wrongExercise.html";
        /// <summary>
        /// The page is wrong_classWrong_assignment.html, a different file from the
        /// wrong_classWrong.html page used by Url_wrong_classWrong.
        /// </summary>
        public const string Url_wrong_assignemtWrong = SchemeName + "://cefsharp/wrong_classWrong_assignment.html";
    }
}
