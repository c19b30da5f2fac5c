namespace FENVELOR.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENVELOR.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型的资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string css_assignment_correctwork_css {
            get {
                return ResourceManager.GetString("css_assignment_correctwork_css", resourceCulture);
            }
        }
        
        internal static string css_assignment_css {
            get {
                return ResourceManager.GetString("css_assignment_css", resourceCulture);
            }
        }
        
        internal static string css_assignment_newwork_css {
            get {
                return ResourceManager.GetString("css_assignment_newwork_css", resourceCulture);
            }
        }
        
        internal static string css_bootstrap_min_css {
            get {
                return ResourceManager.GetString("css_bootstrap_min_css", resourceCulture);
            }
        }
        
        internal static string css_brirazo_student_css {
            get {
                return ResourceManager.GetString("css_brirazo_student_css", resourceCulture);
            }
        }
        
        internal static string css_brirazo_teacher_css {
            get {
                return ResourceManager.GetString("css_brirazo_teacher_css", resourceCulture);
            }
        }
        
        internal static string css_correct_homework_css {
            get {
                return ResourceManager.GetString("css_correct_homework_css", resourceCulture);
            }
        }
        
        internal static string css_correct_homework_min_css {
            get {
                return ResourceManager.GetString("css_correct_homework_min_css", resourceCulture);
            }
        }
        
        internal static string css_exam_examcenter_css {
            get {
                return ResourceManager.GetString("css_exam_examcenter_css", resourceCulture);
            }
        }
        
        internal static string css_main_css {
            get {
                return ResourceManager.GetString("css_main_css", resourceCulture);
            }
        }
        
        internal static string css_scan_style_css {
            get {
                return ResourceManager.GetString("css_scan_style_css", resourceCulture);
            }
        }
        
        internal static string css_usercenter_myclass_css {
            get {
                return ResourceManager.GetString("css_usercenter_myclass_css", resourceCulture);
            }
        }
        
        internal static string css_usercenter_mystudent_css {
            get {
                return ResourceManager.GetString("css_usercenter_mystudent_css", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_1_close_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_1_close_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_1_open_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_1_open_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_2_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_3_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_4_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_4_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_5_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_5_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_6_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_6_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_7_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_7_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_8_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_8_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_diy_9_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_diy_9_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_line_conn_gif {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_line_conn_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_loading_gif {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_loading_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_zTreeStandard_gif {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_zTreeStandard_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap css_zTreeStyle_img_zTreeStandard_png {
            get {
                object obj = ResourceManager.GetObject("css_zTreeStyle_img_zTreeStandard_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string css_zTreeStyle_zTreeStyle_css {
            get {
                return ResourceManager.GetString("css_zTreeStyle_zTreeStyle_css", resourceCulture);
            }
        }
        
        internal static byte[] fonts_glyphicons_halflings_regular_eot {
            get {
                object obj = ResourceManager.GetObject("fonts_glyphicons_halflings_regular_eot", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] fonts_glyphicons_halflings_regular_svg {
            get {
                object obj = ResourceManager.GetObject("fonts_glyphicons_halflings_regular_svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] fonts_glyphicons_halflings_regular_ttf {
            get {
                object obj = ResourceManager.GetObject("fonts_glyphicons_halflings_regular_ttf", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] fonts_glyphicons_halflings_regular_woff {
            get {
                object obj = ResourceManager.GetObject("fonts_glyphicons_halflings_regular_woff", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] fonts_glyphicons_halflings_regular_woff2 {
            get {
                object obj = ResourceManager.GetObject("fonts_glyphicons_halflings_regular_woff2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string html_assignment_CorrectedBatchwork {
            get {
                return ResourceManager.GetString("html_assignment_CorrectedBatchwork", resourceCulture);
            }
        }
        
        internal static string html_assignment_Correctedwork_html {
            get {
                return ResourceManager.GetString("html_assignment_Correctedwork_html", resourceCulture);
            }
        }
        
        internal static string html_assignment_Correctwork {
            get {
                return ResourceManager.GetString("html_assignment_Correctwork", resourceCulture);
            }
        }
        
        internal static string html_assignment_stat {
            get {
                return ResourceManager.GetString("html_assignment_stat", resourceCulture);
            }
        }
        
        internal static string html_assignment_view {
            get {
                return ResourceManager.GetString("html_assignment_view", resourceCulture);
            }
        }
        
        internal static string html_assignmentCorrect_list {
            get {
                return ResourceManager.GetString("html_assignmentCorrect_list", resourceCulture);
            }
        }
        
        internal static string html_assignmentHistory_list {
            get {
                return ResourceManager.GetString("html_assignmentHistory_list", resourceCulture);
            }
        }
        
        internal static string html_assignmentNew_Card {
            get {
                return ResourceManager.GetString("html_assignmentNew_Card", resourceCulture);
            }
        }
        
        internal static string html_assignmentStore_list {
            get {
                return ResourceManager.GetString("html_assignmentStore_list", resourceCulture);
            }
        }
        
        internal static string html_exam_cloudquestion {
            get {
                return ResourceManager.GetString("html_exam_cloudquestion", resourceCulture);
            }
        }
        
        internal static string html_exam_cloudreference_html {
            get {
                return ResourceManager.GetString("html_exam_cloudreference_html", resourceCulture);
            }
        }
        
        internal static string html_exam_examcenter {
            get {
                return ResourceManager.GetString("html_exam_examcenter", resourceCulture);
            }
        }
        
        internal static string html_exam_headereven {
            get {
                return ResourceManager.GetString("html_exam_headereven", resourceCulture);
            }
        }
        
        internal static string html_exam_headerfirst {
            get {
                return ResourceManager.GetString("html_exam_headerfirst", resourceCulture);
            }
        }
        
        internal static string html_exam_headerodd {
            get {
                return ResourceManager.GetString("html_exam_headerodd", resourceCulture);
            }
        }
        
        internal static string html_exam_myexam {
            get {
                return ResourceManager.GetString("html_exam_myexam", resourceCulture);
            }
        }
        
        internal static string html_exam_myquestion {
            get {
                return ResourceManager.GetString("html_exam_myquestion", resourceCulture);
            }
        }
        
        internal static string html_exam_schoolquestion_html {
            get {
                return ResourceManager.GetString("html_exam_schoolquestion_html", resourceCulture);
            }
        }
        
        internal static string html_exam_task {
            get {
                return ResourceManager.GetString("html_exam_task", resourceCulture);
            }
        }
        
        internal static string html_examinationCard_list {
            get {
                return ResourceManager.GetString("html_examinationCard_list", resourceCulture);
            }
        }
        
        internal static string html_examinationCorrect {
            get {
                return ResourceManager.GetString("html_examinationCorrect", resourceCulture);
            }
        }
        
        internal static string html_examinationCorrect_list {
            get {
                return ResourceManager.GetString("html_examinationCorrect_list", resourceCulture);
            }
        }
        
        internal static string html_examinationCreatCard {
            get {
                return ResourceManager.GetString("html_examinationCreatCard", resourceCulture);
            }
        }
        
        internal static string html_examinationData {
            get {
                return ResourceManager.GetString("html_examinationData", resourceCulture);
            }
        }
        
        internal static string html_examinationScan {
            get {
                return ResourceManager.GetString("html_examinationScan", resourceCulture);
            }
        }
        
        internal static string html_examinationStore_list {
            get {
                return ResourceManager.GetString("html_examinationStore_list", resourceCulture);
            }
        }
        
        internal static string html_homework_Cardlist {
            get {
                return ResourceManager.GetString("html_homework_Cardlist", resourceCulture);
            }
        }
        
        internal static string html_scan_local {
            get {
                return ResourceManager.GetString("html_scan_local", resourceCulture);
            }
        }
        
        internal static string html_scan_my {
            get {
                return ResourceManager.GetString("html_scan_my", resourceCulture);
            }
        }
        
        internal static string html_scan_word {
            get {
                return ResourceManager.GetString("html_scan_word", resourceCulture);
            }
        }
        
        internal static string html_space_lookreference {
            get {
                return ResourceManager.GetString("html_space_lookreference", resourceCulture);
            }
        }
        
        internal static string html_space_my {
            get {
                return ResourceManager.GetString("html_space_my", resourceCulture);
            }
        }
        
        internal static string html_space_reference_html {
            get {
                return ResourceManager.GetString("html_space_reference_html", resourceCulture);
            }
        }
        
        internal static string html_space_resource {
            get {
                return ResourceManager.GetString("html_space_resource", resourceCulture);
            }
        }
        
        internal static string html_space_school {
            get {
                return ResourceManager.GetString("html_space_school", resourceCulture);
            }
        }
        
        internal static string html_teacher_register {
            get {
                return ResourceManager.GetString("html_teacher_register", resourceCulture);
            }
        }
        
        internal static string html_user_findpwd {
            get {
                return ResourceManager.GetString("html_user_findpwd", resourceCulture);
            }
        }
        
        internal static string html_user_loading {
            get {
                return ResourceManager.GetString("html_user_loading", resourceCulture);
            }
        }
        
        internal static string html_user_login {
            get {
                return ResourceManager.GetString("html_user_login", resourceCulture);
            }
        }
        
        internal static string html_usercenter_changeschool {
            get {
                return ResourceManager.GetString("html_usercenter_changeschool", resourceCulture);
            }
        }
        
        internal static string html_usercenter_classvote {
            get {
                return ResourceManager.GetString("html_usercenter_classvote", resourceCulture);
            }
        }
        
        internal static string html_usercenter_feedback {
            get {
                return ResourceManager.GetString("html_usercenter_feedback", resourceCulture);
            }
        }
        
        internal static string html_usercenter_help {
            get {
                return ResourceManager.GetString("html_usercenter_help", resourceCulture);
            }
        }
        
        internal static string html_usercenter_info {
            get {
                return ResourceManager.GetString("html_usercenter_info", resourceCulture);
            }
        }
        
        internal static string html_usercenter_learningMaterials {
            get {
                return ResourceManager.GetString("html_usercenter_learningMaterials", resourceCulture);
            }
        }
        
        internal static string html_usercenter_myclass {
            get {
                return ResourceManager.GetString("html_usercenter_myclass", resourceCulture);
            }
        }
        
        internal static string html_usercenter_myclass_create {
            get {
                return ResourceManager.GetString("html_usercenter_myclass_create", resourceCulture);
            }
        }
        
        internal static string html_usercenter_myclass_join {
            get {
                return ResourceManager.GetString("html_usercenter_myclass_join", resourceCulture);
            }
        }
        
        internal static string html_usercenter_myclass_workdate {
            get {
                return ResourceManager.GetString("html_usercenter_myclass_workdate", resourceCulture);
            }
        }
        
        internal static string html_usercenter_mystudent {
            get {
                return ResourceManager.GetString("html_usercenter_mystudent", resourceCulture);
            }
        }
        
        internal static string html_usercenter_myteacher {
            get {
                return ResourceManager.GetString("html_usercenter_myteacher", resourceCulture);
            }
        }
        
        internal static string html_usercenter_pass {
            get {
                return ResourceManager.GetString("html_usercenter_pass", resourceCulture);
            }
        }
        
        internal static string html_usercenter_scoreset {
            get {
                return ResourceManager.GetString("html_usercenter_scoreset", resourceCulture);
            }
        }
        
        internal static string html_usercenter_subject {
            get {
                return ResourceManager.GetString("html_usercenter_subject", resourceCulture);
            }
        }
        
        internal static string html_wrong_classWrong {
            get {
                return ResourceManager.GetString("html_wrong_classWrong", resourceCulture);
            }
        }
        
        internal static string html_wrong_classWrong_assignment_html {
            get {
                return ResourceManager.GetString("html_wrong_classWrong_assignment_html", resourceCulture);
            }
        }
        
        internal static string html_wrong_wrongExercise {
            get {
                return ResourceManager.GetString("html_wrong_wrongExercise", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap images_add_continue_click_png {
            get {
                object obj = ResourceManager.GetObject("images_add_continue_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_add_continue_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_add_continue_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_add_continue_png {
            get {
                object obj = ResourceManager.GetObject("images_add_continue_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_afterbt1_png {
            get {
                object obj = ResourceManager.GetObject("images_afterbt1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_afterbt2_png {
            get {
                object obj = ResourceManager.GetObject("images_afterbt2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_already_lecturer_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_already_lecturer_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_already_lecturer_png {
            get {
                object obj = ResourceManager.GetObject("images_already_lecturer_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_AlreadyAudit_png {
            get {
                object obj = ResourceManager.GetObject("images_AlreadyAudit_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_alreadyAuditSmall_png {
            get {
                object obj = ResourceManager.GetObject("images_alreadyAuditSmall_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_analysis1_png {
            get {
                object obj = ResourceManager.GetObject("images_analysis1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_analysis3_png {
            get {
                object obj = ResourceManager.GetObject("images_analysis3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_apply_for_accession_active_png {
            get {
                object obj = ResourceManager.GetObject("images_apply_for_accession_active_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_apply_for_accession_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_apply_for_accession_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_apply_for_accession_png {
            get {
                object obj = ResourceManager.GetObject("images_apply_for_accession_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_asf1_png {
            get {
                object obj = ResourceManager.GetObject("images_asf1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_asf_png {
            get {
                object obj = ResourceManager.GetObject("images_asf_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_AuditFailure_png {
            get {
                object obj = ResourceManager.GetObject("images_AuditFailure_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_AuditFailureBig_png {
            get {
                object obj = ResourceManager.GetObject("images_AuditFailureBig_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_avi1_png {
            get {
                object obj = ResourceManager.GetObject("images_avi1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_avi_png {
            get {
                object obj = ResourceManager.GetObject("images_avi_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_beforebt1_png {
            get {
                object obj = ResourceManager.GetObject("images_beforebt1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_beforebt2_png {
            get {
                object obj = ResourceManager.GetObject("images_beforebt2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_beike_wxxc430_jpg {
            get {
                object obj = ResourceManager.GetObject("images_beike_wxxc430_jpg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_beike_wxxc430_png {
            get {
                object obj = ResourceManager.GetObject("images_beike_wxxc430_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_blue_png {
            get {
                object obj = ResourceManager.GetObject("images_blue_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_arrow {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_circle {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_circle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_color {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_color", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_delete {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_error {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_pencil {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_pencil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_rectangle {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_rectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_right {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_rightanderror {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_rightanderror", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_text {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btn_icon_wave {
            get {
                object obj = ResourceManager.GetObject("images_btn_icon_wave", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Add_item_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Add_item_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Add_item_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Add_item_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_AddMyQuestion_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_AddMyQuestion_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_AddMyQuestion_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_AddMyQuestion_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_AddMyResource_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_AddMyResource_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_AddMyResource_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_AddMyResource_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Answer_parse_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Answer_parse_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Answer_parse_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Answer_parse_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Batch_delete_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Batch_delete_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Batch_delete_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Batch_delete_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Cance_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Cance_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Cancel_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Cancel_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Close_window_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Close_window_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Collection_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Collection_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Collection_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Collection_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_del_picture_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_del_picture_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_del_picture_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_del_picture_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Del_question_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Del_question_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Del_question_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Del_question_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Delete_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Delete_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Delete_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Delete_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Download_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Download_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Download_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Download_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Edit_text_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Edit_text_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Edit_text_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Edit_text_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Join_paper_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Join_paper_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Join_paper_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Join_paper_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Modify_questions_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Modify_questions_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Modify_questions_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Modify_questions_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_PictureInQuestion_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_PictureInQuestion_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_PictureInQuestion_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_PictureInQuestion_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Preview_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Preview_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Preview_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Preview_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Save_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Save_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Save_picture_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Save_picture_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Save_picture_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Save_picture_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Save_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Save_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Save_result_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Save_result_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Save_result_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Save_result_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_ScienceEdit_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_ScienceEdit_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_ScienceEdit_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_ScienceEdit_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Search_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Search_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Search_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Search_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_ShareToCloud_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_ShareToCloud_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_ShareToCloud_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_ShareToCloud_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_TextInQuestion_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_TextInQuestion_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_TextInQuestion_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_TextInQuestion_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Upload_data_click_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Upload_data_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_btnsimages_Upload_data_png {
            get {
                object obj = ResourceManager.GetObject("images_btnsimages_Upload_data_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_calendar_png {
            get {
                object obj = ResourceManager.GetObject("images_calendar_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_change_password_click_png {
            get {
                object obj = ResourceManager.GetObject("images_change_password_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_change_password_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_change_password_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_change_password_png {
            get {
                object obj = ResourceManager.GetObject("images_change_password_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_check_png {
            get {
                object obj = ResourceManager.GetObject("images_check_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_cloud_share_b_png {
            get {
                object obj = ResourceManager.GetObject("images_cloud_share_b_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_cloud_share_png {
            get {
                object obj = ResourceManager.GetObject("images_cloud_share_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_completed_all_png {
            get {
                object obj = ResourceManager.GetObject("images_completed_all_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_completed_partially_png {
            get {
                object obj = ResourceManager.GetObject("images_completed_partially_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_all_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_all_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_correct_homework_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_correct_homework_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_error1_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_error1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_error2_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_error2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_error3_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_error3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_noSubmit_statistical_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_noSubmit_statistical_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_Part_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_Part_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_preview_assignment1_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_preview_assignment1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_preview_assignment2_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_preview_assignment2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_preview_assignment3_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_preview_assignment3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_proposition_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_proposition_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_standard_answer_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_standard_answer_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_standardsnalyzer_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_standardsnalyzer_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_student_analysis_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_student_analysis_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_student_answer_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_student_answer_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_subHomerwork_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_subHomerwork_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_subHomework_click_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_subHomework_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_Submit_statistical_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_Submit_statistical_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_sucess1_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_sucess1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_sucess2_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_sucess2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_correct_homework_sucess3_png {
            get {
                object obj = ResourceManager.GetObject("images_correct_homework_sucess3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_creat_class_click_png {
            get {
                object obj = ResourceManager.GetObject("images_creat_class_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_creat_class_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_creat_class_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_creat_class_png {
            get {
                object obj = ResourceManager.GetObject("images_creat_class_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_creat_homework_analysis_png {
            get {
                object obj = ResourceManager.GetObject("images_creat_homework_analysis_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_creat_homework_answer_png {
            get {
                object obj = ResourceManager.GetObject("images_creat_homework_answer_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_creat_homework_topic_png {
            get {
                object obj = ResourceManager.GetObject("images_creat_homework_topic_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_homework_png {
            get {
                object obj = ResourceManager.GetObject("images_create_homework_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_immidiatly_active_png {
            get {
                object obj = ResourceManager.GetObject("images_create_immidiatly_active_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_immidiatly_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_create_immidiatly_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_immidiatly_png {
            get {
                object obj = ResourceManager.GetObject("images_create_immidiatly_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_create_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_create_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_create_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_create_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_current_bg_png {
            get {
                object obj = ResourceManager.GetObject("images_current_bg_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_del1_click_png {
            get {
                object obj = ResourceManager.GetObject("images_del1_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_del1_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_del1_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_del1_png {
            get {
                object obj = ResourceManager.GetObject("images_del1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_del_class_click_png {
            get {
                object obj = ResourceManager.GetObject("images_del_class_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_del_class_png {
            get {
                object obj = ResourceManager.GetObject("images_del_class_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_del_document {
            get {
                object obj = ResourceManager.GetObject("images_del_document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_delete_student_active_png {
            get {
                object obj = ResourceManager.GetObject("images_delete_student_active_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_delete_student_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_delete_student_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_delete_student_png {
            get {
                object obj = ResourceManager.GetObject("images_delete_student_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_delete_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_delete_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_delete_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_delete_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_delete_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_delete_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_difficulty_png {
            get {
                object obj = ResourceManager.GetObject("images_difficulty_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_doc1_png {
            get {
                object obj = ResourceManager.GetObject("images_doc1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_doc_png {
            get {
                object obj = ResourceManager.GetObject("images_doc_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_docment_file_icon_mp3_png {
            get {
                object obj = ResourceManager.GetObject("images_docment_file_icon_mp3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_document {
            get {
                object obj = ResourceManager.GetObject("images_document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_docx1_png {
            get {
                object obj = ResourceManager.GetObject("images_docx1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_docx_png {
            get {
                object obj = ResourceManager.GetObject("images_docx_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_evaluation_upload_click_png {
            get {
                object obj = ResourceManager.GetObject("images_evaluation_upload_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_evaluation_upload_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_evaluation_upload_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_evaluation_upload_png {
            get {
                object obj = ResourceManager.GetObject("images_evaluation_upload_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_center_create_card_click_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_center_create_card_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_center_create_card_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_center_create_card_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_center_create_card_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_center_create_card_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_center_create_exam_click_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_center_create_exam_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_center_create_exam_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_center_create_exam_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_center_create_exam_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_center_create_exam_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_16_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_16_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_8_2_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_8_2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_A3_2_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_A3_2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_A3_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_A3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_A4_2_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_A4_2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_A4_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_A4_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_B4_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_B4_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_packet_info_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_packet_info_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_red_packet_new3_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_red_packet_new3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_red_packet_new5_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_red_packet_new5_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exam_examcenter_redpacket_btn_png {
            get {
                object obj = ResourceManager.GetObject("images_exam_examcenter_redpacket_btn_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_examine_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_examine_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_examine_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_examine_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_examine_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_examine_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exit_class_click_png {
            get {
                object obj = ResourceManager.GetObject("images_exit_class_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exit_class_png {
            get {
                object obj = ResourceManager.GetObject("images_exit_class_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exit_class_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_exit_class_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_exit_png {
            get {
                object obj = ResourceManager.GetObject("images_exit_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_firstbt1_png {
            get {
                object obj = ResourceManager.GetObject("images_firstbt1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_firstbt2_png {
            get {
                object obj = ResourceManager.GetObject("images_firstbt2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_Generate_homework_click_png {
            get {
                object obj = ResourceManager.GetObject("images_Generate_homework_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_Generate_homework_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_Generate_homework_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_Generate_homework_png {
            get {
                object obj = ResourceManager.GetObject("images_Generate_homework_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_avi {
            get {
                object obj = ResourceManager.GetObject("images_icon_avi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_bmp {
            get {
                object obj = ResourceManager.GetObject("images_icon_bmp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_chapters_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_chapters_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_chuang_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_chuang_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_doc {
            get {
                object obj = ResourceManager.GetObject("images_icon_doc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_docx {
            get {
                object obj = ResourceManager.GetObject("images_icon_docx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_fail_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_fail_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_iphone_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_iphone_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_jpeg {
            get {
                object obj = ResourceManager.GetObject("images_icon_jpeg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_jpg {
            get {
                object obj = ResourceManager.GetObject("images_icon_jpg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_loading_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_loading_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_mp4 {
            get {
                object obj = ResourceManager.GetObject("images_icon_mp4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_pdf {
            get {
                object obj = ResourceManager.GetObject("images_icon_pdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_ppt {
            get {
                object obj = ResourceManager.GetObject("images_icon_ppt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_pptx {
            get {
                object obj = ResourceManager.GetObject("images_icon_pptx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_School_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_School_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_success_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_success_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_switch_png {
            get {
                object obj = ResourceManager.GetObject("images_icon_switch_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_txt {
            get {
                object obj = ResourceManager.GetObject("images_icon_txt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_xls {
            get {
                object obj = ResourceManager.GetObject("images_icon_xls", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_icon_xlsx {
            get {
                object obj = ResourceManager.GetObject("images_icon_xlsx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_input_word_png {
            get {
                object obj = ResourceManager.GetObject("images_input_word_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_inspection_png {
            get {
                object obj = ResourceManager.GetObject("images_inspection_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_interpretation_supplement_click_png {
            get {
                object obj = ResourceManager.GetObject("images_interpretation_supplement_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_interpretation_supplement_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_interpretation_supplement_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_interpretation_supplement_png {
            get {
                object obj = ResourceManager.GetObject("images_interpretation_supplement_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_interpretation_upload_click_png {
            get {
                object obj = ResourceManager.GetObject("images_interpretation_upload_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_interpretation_upload_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_interpretation_upload_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_interpretation_upload_png {
            get {
                object obj = ResourceManager.GetObject("images_interpretation_upload_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_isStudent_png {
            get {
                object obj = ResourceManager.GetObject("images_isStudent_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_issued_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_issued_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_issued_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_issued_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_issued_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_issued_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_issued_work_a1_png {
            get {
                object obj = ResourceManager.GetObject("images_issued_work_a1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_jpg1_png {
            get {
                object obj = ResourceManager.GetObject("images_jpg1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_jpg_png {
            get {
                object obj = ResourceManager.GetObject("images_jpg_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_local_up_click_png {
            get {
                object obj = ResourceManager.GetObject("images_local_up_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_local_up_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_local_up_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_local_up_png {
            get {
                object obj = ResourceManager.GetObject("images_local_up_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_localite_img_big_png {
            get {
                object obj = ResourceManager.GetObject("images_localite_img_big_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_localite_img_png {
            get {
                object obj = ResourceManager.GetObject("images_localite_img_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look1_png {
            get {
                object obj = ResourceManager.GetObject("images_look1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look2_png {
            get {
                object obj = ResourceManager.GetObject("images_look2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look3_png {
            get {
                object obj = ResourceManager.GetObject("images_look3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_class_click_png {
            get {
                object obj = ResourceManager.GetObject("images_look_class_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_class_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_look_class_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_class_png {
            get {
                object obj = ResourceManager.GetObject("images_look_class_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_click_png {
            get {
                object obj = ResourceManager.GetObject("images_look_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_homework_click_png {
            get {
                object obj = ResourceManager.GetObject("images_look_homework_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_homework_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_look_homework_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_homework_png {
            get {
                object obj = ResourceManager.GetObject("images_look_homework_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_look_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_png {
            get {
                object obj = ResourceManager.GetObject("images_look_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_student_active_png {
            get {
                object obj = ResourceManager.GetObject("images_look_student_active_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_student_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_look_student_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_student_png {
            get {
                object obj = ResourceManager.GetObject("images_look_student_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_look_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_look_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_look_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_look_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_make_score_png {
            get {
                object obj = ResourceManager.GetObject("images_make_score_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_memory_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_memory_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_memory_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_memory_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_memory_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_memory_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_modificationBlue_png {
            get {
                object obj = ResourceManager.GetObject("images_modificationBlue_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_modificationGrey_png {
            get {
                object obj = ResourceManager.GetObject("images_modificationGrey_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_modify_click_png {
            get {
                object obj = ResourceManager.GetObject("images_modify_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_modify_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_modify_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_modify_png {
            get {
                object obj = ResourceManager.GetObject("images_modify_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mouse_img_big_png {
            get {
                object obj = ResourceManager.GetObject("images_mouse_img_big_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mouse_img_png {
            get {
                object obj = ResourceManager.GetObject("images_mouse_img_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mouse_text_png {
            get {
                object obj = ResourceManager.GetObject("images_mouse_text_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mp31_png {
            get {
                object obj = ResourceManager.GetObject("images_mp31_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mp3_png {
            get {
                object obj = ResourceManager.GetObject("images_mp3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mpg1_png {
            get {
                object obj = ResourceManager.GetObject("images_mpg1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_mpg_png {
            get {
                object obj = ResourceManager.GetObject("images_mpg_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_myself_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_myself_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_myself_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_myself_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_myself_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_myself_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_new_homework1_png {
            get {
                object obj = ResourceManager.GetObject("images_new_homework1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_new_homework2_png {
            get {
                object obj = ResourceManager.GetObject("images_new_homework2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_new_homework3_png {
            get {
                object obj = ResourceManager.GetObject("images_new_homework3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_NewTopicOriginal_png {
            get {
                object obj = ResourceManager.GetObject("images_NewTopicOriginal_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_NewTopicOriginalBig_png {
            get {
                object obj = ResourceManager.GetObject("images_NewTopicOriginalBig_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_over_send_click_png {
            get {
                object obj = ResourceManager.GetObject("images_over_send_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_over_send_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_over_send_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_over_send_png {
            get {
                object obj = ResourceManager.GetObject("images_over_send_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_pass_button_active_png {
            get {
                object obj = ResourceManager.GetObject("images_pass_button_active_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_pass_button_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_pass_button_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_pass_button_png {
            get {
                object obj = ResourceManager.GetObject("images_pass_button_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_password_png {
            get {
                object obj = ResourceManager.GetObject("images_password_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_peal_line_png {
            get {
                object obj = ResourceManager.GetObject("images_peal_line_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_ppt1_png {
            get {
                object obj = ResourceManager.GetObject("images_ppt1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_ppt_png {
            get {
                object obj = ResourceManager.GetObject("images_ppt_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_pull_down_png {
            get {
                object obj = ResourceManager.GetObject("images_pull_down_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_qiehuan_png {
            get {
                object obj = ResourceManager.GetObject("images_qiehuan_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_rar1_png {
            get {
                object obj = ResourceManager.GetObject("images_rar1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_rar_png {
            get {
                object obj = ResourceManager.GetObject("images_rar_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_record_video_click_png {
            get {
                object obj = ResourceManager.GetObject("images_record_video_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_record_video_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_record_video_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_record_video_png {
            get {
                object obj = ResourceManager.GetObject("images_record_video_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_assgnment {
            get {
                object obj = ResourceManager.GetObject("images_reference_assgnment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_all_reference2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_all_reference2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_all_reference_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_all_reference_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_catalog_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_catalog_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_check_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_check_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_checked_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_checked_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_collect_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_collect_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_collected_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_collected_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_creat_home1_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_creat_home1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_creat_home2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_creat_home2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_creat_home3_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_creat_home3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_look2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_look2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_look3_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_look3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_look_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_look_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_my_collect2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_my_collect2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_my_collect_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_my_collect_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_search2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_search2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_img_search_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_img_search_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_left_click2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_left_click2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_left_click_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_left_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_right_click2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_right_click2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_right_click_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_right_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_skip1_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_skip1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_reference_skip2_png {
            get {
                object obj = ResourceManager.GetObject("images_reference_skip2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_save_next1_png {
            get {
                object obj = ResourceManager.GetObject("images_save_next1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_save_next2_png {
            get {
                object obj = ResourceManager.GetObject("images_save_next2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_save_next3_png {
            get {
                object obj = ResourceManager.GetObject("images_save_next3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_save_next_click_png {
            get {
                object obj = ResourceManager.GetObject("images_save_next_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_save_next_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_save_next_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_save_next_png {
            get {
                object obj = ResourceManager.GetObject("images_save_next_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_scanimg_click_left1_png {
            get {
                object obj = ResourceManager.GetObject("images_scanimg_click_left1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_scanimg_click_left_png {
            get {
                object obj = ResourceManager.GetObject("images_scanimg_click_left_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_scanimg_click_right1_png {
            get {
                object obj = ResourceManager.GetObject("images_scanimg_click_right1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_scanimg_click_right_png {
            get {
                object obj = ResourceManager.GetObject("images_scanimg_click_right_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_scanimg_scan_addpaper1_png {
            get {
                object obj = ResourceManager.GetObject("images_scanimg_scan_addpaper1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_scanimg_scan_addpaper_png {
            get {
                object obj = ResourceManager.GetObject("images_scanimg_scan_addpaper_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_school_share_png {
            get {
                object obj = ResourceManager.GetObject("images_school_share_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_school_shared_png {
            get {
                object obj = ResourceManager.GetObject("images_school_shared_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_selectChapter_png {
            get {
                object obj = ResourceManager.GetObject("images_selectChapter_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_selectKnowledge_png {
            get {
                object obj = ResourceManager.GetObject("images_selectKnowledge_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_separateline_gif {
            get {
                object obj = ResourceManager.GetObject("images_separateline_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_ShareSuccess_png {
            get {
                object obj = ResourceManager.GetObject("images_ShareSuccess_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_ShareSuccessBig_png {
            get {
                object obj = ResourceManager.GetObject("images_ShareSuccessBig_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_source_png {
            get {
                object obj = ResourceManager.GetObject("images_source_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_students_through_click_png {
            get {
                object obj = ResourceManager.GetObject("images_students_through_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_students_through_do_png {
            get {
                object obj = ResourceManager.GetObject("images_students_through_do_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_students_through_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_students_through_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_students_through_not_png {
            get {
                object obj = ResourceManager.GetObject("images_students_through_not_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_students_through_png {
            get {
                object obj = ResourceManager.GetObject("images_students_through_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_switch_png {
            get {
                object obj = ResourceManager.GetObject("images_switch_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_tobe_lecturer_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_tobe_lecturer_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_tobe_lecturer_png {
            get {
                object obj = ResourceManager.GetObject("images_tobe_lecturer_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_tongji_work1_png {
            get {
                object obj = ResourceManager.GetObject("images_tongji_work1_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_tongji_work2_png {
            get {
                object obj = ResourceManager.GetObject("images_tongji_work2_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_tongji_work3_png {
            get {
                object obj = ResourceManager.GetObject("images_tongji_work3_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_topic_png {
            get {
                object obj = ResourceManager.GetObject("images_topic_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_unfinished_all_png {
            get {
                object obj = ResourceManager.GetObject("images_unfinished_all_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_unpass_button_active_png {
            get {
                object obj = ResourceManager.GetObject("images_unpass_button_active_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_unpass_button_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_unpass_button_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_unpass_button_png {
            get {
                object obj = ResourceManager.GetObject("images_unpass_button_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_Upload_local_png {
            get {
                object obj = ResourceManager.GetObject("images_Upload_local_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_Upload_scan_png {
            get {
                object obj = ResourceManager.GetObject("images_Upload_scan_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_value_png {
            get {
                object obj = ResourceManager.GetObject("images_value_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_video_bg_png {
            get {
                object obj = ResourceManager.GetObject("images_video_bg_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_class_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_class_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_del_click_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_del_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_del_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_del_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_del_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_del_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_left_top_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_left_top_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_ltft_add_click_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_ltft_add_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_ltft_add_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_ltft_add_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_ltft_add_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_ltft_add_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_ltft_center_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_ltft_center_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_ltft_state_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_ltft_state_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_ltft_stated_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_ltft_stated_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_result_click_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_result_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_result_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_result_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_result_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_result_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_stop_click_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_stop_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_stop_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_stop_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_stop_png_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_stop_png_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_time_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_time_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_view_click_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_view_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_view_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_view_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_vote_view_png {
            get {
                object obj = ResourceManager.GetObject("images_vote_view_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_withdraw_click_png {
            get {
                object obj = ResourceManager.GetObject("images_withdraw_click_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_withdraw_hover_png {
            get {
                object obj = ResourceManager.GetObject("images_withdraw_hover_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_withdraw_png {
            get {
                object obj = ResourceManager.GetObject("images_withdraw_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_WithoutAudit_png {
            get {
                object obj = ResourceManager.GetObject("images_WithoutAudit_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_WithoutAuditSmall_png {
            get {
                object obj = ResourceManager.GetObject("images_WithoutAuditSmall_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_word_top {
            get {
                object obj = ResourceManager.GetObject("images_word_top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap images_workcard_assgnment {
            get {
                object obj = ResourceManager.GetObject("images_workcard_assgnment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_bootstrap_min_js {
            get {
                return ResourceManager.GetString("plugin_bootstrap_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_adapters_jquery_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_adapters_jquery_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_build_config_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_build_config_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_ckeditor_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_ckeditor_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_config_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_config_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_contents_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_contents_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_lang_en_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_lang_en_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_lang_zh_cn_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_lang_zh_cn_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_autogrow_plugin_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_autogrow_plugin_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_autogrow_samples_autogrow_html {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_autogrow_samples_autogrow_html", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_dialog_dialogDefinition_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_dialog_dialogDefinition_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_icons_hidpi_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_icons_hidpi_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_icons_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_icons_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_ckeditor_plugins_image2_dialogs_image2_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_image2_dialogs_image2_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_image_dialogs_image_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_image_dialogs_image_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_image_images_noimage_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_image_images_noimage_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_ckeditor_plugins_mathjax_dialogs_mathjax_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_mathjax_dialogs_mathjax_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_mathjax_images_loader_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_mathjax_images_loader_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_mousefont_icon_font_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_mousefont_icon_font_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_ckeditor_plugins_mousefont_plugin_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_mousefont_plugin_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_mouseimg_mouse_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_mouseimg_mouse_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_ckeditor_plugins_mouseimg_plugin_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_mouseimg_plugin_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_pastefromword_filter_default_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_pastefromword_filter_default_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_scayt_dialogs_dialog_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_scayt_dialogs_dialog_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_scayt_dialogs_options_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_scayt_dialogs_options_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_scayt_dialogs_toolbar_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_scayt_dialogs_toolbar_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_scayt_skins_moono_lisa_scayt_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_scayt_skins_moono_lisa_scayt_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_table_dialogs_table_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_table_dialogs_table_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_tableselection_styles_tableselection_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_tableselection_styles_tableselection_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_tabletools_dialogs_tableCell_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_tabletools_dialogs_tableCell_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_plugins_widget_images_handle_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_plugins_widget_images_handle_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_ckeditor_plugins_wsc_dialogs_ciframe_html {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_wsc_dialogs_ciframe_html", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_wsc_dialogs_tmpFrameset_html {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_wsc_dialogs_tmpFrameset_html", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_wsc_dialogs_wsc_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_wsc_dialogs_wsc_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_wsc_dialogs_wsc_ie_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_wsc_dialogs_wsc_ie_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_wsc_dialogs_wsc_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_wsc_dialogs_wsc_js", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_plugins_wsc_skins_moono_lisa_wsc_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_plugins_wsc_skins_moono_lisa_wsc_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_dialog_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_dialog_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_dialog_ie8_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_dialog_ie8_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_dialog_ie_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_dialog_ie_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_dialog_iequirks_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_dialog_iequirks_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_editor_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_editor_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_editor_gecko_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_editor_gecko_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_editor_ie8_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_editor_ie8_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_editor_ie_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_editor_ie_css", resourceCulture);
            }
        }
        
        internal static string plugin_ckeditor_skins_moono_lisa_editor_iequirks_css {
            get {
                return ResourceManager.GetString("plugin_ckeditor_skins_moono_lisa_editor_iequirks_css", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_icons_hidpi_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_icons_hidpi_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_icons_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_icons_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_arrow_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_arrow_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_close_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_close_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_hidpi_close_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_hidpi_close_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_hidpi_lock_open_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_hidpi_lock_open_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_hidpi_lock_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_hidpi_lock_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_hidpi_refresh_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_hidpi_refresh_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_lock_open_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_lock_open_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_lock_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_lock_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_refresh_png {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_refresh_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_ckeditor_skins_moono_lisa_images_spinner_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_ckeditor_skins_moono_lisa_images_spinner_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_ckeditor_styles_js {
            get {
                return ResourceManager.GetString("plugin_ckeditor_styles_js", resourceCulture);
            }
        }
        
        internal static string plugin_echart_echarts_min_js {
            get {
                return ResourceManager.GetString("plugin_echart_echarts_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_html2canvas_min_js {
            get {
                return ResourceManager.GetString("plugin_html2canvas_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_jquery_canvas_css {
            get {
                return ResourceManager.GetString("plugin_jquery_canvas_css", resourceCulture);
            }
        }
        
        internal static string plugin_jquery_canvas_js {
            get {
                return ResourceManager.GetString("plugin_jquery_canvas_js", resourceCulture);
            }
        }
        
        internal static string plugin_jquery_js {
            get {
                return ResourceManager.GetString("plugin_jquery_js", resourceCulture);
            }
        }
        
        internal static string plugin_jquery_slimscroll_min_js {
            get {
                return ResourceManager.GetString("plugin_jquery_slimscroll_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_jquery_validate_min_js {
            get {
                return ResourceManager.GetString("plugin_jquery_validate_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_jquery_ztree_all_min_js {
            get {
                return ResourceManager.GetString("plugin_jquery_ztree_all_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_json_tree_js {
            get {
                return ResourceManager.GetString("plugin_json_tree_js", resourceCulture);
            }
        }
        
        internal static string plugin_knockout_js {
            get {
                return ResourceManager.GetString("plugin_knockout_js", resourceCulture);
            }
        }
        
        internal static string plugin_konva_js {
            get {
                return ResourceManager.GetString("plugin_konva_js", resourceCulture);
            }
        }
        
        internal static string plugin_layer_layer_js {
            get {
                return ResourceManager.GetString("plugin_layer_layer_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_layer_skin_default_icon_ext_png {
            get {
                object obj = ResourceManager.GetObject("plugin_layer_skin_default_icon_ext_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_layer_skin_default_icon_png {
            get {
                object obj = ResourceManager.GetObject("plugin_layer_skin_default_icon_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_layer_skin_default_layer_css {
            get {
                return ResourceManager.GetString("plugin_layer_skin_default_layer_css", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_layer_skin_default_loading_0_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_layer_skin_default_loading_0_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_layer_skin_default_loading_1_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_layer_skin_default_loading_1_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plugin_layer_skin_default_loading_2_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_layer_skin_default_loading_2_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_LokiJS_loki_indexed_adapter_min_js {
            get {
                return ResourceManager.GetString("plugin_LokiJS_loki_indexed_adapter_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_LokiJS_lokijs_min_js {
            get {
                return ResourceManager.GetString("plugin_LokiJS_lokijs_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_moment_moment_min_js {
            get {
                return ResourceManager.GetString("plugin_moment_moment_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_palette_js {
            get {
                return ResourceManager.GetString("plugin_palette_js", resourceCulture);
            }
        }
        
        internal static string plugin_queue_queue_js {
            get {
                return ResourceManager.GetString("plugin_queue_queue_js", resourceCulture);
            }
        }
        
        internal static string plugin_shim_min_js {
            get {
                return ResourceManager.GetString("plugin_shim_min_js", resourceCulture);
            }
        }
        
        internal static string plugin_Wdatepicker_calendar_js {
            get {
                return ResourceManager.GetString("plugin_Wdatepicker_calendar_js", resourceCulture);
            }
        }
        
        internal static string plugin_Wdatepicker_lang_zh_cn_js {
            get {
                return ResourceManager.GetString("plugin_Wdatepicker_lang_zh_cn_js", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_Wdatepicker_skin_datePicker_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_Wdatepicker_skin_datePicker_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_Wdatepicker_skin_default_datepicker_css {
            get {
                return ResourceManager.GetString("plugin_Wdatepicker_skin_default_datepicker_css", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_Wdatepicker_skin_default_img_gif {
            get {
                object obj = ResourceManager.GetObject("plugin_Wdatepicker_skin_default_img_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_Wdatepicker_skin_WdatePicker_css {
            get {
                return ResourceManager.GetString("plugin_Wdatepicker_skin_WdatePicker_css", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap plugin_Wdatepicker_skin_whyGreen_bg_jpg {
            get {
                object obj = ResourceManager.GetObject("plugin_Wdatepicker_skin_whyGreen_bg_jpg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string plugin_Wdatepicker_skin_whyGreen_datepicker_css {
            get {
                return ResourceManager.GetString("plugin_Wdatepicker_skin_whyGreen_datepicker_css", resourceCulture);
            }
        }
        
        internal static string plugin_Wdatepicker_WdatePicker_js {
            get {
                return ResourceManager.GetString("plugin_Wdatepicker_WdatePicker_js", resourceCulture);
            }
        }
        
        internal static string plugin_webapi_js {
            get {
                return ResourceManager.GetString("plugin_webapi_js", resourceCulture);
            }
        }
        
        internal static string plugin_xlsx_extendscript_js {
            get {
                return ResourceManager.GetString("plugin_xlsx_extendscript_js", resourceCulture);
            }
        }
        
        internal static string plugin_xlsx_full_min_js {
            get {
                return ResourceManager.GetString("plugin_xlsx_full_min_js", resourceCulture);
            }
        }
    }
}
