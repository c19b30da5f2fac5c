/*
 * Serves the browser's pages, stylesheets, scripts, images and fonts from the program's Resources
 * class instead of from disk, acting as a CefSharp resource handler. A static constructor builds
 * three lookup tables keyed by URL path: one of text, one of decoded bitmaps and one of raw byte
 * arrays. ProcessRequest matches the request's path against those tables in that order, and on a
 * pool thread fills this instance's stream and mimeType before telling CEF to continue. CEF then
 * calls GetResponseHeaders, which reports the length and type from those two fields, and then
 * calls ReadResponse repeatedly, which copies the stream out chunk by chunk until it is drained.
 * The two fields are the only state shared between these calls, so they must be set before
 * callback.Continue runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using FENVELOR.Properties;

namespace FENVELOR.SchemeHandler
{
    using Resources = FENVELOR.Properties.Resources;
    
    /// <summary>
    /// Implements CefSharp's IResourceHandler for requests routed to it. The response body and its
    /// MIME type live in the instance fields stream and mimeType. Each successful ProcessRequest
    /// overwrites both, so one instance carries one response at a time. The lookup tables are
    /// static and shared by every instance. After the static constructor finishes, nothing writes
    /// to them; they are only read.
    /// </summary>
    class SchemeHandler : CefSharp.IResourceHandler
    {
        /// <summary>
        /// Text assets (HTML, CSS and JavaScript) keyed by the exact path Uri.AbsolutePath yields,
        /// with a leading slash and no query string. Lookups use the default string comparer, so
        /// they are case-sensitive: "/CSS/main.css" finds nothing. Each value is turned into UTF-8
        /// bytes on every request for it, not once up front.
        /// </summary>
        private static readonly IDictionary<string, string> ResourceDictionary;
        /// <summary>
        /// Images held as decoded Bitmap objects. Each request re-encodes the Bitmap into a fresh
        /// MemoryStream, so a Bitmap entry costs an encode per request. The bytes sent come from
        /// the encoder and need not match the embedded file. To send an image byte for byte, its
        /// bytes must go into ResourceByte instead.
        /// </summary>
        private static readonly IDictionary<string, Bitmap> ResourceBitmap;
        /// <summary>
        /// Binary assets sent exactly as stored, with no text conversion or re-encoding. Only the
        /// glyph font files are listed here. That includes the .svg font, which is therefore not
        /// passed through the UTF-8 step used for ResourceDictionary.
        /// </summary>
        private static readonly IDictionary<string, byte[]> ResourceByte;
        /// <summary>
        /// Content type of the current response. A background task in ProcessRequest sets it from
        /// the requested path's extension before callback.Continue, and GetResponseHeaders copies
        /// it into the response. It stays null until a matching request has been prepared.
        /// </summary>
        private string mimeType;
        /// <summary>
        /// Body of the current response. ProcessRequest creates it with Position 0 before
        /// signalling CEF. GetResponseHeaders reads its Length, and ReadResponse consumes it from
        /// the current position onward. It is null until a path has matched, and ReadResponse
        /// treats null as an empty body.
        /// </summary>
        private MemoryStream stream;
        /// <summary>
        /// Runs once, before the first use of SchemeHandler, and reads every listed Resources
        /// property at that point. As a result, all text assets are loaded and all bitmaps decoded
        /// up front, and later requests only do dictionary lookups. A collection initializer calls
        /// Add for each entry, so a repeated key throws ArgumentException here. That exception
        /// surfaces as a TypeInitializationException, and the type cannot be used for the rest of
        /// the process, so each new key must be unique within its table.
        /// </summary>
        static SchemeHandler()
        {
            // Pages sit at the root ("/user_login.html"), while stylesheets and scripts keep their
            // folder paths. A key must reproduce the path the page's own links resolve to, because
            // relative links in a served page are resolved against the page's URL. For example, a
            // page at "/user_login.html" that links "css/main.css" requests "/css/main.css", which
            // maps to Resources.css_main_css.
            ResourceDictionary = new Dictionary<string, string>
            {
                {"/assignmentCorrect_list.html", Resources.html_assignmentCorrect_list},
                {"/assignmentHistory_list.html", Resources.html_assignmentHistory_list},
                {"/assignmentStore_list.html", Resources.html_assignmentStore_list},
                {"/assignment_Correctwork.html", Resources.html_assignment_Correctwork},
                {"/assignment_Correctedwork.html", Resources.html_assignment_Correctedwork_html},
                {"/assignment_stat.html", Resources.html_assignment_stat},
                {"/scan_local.html", Resources.html_scan_local},
                {"/scan_my.html", Resources.html_scan_my},
                {"/scan_word.html", Resources.html_scan_word},
                {"/teacher_register.html", Resources.html_teacher_register},
                {"/usercenter_feedback.html", Resources.html_usercenter_feedback},
                {"/usercenter_info.html", Resources.html_usercenter_info},
                {"/usercenter_help.html", Resources.html_usercenter_help},
                {"/usercenter_myclass.html", Resources.html_usercenter_myclass},
                {"/usercenter_myclass_create.html", Resources.html_usercenter_myclass_create},
                {"/usercenter_myclass_join.html", Resources.html_usercenter_myclass_join},
                {"/usercenter_mystudent.html", Resources.html_usercenter_mystudent},
                {"/usercenter_myteacher.html", Resources.html_usercenter_myteacher},
                {"/usercenter_pass.html", Resources.html_usercenter_pass},
                {"/usercenter_subject.html", Resources.html_usercenter_subject},
                {"/user_findpwd.html", Resources.html_user_findpwd},
                {"/user_loading.html", Resources.html_user_loading},
                {"/user_login.html", Resources.html_user_login},

                {"/exam_cloudquestion.html", Resources.html_exam_cloudquestion},
                {"/exam_cloudreference.html", Resources.html_exam_cloudreference_html},
                {"/exam_examcenter.html", Resources.html_exam_examcenter},
                {"/exam_myexam.html", Resources.html_exam_myexam},
                {"/exam_schoolquestion.html", Resources.html_exam_schoolquestion_html},
                {"/exam_myquestion.html", Resources.html_exam_myquestion},
                {"/exam_task.html", Resources.html_exam_task},
                {"/space_my.html", Resources.html_space_my},
                {"/space_reference.html", Resources.html_space_reference_html},
                {"/space_lookreference.html", Resources.html_space_lookreference},
                {"/space_resource.html", Resources.html_space_resource},
                {"/space_school.html", Resources.html_space_school},
                {"/assignment_view.html", Resources.html_assignment_view},
                {"/usercenter_classvote.html", Resources.html_usercenter_classvote},
                {"/usercenter_myclass_workdate.html", Resources.html_usercenter_myclass_workdate},
                {"/usercenter_changeschool.html", Resources.html_usercenter_changeschool},
                {"/exam_headerfirst.html", Resources.html_exam_headerfirst},
                {"/exam_headereven.html", Resources.html_exam_headereven},
                {"/exam_headerodd.html", Resources.html_exam_headerodd},
                {"/examinationStore_list.html", Resources.html_examinationStore_list},
                {"/examinationCreatCard.html", Resources.html_examinationCreatCard},
                {"/examinationCorrect_list.html", Resources.html_examinationCorrect_list},
                {"/examinationCorrect.html", Resources.html_examinationCorrect},
                {"/examinationCard_list.html", Resources.html_examinationCard_list},
                {"/examinationData.html", Resources.html_examinationData},
                {"/examinationScan.html", Resources.html_examinationScan},
                {"/homework_Cardlist.html", Resources.html_homework_Cardlist},
                {"/wrong_classWrong.html", Resources.html_wrong_classWrong},
                {"/usercenter_learningMaterials.html", Resources.html_usercenter_learningMaterials},
                {"/assignmentNew_Card.html", Resources.html_assignmentNew_Card},
                {"/usercenter_scoreset.html", Resources.html_usercenter_scoreset},
                {"/assignment_CorrectedBatchwork.html", Resources.html_assignment_CorrectedBatchwork},
                {"/wrong_wrongExercise.html", Resources.html_wrong_wrongExercise},
                {"/wrong_classWrong_assignment.html", Resources.html_wrong_classWrong_assignment_html},
                {"/css/assignment.css", Resources.css_assignment_css},
                {"/css/assignment_correctwork.css", Resources.css_assignment_correctwork_css},
                {"/css/assignment_newwork.css", Resources.css_assignment_newwork_css},
                {"/css/brirazo-student.css", Resources.css_brirazo_student_css},
                {"/css/brirazo-teacher.css", Resources.css_brirazo_teacher_css},
                {"/css/bootstrap.min.css", Resources.css_bootstrap_min_css},
                {"/css/correct_homework.css", Resources.css_correct_homework_css},
                {"/css/correct_homework.min.css", Resources.css_correct_homework_min_css},
                {"/css/main.css", Resources.css_main_css},
                {"/css/usercenter_myclass.css", Resources.css_usercenter_myclass_css},
                {"/css/usercenter_mystudent.css", Resources.css_usercenter_mystudent_css},
                {"/css/zTreeStyle/zTreeStyle.css", Resources.css_zTreeStyle_zTreeStyle_css},
                {"/css/jquery_canvas.css", Resources.plugin_jquery_canvas_css},
                {"/css/scan_style.css", Resources.css_scan_style_css},
                {"/plugin/echart/echarts.min.js", Resources.plugin_echart_echarts_min_js},
                {"/plugin/ckeditor/plugins/autogrow/plugin.js", Resources.plugin_ckeditor_plugins_autogrow_plugin_js},
                {"/plugin/ckeditor/plugins/autogrow/samples/autogrow.html", Resources.plugin_ckeditor_plugins_autogrow_samples_autogrow_html},
                {"/plugin/bootstrap.min.js", Resources.plugin_bootstrap_min_js},
                {"/plugin/jquery.js", Resources.plugin_jquery_js},
                {"/plugin/jquery.slimscroll.min.js", Resources.plugin_jquery_slimscroll_min_js},
                {"/plugin/jquery.validate.min.js", Resources.plugin_jquery_validate_min_js},
                {"/plugin/jquery.ztree.all.min.js", Resources.plugin_jquery_ztree_all_min_js},
                {"/plugin/json_tree.js", Resources.plugin_json_tree_js},
                {"/plugin/knockout.js", Resources.plugin_knockout_js},
                {"/plugin/webapi.js", Resources.plugin_webapi_js},
                {"/plugin/jquery_canvas.js", Resources.plugin_jquery_canvas_js},
                {"/plugin/xlsx.extendscript.js", Resources.plugin_xlsx_extendscript_js},
                {"/plugin/xlsx.full.min.js", Resources.plugin_xlsx_full_min_js},
                {"/plugin/shim.min.js", Resources.plugin_shim_min_js},
                {"/plugin/html2canvas.min.js", Resources.plugin_html2canvas_min_js},
                {"/plugin/ckeditor/build-config.js", Resources.plugin_ckeditor_build_config_js},
                {"/plugin/ckeditor/ckeditor.js", Resources.plugin_ckeditor_ckeditor_js},
                {"/plugin/ckeditor/config.js", Resources.plugin_ckeditor_config_js},
                {"/plugin/ckeditor/contents.css", Resources.plugin_ckeditor_contents_css},
                {"/plugin/ckeditor/styles.js", Resources.plugin_ckeditor_styles_js},
                {"/plugin/ckeditor/adapters/jquery.js", Resources.plugin_ckeditor_adapters_jquery_js},
                {"/plugin/ckeditor/lang/en.js", Resources.plugin_ckeditor_lang_en_js},
                {"/plugin/ckeditor/lang/zh-cn.js", Resources.plugin_ckeditor_lang_zh_cn_js},
                {"/plugin/ckeditor/plugins/dialog/dialogDefinition.js", Resources.plugin_ckeditor_plugins_dialog_dialogDefinition_js},
                {"/plugin/ckeditor/plugins/image/dialogs/image.js", Resources.plugin_ckeditor_plugins_image_dialogs_image_js},
                {"/plugin/ckeditor/plugins/image2/dialogs/image2.js", Resources.plugin_ckeditor_plugins_image2_dialogs_image2_js},
                {"/plugin/ckeditor/plugins/mathjax/dialogs/mathjax.js", Resources.plugin_ckeditor_plugins_mathjax_dialogs_mathjax_js},
                {"/plugin/ckeditor/plugins/mousefont/plugin.js", Resources.plugin_ckeditor_plugins_mousefont_plugin_js},
                {"/plugin/ckeditor/plugins/mouseimg/plugin.js", Resources.plugin_ckeditor_plugins_mouseimg_plugin_js},
                {"/plugin/ckeditor/plugins/pastefromword/filter/default.js", Resources.plugin_ckeditor_plugins_pastefromword_filter_default_js},
                {"/plugin/ckeditor/plugins/scayt/dialogs/dialog.css", Resources.plugin_ckeditor_plugins_scayt_dialogs_dialog_css},
                {"/plugin/ckeditor/plugins/scayt/dialogs/options.js", Resources.plugin_ckeditor_plugins_scayt_dialogs_options_js},
                {"/plugin/ckeditor/plugins/scayt/dialogs/toolbar.css", Resources.plugin_ckeditor_plugins_scayt_dialogs_toolbar_css},
                {"/plugin/ckeditor/plugins/scayt/skins/moono-lisa/scayt.css", Resources.plugin_ckeditor_plugins_scayt_skins_moono_lisa_scayt_css},
                {"/plugin/ckeditor/plugins/table/dialogs/table.js", Resources.plugin_ckeditor_plugins_table_dialogs_table_js},
                {"/plugin/ckeditor/plugins/tableselection/styles/tableselection.css", Resources.plugin_ckeditor_plugins_tableselection_styles_tableselection_css},
                {"/plugin/ckeditor/plugins/tabletools/dialogs/tableCell.js", Resources.plugin_ckeditor_plugins_tabletools_dialogs_tableCell_js},
                {"/plugin/ckeditor/plugins/wsc/dialogs/ciframe.html", Resources.plugin_ckeditor_plugins_wsc_dialogs_ciframe_html},
                {"/plugin/ckeditor/plugins/wsc/dialogs/tmpFrameset.html", Resources.plugin_ckeditor_plugins_wsc_dialogs_tmpFrameset_html},
                {"/plugin/ckeditor/plugins/wsc/dialogs/wsc.css", Resources.plugin_ckeditor_plugins_wsc_dialogs_wsc_css},
                {"/plugin/ckeditor/plugins/wsc/dialogs/wsc.js", Resources.plugin_ckeditor_plugins_wsc_dialogs_wsc_js},
                {"/plugin/ckeditor/plugins/wsc/dialogs/wsc_ie.js", Resources.plugin_ckeditor_plugins_wsc_dialogs_wsc_ie_js},
                {"/plugin/ckeditor/plugins/wsc/skins/moono-lisa/wsc.css", Resources.plugin_ckeditor_plugins_wsc_skins_moono_lisa_wsc_css},
                {"/plugin/ckeditor/skins/moono-lisa/dialog.css", Resources.plugin_ckeditor_skins_moono_lisa_dialog_css},
                {"/plugin/ckeditor/skins/moono-lisa/dialog_ie.css", Resources.plugin_ckeditor_skins_moono_lisa_dialog_ie_css},
                {"/plugin/ckeditor/skins/moono-lisa/dialog_ie8.css", Resources.plugin_ckeditor_skins_moono_lisa_dialog_ie8_css},
                {"/plugin/ckeditor/skins/moono-lisa/dialog_iequirks.css", Resources.plugin_ckeditor_skins_moono_lisa_dialog_iequirks_css},
                {"/plugin/ckeditor/skins/moono-lisa/editor.css", Resources.plugin_ckeditor_skins_moono_lisa_editor_css},
                {"/plugin/ckeditor/skins/moono-lisa/editor_gecko.css", Resources.plugin_ckeditor_skins_moono_lisa_editor_gecko_css},
                {"/plugin/ckeditor/skins/moono-lisa/editor_ie.css", Resources.plugin_ckeditor_skins_moono_lisa_editor_ie_css},
                {"/plugin/ckeditor/skins/moono-lisa/editor_ie8.css", Resources.plugin_ckeditor_skins_moono_lisa_editor_ie8_css},
                {"/plugin/ckeditor/skins/moono-lisa/editor_iequirks.css", Resources.plugin_ckeditor_skins_moono_lisa_editor_iequirks_css},
                {"/plugin/layer/layer.js", Resources.plugin_layer_layer_js},
                {"/plugin/layer/skin/default/layer.css", Resources.plugin_layer_skin_default_layer_css},
                {"/plugin/LokiJS/loki-indexed-adapter.min.js", Resources.plugin_LokiJS_loki_indexed_adapter_min_js},
                {"/plugin/LokiJS/lokijs.min.js", Resources.plugin_LokiJS_lokijs_min_js},
                {"/plugin/moment/moment.min.js", Resources.plugin_moment_moment_min_js},
                {"/plugin/queue/queue.js", Resources.plugin_queue_queue_js},
                {"/plugin/Wdatepicker/calendar.js", Resources.plugin_Wdatepicker_calendar_js},
                {"/plugin/Wdatepicker/WdatePicker.js", Resources.plugin_Wdatepicker_WdatePicker_js},
                {"/plugin/Wdatepicker/lang/zh-cn.js", Resources.plugin_Wdatepicker_lang_zh_cn_js},
                {"/plugin/Wdatepicker/skin/WdatePicker.css", Resources.plugin_Wdatepicker_skin_WdatePicker_css},
                {"/plugin/Wdatepicker/skin/default/datepicker.css", Resources.plugin_Wdatepicker_skin_default_datepicker_css},
                {"/plugin/Wdatepicker/skin/whyGreen/datepicker.css", Resources.plugin_Wdatepicker_skin_whyGreen_datepicker_css},
                {"/plugin/konva.js", Resources.plugin_konva_js},
                {"/plugin/palette.js", Resources.plugin_palette_js},
                {"/css/exam_examcenter.css", Resources.css_exam_examcenter_css},
            };
            // Keys may end in .gif, .png or .jpg. Only the key's extension decides the MIME type
            // that is sent, and the encoder's format comes from the Bitmap itself. Two different
            // keys can share one property: "/images/lecturer/video_bg.png" and
            // "/images/class_vote/video_bg.png" both read Resources.images_video_bg_png. Keeping
            // both paths lets pages in either folder link to the image relatively.
            ResourceBitmap = new Dictionary<string, Bitmap>
            {
                {"/css/zTreeStyle/img/line_conn.gif", Resources.css_zTreeStyle_img_line_conn_gif},
                {"/css/zTreeStyle/img/loading.gif", Resources.css_zTreeStyle_img_loading_gif},
                {"/css/zTreeStyle/img/zTreeStandard.gif", Resources.css_zTreeStyle_img_zTreeStandard_gif},
                {"/css/zTreeStyle/img/zTreeStandard.png", Resources.css_zTreeStyle_img_zTreeStandard_png},
                {"/css/zTreeStyle/img/diy/1_close.png", Resources.css_zTreeStyle_img_diy_1_close_png},
                {"/css/zTreeStyle/img/diy/1_open.png", Resources.css_zTreeStyle_img_diy_1_open_png},
                {"/css/zTreeStyle/img/diy/2.png", Resources.css_zTreeStyle_img_diy_2_png},
                {"/css/zTreeStyle/img/diy/3.png", Resources.css_zTreeStyle_img_diy_3_png},
                {"/css/zTreeStyle/img/diy/4.png", Resources.css_zTreeStyle_img_diy_4_png},
                {"/css/zTreeStyle/img/diy/5.png", Resources.css_zTreeStyle_img_diy_5_png},
                {"/css/zTreeStyle/img/diy/6.png", Resources.css_zTreeStyle_img_diy_6_png},
                {"/css/zTreeStyle/img/diy/7.png", Resources.css_zTreeStyle_img_diy_7_png},
                {"/css/zTreeStyle/img/diy/8.png", Resources.css_zTreeStyle_img_diy_8_png},
                {"/css/zTreeStyle/img/diy/9.png", Resources.css_zTreeStyle_img_diy_9_png},
                {"/images/afterbt1.png", Resources.images_afterbt1_png},
                {"/images/afterbt2.png", Resources.images_afterbt2_png},
                {"/images/analysis1.png", Resources.images_analysis1_png},
                {"/images/analysis3.png", Resources.images_analysis3_png},
                {"/images/apply_for_accession.png", Resources.images_apply_for_accession_png},
                {"/images/apply_for_accession_active.png", Resources.images_apply_for_accession_active_png},
                {"/images/apply_for_accession_hover.png", Resources.images_apply_for_accession_hover_png},
                {"/images/beforebt1.png", Resources.images_beforebt1_png},
                {"/images/beforebt2.png", Resources.images_beforebt2_png},
                {"/images/create_immidiatly.png", Resources.images_create_immidiatly_png},
                {"/images/create_immidiatly_active.png", Resources.images_create_immidiatly_active_png},
                {"/images/create_immidiatly_hover.png", Resources.images_create_immidiatly_hover_png},
                {"/images/create_work1.png", Resources.images_create_work1_png},
                {"/images/create_work2.png", Resources.images_create_work2_png},
                {"/images/create_work3.png", Resources.images_create_work3_png},
                {"/images/delete_student.png", Resources.images_delete_student_png},
                {"/images/delete_student_active.png", Resources.images_delete_student_active_png},
                {"/images/delete_student_hover.png", Resources.images_delete_student_hover_png},
                {"/images/delete_work1.png", Resources.images_delete_work1_png},
                {"/images/delete_work2.png", Resources.images_delete_work2_png},
                {"/images/delete_work3.png", Resources.images_delete_work3_png},
                {"/images/examine_work1.png", Resources.images_examine_work1_png},
                {"/images/examine_work2.png", Resources.images_examine_work2_png},
                {"/images/examine_work3.png", Resources.images_examine_work3_png},
                {"/images/exit.png", Resources.images_exit_png},
                {"/images/firstbt1.png", Resources.images_firstbt1_png},
                {"/images/firstbt2.png", Resources.images_firstbt2_png},
                {"/images/icon-iphone.png", Resources.images_icon_iphone_png},
                {"/images/icon_fail.png", Resources.images_icon_fail_png},
                {"/images/icon_loading.png", Resources.images_icon_loading_png},
                {"/images/icon_School.png", Resources.images_icon_School_png},
                {"/images/icon_success.png", Resources.images_icon_success_png},
                {"/images/icon_switch.png", Resources.images_icon_switch_png},
                {"/images/icon_chuang.png", Resources.images_icon_chuang_png},
                {"/images/icon_chapters.png", Resources.images_icon_chapters_png},
                {"/images/issued_work1.png", Resources.images_issued_work1_png},
                {"/images/issued_work2.png", Resources.images_issued_work2_png},
                {"/images/issued_work3.png", Resources.images_issued_work3_png},
                {"/images/issued_work_a1.png", Resources.images_issued_work_a1_png},
                {"/images/look1.png", Resources.images_look1_png},
                {"/images/look2.png", Resources.images_look2_png},
                {"/images/look3.png", Resources.images_look3_png},
                {"/images/look_student.png", Resources.images_look_student_png},
                {"/images/look_student_active.png", Resources.images_look_student_active_png},
                {"/images/look_student_hover.png", Resources.images_look_student_hover_png},
                {"/images/look_work1.png", Resources.images_look_work1_png},
                {"/images/look_work2.png", Resources.images_look_work2_png},
                {"/images/look_work3.png", Resources.images_look_work3_png},
                {"/images/memory_work1.png", Resources.images_memory_work1_png},
                {"/images/memory_work2.png", Resources.images_memory_work2_png},
                {"/images/memory_work3.png", Resources.images_memory_work3_png},
                {"/images/myself_work1.png", Resources.images_myself_work1_png},
                {"/images/myself_work2.png", Resources.images_myself_work2_png},
                {"/images/myself_work3.png", Resources.images_myself_work3_png},
                {"/images/new_homework1.png", Resources.images_new_homework1_png},
                {"/images/new_homework2.png", Resources.images_new_homework2_png},
                {"/images/new_homework3.png", Resources.images_new_homework3_png},
                {"/images/password.png", Resources.images_password_png},
                {"/images/pass_button.png", Resources.images_pass_button_png},
                {"/images/pass_button_active.png", Resources.images_pass_button_active_png},
                {"/images/pass_button_hover.png", Resources.images_pass_button_hover_png},
                {"/images/pull_down.png", Resources.images_pull_down_png},
                {"/images/save_next1.png", Resources.images_save_next1_png},
                {"/images/save_next2.png", Resources.images_save_next2_png},
                {"/images/save_next3.png", Resources.images_save_next3_png},
                {"/images/selectChapter.png", Resources.images_selectChapter_png},
                {"/images/selectKnowledge.png", Resources.images_selectKnowledge_png},
                {"/images/switch.png", Resources.images_switch_png},
                {"/images/tongji_work1.png", Resources.images_tongji_work1_png},
                {"/images/tongji_work2.png", Resources.images_tongji_work2_png},
                {"/images/tongji_work3.png", Resources.images_tongji_work3_png},
                {"/images/unpass_button.png", Resources.images_unpass_button_png},
                {"/images/unpass_button_active.png", Resources.images_unpass_button_active_png},
                {"/images/unpass_button_hover.png", Resources.images_unpass_button_hover_png},
                {"/images/mouse_img.png", Resources.images_mouse_img_png},
                {"/images/localite_img.png", Resources.images_localite_img_png},
                {"/images/value.png", Resources.images_value_png},
                {"/images/topic.png", Resources.images_topic_png},
                {"/images/source.png", Resources.images_source_png},
                {"/images/rar1.png", Resources.images_rar1_png},
                {"/images/rar.png", Resources.images_rar_png},
                {"/images/ppt1.png", Resources.images_ppt1_png},
                {"/images/ppt.png", Resources.images_ppt_png},
                {"/images/peal_line.png", Resources.images_peal_line_png},
                {"/images/mpg1.png", Resources.images_mpg1_png},
                {"/images/mpg.png", Resources.images_mpg_png},
                {"/images/mp31.png", Resources.images_mp31_png},
                {"/images/mp3.png", Resources.images_mp3_png},
                {"/images/jpg1.png", Resources.images_jpg1_png},
                {"/images/jpg.png", Resources.images_jpg_png},
                {"/images/inspection.png", Resources.images_inspection_png},
                {"/images/doc1.png", Resources.images_doc1_png},
                {"/images/doc.png", Resources.images_doc_png},
                {"/images/docx.png", Resources.images_docx_png},
                {"/images/docx1.png", Resources.images_docx1_png},
                {"/images/difficulty.png", Resources.images_difficulty_png},
                {"/images/cloud_share.png", Resources.images_cloud_share_png},
                {"/images/cloud_share_b.png", Resources.images_cloud_share_b_png},
                {"/images/avi1.png", Resources.images_avi1_png},
                {"/images/avi.png", Resources.images_avi_png},
                {"/images/asf1.png", Resources.images_asf1_png},
                {"/images/asf.png", Resources.images_asf_png},
                {"/images/modificationBlue.png", Resources.images_modificationBlue_png},
                {"/images/modificationGrey.png", Resources.images_modificationGrey_png},
                {"/images/alreadyAuditSmall.png", Resources.images_alreadyAuditSmall_png},
                {"/images/school_share.png", Resources.images_school_share_png},
                {"/images/school_shared.png", Resources.images_school_shared_png},
                {"/images/AuditFailure.png", Resources.images_AuditFailure_png},
                {"/images/NewTopicOriginal.png", Resources.images_NewTopicOriginal_png},
                {"/images/AlreadyAudit.png", Resources.images_AlreadyAudit_png},
                {"/images/AuditFailureBig.png", Resources.images_AuditFailureBig_png},
                {"/images/WithoutAudit.png", Resources.images_WithoutAudit_png},
                {"/images/WithoutAuditSmall.png", Resources.images_WithoutAuditSmall_png},
                {"/images/NewTopicOriginalBig.png", Resources.images_NewTopicOriginalBig_png},
                {"/images/ShareSuccessBig.png", Resources.images_ShareSuccessBig_png},
                {"/images/ShareSuccess.png", Resources.images_ShareSuccess_png},
                {"/images/creat_homework_analysis.png", Resources.images_creat_homework_analysis_png},
                {"/images/creat_homework_answer.png", Resources.images_creat_homework_answer_png},
                {"/images/creat_homework_topic.png", Resources.images_creat_homework_topic_png},
                {"/images/create_homework.png", Resources.images_create_homework_png},
                {"/images/Generate_homework.jpg", Resources.images_Generate_homework_png},
                {"/images/Generate_homework_click.jpg", Resources.images_Generate_homework_click_png},
                {"/images/Generate_homework_hover.jpg", Resources.images_Generate_homework_hover_png},
                {"/images/look_class.png", Resources.images_look_class_png},
                {"/images/look_class_click.png", Resources.images_look_class_click_png},
                {"/images/look_class_hover.png", Resources.images_look_class_hover_png},
                {"/images/exit_class_click.png", Resources.images_exit_class_click_png},
                {"/images/exit_class_hover.png", Resources.images_exit_class_hover_png},
                {"/images/exit_class.png", Resources.images_exit_class_png},
                {"/images/del_class_click.png", Resources.images_del_class_click_png},
                {"/images/del_class.png", Resources.images_del_class_png},
                {"/images/change_password_click.png", Resources.images_change_password_click_png},
                {"/images/change_password_hover.png", Resources.images_change_password_hover_png},
                {"/images/change_password.png", Resources.images_change_password_png},
                {"/images/creat_class_click.png", Resources.images_creat_class_click_png},
                {"/images/creat_class_hover.png", Resources.images_creat_class_hover_png},
                {"/images/creat_class.png", Resources.images_creat_class_png},
                {"/images/del1_click.png", Resources.images_del1_click_png},
                {"/images/del1_hover.png", Resources.images_del1_hover_png},
                {"/images/del1.png", Resources.images_del1_png},
                {"/images/look_click.png", Resources.images_look_click_png},
                {"/images/look_hover.png", Resources.images_look_hover_png},
                {"/images/look.png", Resources.images_look_png},
                {"/images/modify_click.png", Resources.images_modify_click_png},
                {"/images/modify_hover.png", Resources.images_modify_hover_png},
                {"/images/modify.png", Resources.images_modify_png},
                {"/images/check.png", Resources.images_check_png},
                {"/images/localite_img_big.png", Resources.images_localite_img_big_png},
                {"/images/mouse_img_big.png", Resources.images_mouse_img_big_png},
                {"/images/mouse_text.png", Resources.images_mouse_text_png},
                {"/images/current_bg.png", Resources.images_current_bg_png},
                {"/images/withdraw.png", Resources.images_withdraw_png},
                {"/images/withdraw_click.png", Resources.images_withdraw_click_png},
                {"/images/withdraw_hover.png", Resources.images_withdraw_hover_png},
                {"/images/isStudent.png", Resources.images_isStudent_png},
                {"/images/look_homework.png", Resources.images_look_homework_png},
                {"/images/look_homework_click.png", Resources.images_look_homework_click_png},
                {"/images/look_homework_hover.png", Resources.images_look_homework_hover_png},
                {"/images/beike_wxxc430.jpg", Resources.images_beike_wxxc430_jpg},
                {"/images/BtnsImages/ScienceEdit.png", Resources.images_btnsimages_ScienceEdit_png},
                {"/images/BtnsImages/ScienceEdit_click.png", Resources.images_btnsimages_ScienceEdit_click_png},
                {"/images/BtnsImages/del_picture.png", Resources.images_btnsimages_del_picture_png},
                {"/images/BtnsImages/del_picture_click.png", Resources.images_btnsimages_del_picture_click_png},
                {"/images/BtnsImages/Add_item.png", Resources.images_btnsimages_Add_item_png},
                {"/images/BtnsImages/Add_item_click.png", Resources.images_btnsimages_Add_item_click_png},
                {"/images/BtnsImages/AddMyQuestion.png", Resources.images_btnsimages_AddMyQuestion_png},
                {"/images/BtnsImages/AddMyQuestion_click.png", Resources.images_btnsimages_AddMyQuestion_click_png},
                {"/images/BtnsImages/AddMyResource.png", Resources.images_btnsimages_AddMyResource_png},
                {"/images/BtnsImages/AddMyResource_click.png", Resources.images_btnsimages_AddMyResource_click_png},
                {"/images/BtnsImages/Answer_parse.png", Resources.images_btnsimages_Answer_parse_png},
                {"/images/BtnsImages/Answer_parse_click.png", Resources.images_btnsimages_Answer_parse_click_png},
                {"/images/BtnsImages/Batch_delete.png", Resources.images_btnsimages_Batch_delete_png},
                {"/images/BtnsImages/Batch_delete_click.png", Resources.images_btnsimages_Batch_delete_click_png},
                {"/images/BtnsImages/Cance_click.png", Resources.images_btnsimages_Cance_click_png},
                {"/images/BtnsImages/Cancel.png", Resources.images_btnsimages_Cancel_png},
                {"/images/BtnsImages/Close_window.png", Resources.images_btnsimages_Close_window_png},
                {"/images/BtnsImages/Collection.jpg", Resources.images_btnsimages_Collection_png},
                {"/images/BtnsImages/Collection_click.jpg", Resources.images_btnsimages_Collection_click_png},
                {"/images/BtnsImages/Del_question.png", Resources.images_btnsimages_Del_question_png},
                {"/images/BtnsImages/Del_question_click.png", Resources.images_btnsimages_Del_question_click_png},
                {"/images/BtnsImages/Delete.png", Resources.images_btnsimages_Delete_png},
                {"/images/BtnsImages/Delete_click.png", Resources.images_btnsimages_Delete_click_png},
                {"/images/BtnsImages/Download.png", Resources.images_btnsimages_Download_png},
                {"/images/BtnsImages/Download_click.png", Resources.images_btnsimages_Download_click_png},
                {"/images/BtnsImages/Edit_text.jpg", Resources.images_btnsimages_Edit_text_png},
                {"/images/BtnsImages/Edit_text_click.jpg", Resources.images_btnsimages_Edit_text_click_png},
                {"/images/BtnsImages/Join_paper.png", Resources.images_btnsimages_Join_paper_png},
                {"/images/BtnsImages/Join_paper_click.png", Resources.images_btnsimages_Join_paper_click_png},
                {"/images/BtnsImages/Modify_questions.png", Resources.images_btnsimages_Modify_questions_png},
                {"/images/BtnsImages/Modify_questions_click.png", Resources.images_btnsimages_Modify_questions_click_png},
                {"/images/BtnsImages/PictureInQuestion.jpg", Resources.images_btnsimages_PictureInQuestion_png},
                {"/images/BtnsImages/PictureInQuestion_click.jpg", Resources.images_btnsimages_PictureInQuestion_click_png},
                {"/images/BtnsImages/Preview.png", Resources.images_btnsimages_Preview_png},
                {"/images/BtnsImages/Preview_click.png", Resources.images_btnsimages_Preview_click_png},
                {"/images/BtnsImages/Save.png", Resources.images_btnsimages_Save_png},
                {"/images/BtnsImages/Save_click.png", Resources.images_btnsimages_Save_click_png},
                {"/images/BtnsImages/Save_picture.jpg", Resources.images_btnsimages_Save_picture_png},
                {"/images/BtnsImages/Save_picture_click.jpg", Resources.images_btnsimages_Save_picture_click_png},
                {"/images/BtnsImages/Save_result.jpg", Resources.images_btnsimages_Save_result_png},
                {"/images/BtnsImages/Save_result_click.jpg", Resources.images_btnsimages_Save_result_click_png},
                {"/images/BtnsImages/Search.png", Resources.images_btnsimages_Search_png},
                {"/images/BtnsImages/Search_click.png", Resources.images_btnsimages_Search_click_png},
                {"/images/BtnsImages/ShareToCloud.png", Resources.images_btnsimages_ShareToCloud_png},
                {"/images/BtnsImages/ShareToCloud_click.png", Resources.images_btnsimages_ShareToCloud_click_png},
                {"/images/BtnsImages/TextInQuestion.jpg", Resources.images_btnsimages_TextInQuestion_png},
                {"/images/BtnsImages/TextInQuestion_click.jpg", Resources.images_btnsimages_TextInQuestion_click_png},
                {"/images/BtnsImages/Upload_data.png", Resources.images_btnsimages_Upload_data_png},
                {"/images/BtnsImages/Upload_data_click.png", Resources.images_btnsimages_Upload_data_click_png},
                {"/images/correct_homework/correct_homework.png", Resources.images_correct_homework_correct_homework_png},
                {"/images/correct_homework/standard_answer.png", Resources.images_correct_homework_standard_answer_png},
                {"/images/correct_homework/student_analysis.png", Resources.images_correct_homework_student_analysis_png},
                {"/images/correct_homework/error1.png", Resources.images_correct_homework_error1_png},
                {"/images/correct_homework/error2.png", Resources.images_correct_homework_error2_png},
                {"/images/correct_homework/error3.png", Resources.images_correct_homework_error3_png},
                {"/images/correct_homework/proposition.png", Resources.images_correct_homework_proposition_png},
                {"/images/correct_homework/standardsnalyzer.png", Resources.images_correct_homework_standardsnalyzer_png},
                {"/images/correct_homework/student_answer.png", Resources.images_correct_homework_student_answer_png},
                {"/images/correct_homework/sucess1.png", Resources.images_correct_homework_sucess1_png},
                {"/images/correct_homework/sucess2.png", Resources.images_correct_homework_sucess2_png},
                {"/images/correct_homework/sucess3.png", Resources.images_correct_homework_sucess3_png},
                {"/images/correct_homework/preview_assignment1.png", Resources.images_correct_homework_preview_assignment1_png},
                {"/images/correct_homework/preview_assignment2.png", Resources.images_correct_homework_preview_assignment2_png},
                {"/images/correct_homework/preview_assignment3.png", Resources.images_correct_homework_preview_assignment3_png},
                {"/images/correct_homework/all.png", Resources.images_correct_homework_all_png},
                {"/images/correct_homework/noSubmit_statistical.png", Resources.images_correct_homework_noSubmit_statistical_png},
                {"/images/correct_homework/Part.png", Resources.images_correct_homework_Part_png},
                {"/images/correct_homework/subHomerwork.png", Resources.images_correct_homework_subHomerwork_png},
                {"/images/correct_homework/subHomework_click.png", Resources.images_correct_homework_subHomework_click_png},
                {"/images/correct_homework/Submit_statistical.png", Resources.images_correct_homework_Submit_statistical_png},
                {"/images/correct_homework/btn_icon_arrow.png", Resources.images_btn_icon_arrow},
                {"/images/correct_homework/btn_icon_circle.png", Resources.images_btn_icon_circle},
                {"/images/correct_homework/btn_icon_color.png", Resources.images_btn_icon_color},
                {"/images/correct_homework/btn_icon_delete.png", Resources.images_btn_icon_delete},
                {"/images/correct_homework/btn_icon_error.png", Resources.images_btn_icon_error},
                {"/images/correct_homework/btn_icon_pencil.png", Resources.images_btn_icon_pencil},
                {"/images/correct_homework/btn_icon_rectangle.png", Resources.images_btn_icon_rectangle},
                {"/images/correct_homework/btn_icon_right.png", Resources.images_btn_icon_right},
                {"/images/correct_homework/btn_icon_rightanderror.png", Resources.images_btn_icon_rightanderror},
                {"/images/correct_homework/btn_icon_text.png", Resources.images_btn_icon_text},
                {"/images/correct_homework/btn_icon_wave.png", Resources.images_btn_icon_wave},
                {"/images/exam_examcenter/16.png", Resources.images_exam_examcenter_16_png},
                {"/images/exam_examcenter/8_2.png", Resources.images_exam_examcenter_8_2_png},
                {"/images/exam_examcenter/A3.png", Resources.images_exam_examcenter_A3_png},
                {"/images/exam_examcenter/A3_2.png", Resources.images_exam_examcenter_A3_2_png},
                {"/images/exam_examcenter/A4.png", Resources.images_exam_examcenter_A4_png},
                {"/images/exam_examcenter/A4_2.png", Resources.images_exam_examcenter_A4_2_png},
                {"/images/exam_examcenter/B4.png", Resources.images_exam_examcenter_B4_png},
                {"/images/exam_examcenter/create_card.png", Resources.images_exam_center_create_card_png},
                {"/images/exam_examcenter/create_card_click.png", Resources.images_exam_center_create_card_click_png},
                {"/images/exam_examcenter/create_card_hover.png", Resources.images_exam_center_create_card_hover_png},
                {"/images/exam_examcenter/create_exam.png", Resources.images_exam_center_create_exam_png},
                {"/images/exam_examcenter/create_exam_click.png", Resources.images_exam_center_create_exam_click_png},
                {"/images/exam_examcenter/create_exam_hover.png", Resources.images_exam_center_create_exam_hover_png},
                {"/images/exam_examcenter/packet_info.png", Resources.images_exam_examcenter_packet_info_png},
                {"/images/exam_examcenter/red_packet_new3.png", Resources.images_exam_examcenter_red_packet_new3_png},
                {"/images/exam_examcenter/red_packet_new5.png", Resources.images_exam_examcenter_red_packet_new5_png},
                {"/images/exam_examcenter/redpacket_btn.png", Resources.images_exam_examcenter_redpacket_btn_png},
                {"/images/calendar.png", Resources.images_calendar_png},
                {"/images/completed_all.png", Resources.images_completed_all_png},
                {"/images/completed_partially.png", Resources.images_completed_partially_png},
                {"/images/correct_homework/make_score.png", Resources.images_make_score_png},
                {"/images/unfinished_all.png", Resources.images_unfinished_all_png},
                {"/images/reference_img/checked.png", Resources.images_reference_img_checked_png},
                {"/images/reference_img/check.png", Resources.images_reference_img_check_png},
                {"/images/reference_img/catalog.png", Resources.images_reference_img_catalog_png},
                {"/images/reference_img/collect.png", Resources.images_reference_img_collect_png},
                {"/images/reference_img/collected.png", Resources.images_reference_img_collected_png},
                {"/images/reference_img/creat_home1.png", Resources.images_reference_img_creat_home1_png},
                {"/images/reference_img/creat_home2.png", Resources.images_reference_img_creat_home2_png},
                {"/images/reference_img/creat_home3.png", Resources.images_reference_img_creat_home3_png},
                {"/images/reference_img/look.png", Resources.images_reference_img_look_png},
                {"/images/reference_img/look2.png", Resources.images_reference_img_look2_png},
                {"/images/reference_img/look3.png", Resources.images_reference_img_look3_png},
                {"/images/reference_img/search.png", Resources.images_reference_img_search_png},
                {"/images/reference_img/search2.png", Resources.images_reference_img_search2_png},
                {"/images/reference_img/left_click.png", Resources.images_reference_left_click_png},
                {"/images/reference_img/left_click2.png", Resources.images_reference_left_click2_png},
                {"/images/reference_img/right_click.png", Resources.images_reference_right_click_png},
                {"/images/reference_img/right_click2.png", Resources.images_reference_right_click2_png},
                {"/images/reference_img/skip1.png", Resources.images_reference_skip1_png},
                {"/images/reference_img/skip2.png", Resources.images_reference_skip2_png},
                {"/images/reference_img/all_reference.png", Resources.images_reference_img_all_reference_png},
                {"/images/reference_img/all_reference2.png", Resources.images_reference_img_all_reference2_png},
                {"/images/reference_img/my_collect.png", Resources.images_reference_img_my_collect_png},
                {"/images/reference_img/my_collect2.png", Resources.images_reference_img_my_collect2_png},
                {"/images/scan_img/click_left.png", Resources.images_scanimg_click_left_png},
                {"/images/scan_img/click_left1.png", Resources.images_scanimg_click_left1_png},
                {"/images/scan_img/click_right.png", Resources.images_scanimg_click_right_png},
                {"/images/scan_img/click_right1.png", Resources.images_scanimg_click_right1_png},
                {"/images/scan_img/scan_addpaper.png", Resources.images_scanimg_scan_addpaper_png},
                {"/images/scan_img/scan_addpaper1.png", Resources.images_scanimg_scan_addpaper1_png},
                {"/images/lecturer/already_lecturer.png", Resources.images_already_lecturer_png},
                {"/images/lecturer/already_lecturer_hover.png", Resources.images_already_lecturer_hover_png},
                {"/images/lecturer/evaluation_upload.png", Resources.images_evaluation_upload_png},
                {"/images/lecturer/evaluation_upload_click.png", Resources.images_evaluation_upload_click_png},
                {"/images/lecturer/evaluation_upload_hover.png", Resources.images_evaluation_upload_hover_png},
                {"/images/lecturer/interpretation_supplement.png", Resources.images_interpretation_supplement_png},
                {"/images/lecturer/interpretation_supplement_click.png", Resources.images_interpretation_supplement_click_png},
                {"/images/lecturer/interpretation_supplement_hover.png", Resources.images_interpretation_supplement_hover_png},
                {"/images/lecturer/interpretation_upload.png", Resources.images_interpretation_upload_png},
                {"/images/lecturer/interpretation_upload_click.png", Resources.images_interpretation_upload_click_png},
                {"/images/lecturer/interpretation_upload_hover.png", Resources.images_interpretation_upload_hover_png},
                {"/images/lecturer/record_video.png", Resources.images_record_video_png},
                {"/images/lecturer/record_video_click.png", Resources.images_record_video_click_png},
                {"/images/lecturer/record_video_hover.png", Resources.images_record_video_hover_png},
                {"/images/lecturer/students_through.png", Resources.images_students_through_png},
                {"/images/lecturer/students_through_click.png", Resources.images_students_through_click_png},
                {"/images/lecturer/students_through_do.png", Resources.images_students_through_do_png},
                {"/images/lecturer/students_through_hover.png", Resources.images_students_through_hover_png},
                {"/images/lecturer/students_through_not.png", Resources.images_students_through_not_png},
                {"/images/lecturer/tobe_lecturer.png", Resources.images_tobe_lecturer_png},
                {"/images/lecturer/tobe_lecturer_hover.png", Resources.images_tobe_lecturer_hover_png},
                {"/images/lecturer/video_bg.png", Resources.images_video_bg_png},
                {"/images/class_vote/add_continue.png", Resources.images_add_continue_png},
                {"/images/class_vote/add_continue_click.png", Resources.images_add_continue_click_png},
                {"/images/class_vote/add_continue_hover.png", Resources.images_add_continue_hover_png},
                {"/images/class_vote/input_word.png", Resources.images_input_word_png},
                {"/images/class_vote/local_up.png", Resources.images_local_up_png},
                {"/images/class_vote/local_up_click.png", Resources.images_local_up_click_png},
                {"/images/class_vote/local_up_hover.png", Resources.images_local_up_hover_png},
                {"/images/class_vote/over_send.png", Resources.images_over_send_png},
                {"/images/class_vote/over_send_click.png", Resources.images_over_send_click_png},
                {"/images/class_vote/over_send_hover.png", Resources.images_over_send_hover_png},
                {"/images/class_vote/save_next.png", Resources.images_save_next_png},
                {"/images/class_vote/save_next_click.png", Resources.images_save_next_click_png},
                {"/images/class_vote/save_next_hover.png", Resources.images_save_next_hover_png},
                {"/images/class_vote/video_bg.png", Resources.images_video_bg_png},
                {"/images/class_vote/vote_class.png", Resources.images_vote_class_png},
                {"/images/class_vote/vote_del_click.png", Resources.images_vote_del_click_png},
                {"/images/class_vote/vote_del_hover.png", Resources.images_vote_del_hover_png},
                {"/images/class_vote/vote_del.png", Resources.images_vote_del_png},
                {"/images/class_vote/vote_left_top.png", Resources.images_vote_left_top_png},
                {"/images/class_vote/vote_ltft_add_click.png", Resources.images_vote_ltft_add_click_png},
                {"/images/class_vote/vote_ltft_add_hover.png", Resources.images_vote_ltft_add_hover_png},
                {"/images/class_vote/vote_ltft_add.png", Resources.images_vote_ltft_add_png},
                {"/images/class_vote/vote_ltft_center.png", Resources.images_vote_ltft_center_png},
                {"/images/class_vote/vote_ltft_state.png", Resources.images_vote_ltft_state_png},
                {"/images/class_vote/vote_ltft_stated.png", Resources.images_vote_ltft_stated_png},
                {"/images/class_vote/vote_result_click.png", Resources.images_vote_result_click_png},
                {"/images/class_vote/vote_result_hover.png", Resources.images_vote_result_hover_png},
                {"/images/class_vote/vote_result.png", Resources.images_vote_result_png},
                {"/images/class_vote/vote_stop_click.png", Resources.images_vote_stop_click_png},
                {"/images/class_vote/vote_stop_hover.png", Resources.images_vote_stop_hover_png},
                {"/images/class_vote/vote_stop.png", Resources.images_vote_stop_png_png},
                {"/images/class_vote/vote_time.png", Resources.images_vote_time_png},
                {"/images/class_vote/vote_view.png", Resources.images_vote_view_png},
                {"/images/class_vote/vote_view_click.png", Resources.images_vote_view_click_png},
                {"/images/class_vote/vote_view_hover.png", Resources.images_vote_view_hover_png},
                {"/images/Upload_local.jpg", Resources.images_Upload_local_png},
                {"/images/Upload_scan.jpg", Resources.images_Upload_scan_png},
                {"/plugin/ckeditor/plugins/icons.png", Resources.plugin_ckeditor_plugins_icons_png},
                {"/plugin/ckeditor/plugins/icons_hidpi.png", Resources.plugin_ckeditor_plugins_icons_hidpi_png},
                {"/plugin/ckeditor/plugins/image/images/noimage.png", Resources.plugin_ckeditor_plugins_image_images_noimage_png},
                {"/plugin/ckeditor/plugins/mathjax/images/loader.gif", Resources.plugin_ckeditor_plugins_mathjax_images_loader_gif},
                {"/plugin/ckeditor/plugins/mousefont/icon-font.png", Resources.plugin_ckeditor_plugins_mousefont_icon_font_png},
                {"/plugin/ckeditor/plugins/mouseimg/mouse.png", Resources.plugin_ckeditor_plugins_mouseimg_mouse_png},
                {"/plugin/ckeditor/plugins/widget/images/handle.png", Resources.plugin_ckeditor_plugins_widget_images_handle_png},
                {"/plugin/ckeditor/skins/moono-lisa/icons.png", Resources.plugin_ckeditor_skins_moono_lisa_icons_png},
                {"/plugin/ckeditor/skins/moono-lisa/icons_hidpi.png", Resources.plugin_ckeditor_skins_moono_lisa_icons_hidpi_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/arrow.png", Resources.plugin_ckeditor_skins_moono_lisa_images_arrow_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/close.png", Resources.plugin_ckeditor_skins_moono_lisa_images_close_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/lock-open.png", Resources.plugin_ckeditor_skins_moono_lisa_images_lock_open_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/lock.png", Resources.plugin_ckeditor_skins_moono_lisa_images_lock_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/refresh.png", Resources.plugin_ckeditor_skins_moono_lisa_images_refresh_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/spinner.gif", Resources.plugin_ckeditor_skins_moono_lisa_images_spinner_gif},
                {"/plugin/ckeditor/skins/moono-lisa/images/hidpi/close.png", Resources.plugin_ckeditor_skins_moono_lisa_images_hidpi_close_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/hidpi/lock-open.png", Resources.plugin_ckeditor_skins_moono_lisa_images_hidpi_lock_open_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/hidpi/lock.png", Resources.plugin_ckeditor_skins_moono_lisa_images_hidpi_lock_png},
                {"/plugin/ckeditor/skins/moono-lisa/images/hidpi/refresh.png", Resources.plugin_ckeditor_skins_moono_lisa_images_hidpi_refresh_png},
                {"/plugin/layer/skin/default/icon-ext.png", Resources.plugin_layer_skin_default_icon_ext_png},
                {"/plugin/layer/skin/default/icon.png", Resources.plugin_layer_skin_default_icon_png},
                {"/plugin/layer/skin/default/loading-0.gif", Resources.plugin_layer_skin_default_loading_0_gif},
                {"/plugin/layer/skin/default/loading-1.gif", Resources.plugin_layer_skin_default_loading_1_gif},
                {"/plugin/layer/skin/default/loading-2.gif", Resources.plugin_layer_skin_default_loading_2_gif},
                {"/plugin/Wdatepicker/skin/datePicker.gif", Resources.plugin_Wdatepicker_skin_datePicker_gif},
                {"/plugin/Wdatepicker/skin/default/img.gif", Resources.plugin_Wdatepicker_skin_default_img_gif},
                {"/plugin/Wdatepicker/skin/whyGreen/bg.jpg", Resources.plugin_Wdatepicker_skin_whyGreen_bg_jpg},

                {"/images/blue.png", Resources.images_blue_png},
                {"/images/word_top.png", Resources.images_word_top},
                {"/images/beike_wxxc430.png", Resources.images_beike_wxxc430_png},
                {"/images/separateline.gif", Resources.images_separateline_gif},
                { "/images/assgnment_list/reference_assgnment.png", Resources.images_reference_assgnment },
                { "/images/assgnment_list/workcard_assgnment.png", Resources.images_workcard_assgnment },
                { "/images/del_document.png", Resources.images_del_document },
                { "/images/document_file/icon_docx.png", Resources.images_icon_docx },
                { "/images/document_file/icon_jpg.png", Resources.images_icon_jpg },
                { "/images/document_file/icon_mp4.png", Resources.images_icon_mp4 },
                { "/images/document_file/icon_pdf.png", Resources.images_icon_pdf },
                { "/images/document_file/icon_ppt.png", Resources.images_icon_ppt },
                { "/images/document_file/icon_txt.png", Resources.images_icon_txt },
                { "/images/document_file/icon_xlsx.png", Resources.images_icon_xlsx },
                { "/images/document.png", Resources.images_document },
                {"/images/qiehuan.png", Resources.images_qiehuan_png},
                {"/images/document_file/icon_avi.png", Resources.images_icon_avi},
                {"/images/document_file/icon_bmp.png", Resources.images_icon_bmp},
                {"/images/document_file/icon_doc.png", Resources.images_icon_doc},
                {"/images/document_file/icon_jpeg.png", Resources.images_icon_jpeg},
                {"/images/document_file/icon_png.png", Resources.images_icon_png},
                {"/images/document_file/icon_pptx.png", Resources.images_icon_pptx},
                {"/images/document_file/icon_xls.png", Resources.images_icon_xls},
                {"/images/document_file/icon_mp3.png", Resources.images_docment_file_icon_mp3_png},
            };

            // Font files used by the bootstrap stylesheet's glyph icons, keyed under "/fonts/".
            // The stylesheet is served from "/css/bootstrap.min.css", so a relative "../fonts/..."
            // reference in it resolves to these paths.
            ResourceByte = new Dictionary<string, byte[]>
            {
                {"/fonts/glyphicons-halflings-regular.eot", Resources.fonts_glyphicons_halflings_regular_eot},
                {"/fonts/glyphicons-halflings-regular.svg", Resources.fonts_glyphicons_halflings_regular_svg},
                {"/fonts/glyphicons-halflings-regular.ttf", Resources.fonts_glyphicons_halflings_regular_ttf},
                {"/fonts/glyphicons-halflings-regular.woff", Resources.fonts_glyphicons_halflings_regular_woff},
                {"/fonts/glyphicons-halflings-regular.woff2", Resources.fonts_glyphicons_halflings_regular_woff2},
            };
        }

        /// <summary>
        /// Entry point for each request. Returning true tells CEF that this handler will answer and
        /// that it should wait for callback.Continue before asking for headers. Returning false
        /// cancels the request. The three tables are tried in order (text, bitmap, bytes), and the
        /// first matching non-empty entry wins. A path found in none of them is refused, so unknown
        /// paths never produce a 404 response from this code.
        /// </summary>
        public bool ProcessRequest(CefSharp.IRequest request, CefSharp.ICallback callback)
        {
            // Uri's constructor requires an absolute URL and throws UriFormatException otherwise.
            // Since Uri.AbsolutePath is only defined for absolute URIs, the parse has to succeed
            // before any lookup can happen.
            var uri=new Uri(request.Url);
            var fileName = uri.AbsolutePath;

            // A key that maps to null or "" counts as no match, and the lookup falls through to
            // the bitmap table and then the byte table. If none of those match either, the request
            // is refused.
            if (ResourceDictionary.TryGetValue(fileName, out var resource) && !string.IsNullOrEmpty(resource))
            {
                // The work runs on a thread-pool task, so ProcessRequest can return true at once.
                // CEF then waits for callback.Continue before calling GetResponseHeaders. The task
                // captures resource, fileName and this, and writes the instance fields from the
                // pool thread.
                Task.Factory.StartNew(() =>
                {
                    // The using block disposes the callback once the task's body ends, whether or
                    // not it reached Continue. CEF's callback is not touched again for this
                    // request after that point.
                    using (callback)
                    {
                        // Encoding.UTF8.GetBytes writes no byte-order mark, so the body starts
                        // directly with the text. Characters outside ASCII take more than one
                        // byte; for example, "é" becomes 2 bytes. The body length is therefore the
                        // byte count, not the string length.
                        var data = System.Text.Encoding.UTF8.GetBytes(resource);
                        // A MemoryStream built over an array starts at Position 0, so ReadResponse
                        // will read from the first byte without any reset.
                        stream = new MemoryStream(data);
                        // Path.GetExtension returns the last dot and what follows it, including
                        // the dot. For example, "/css/main.css" gives ".css" and
                        // "/plugin/ckeditor/ckeditor.js" gives ".js".
                        var extension = Path.GetExtension(fileName);
                        // CefSharp maps the extension to a content type; for example, ".html"
                        // gives "text/html" and ".css" gives "text/css". The browser uses this
                        // type to decide whether to parse the body as a page, a stylesheet or a
                        // script.
                        mimeType = CefSharp.ResourceHandler.GetMimeType(extension);
                        // Called only after stream and mimeType are assigned, because CEF asks for
                        // headers as soon as Continue runs. If this call moved before those
                        // assignments, GetResponseHeaders could read the previous or a null stream
                        // and type.
                        callback.Continue();
                    }
                });

                // Returned before the task has run, which the ProcessRequest contract allows
                // because the response is signalled later through callback.Continue.
                return true;
            }
            // Reached when the text table has no entry, or only an empty one, for this path. A
            // null Bitmap counts as no match, and the lookup moves on to the byte table.
            if (ResourceBitmap.TryGetValue(fileName, out var bitmap) && bitmap != null)
            {
                // This runs on a pool thread like the text branch, so the encode below does not
                // block the thread CEF called ProcessRequest on.
                Task.Factory.StartNew(() =>
                {
                    using (callback)
                    {
                        // Created empty and resizable, so Bitmap.Save can write a body of any size
                        // into it.
                        stream = new MemoryStream();
                        // The bitmap is re-encoded in its RawFormat, so a GIF stays a GIF and a
                        // PNG stays a PNG. The bytes sent are the encoder's output and need not
                        // equal the file that was embedded. The bitmap is shared by every request
                        // for it, and GDI+ saves one at a time.
                        lock (bitmap)
                        {
                            bitmap.Save(stream, bitmap.RawFormat);
                        }
                        // Save leaves the stream's Position at the end of what it wrote. Without
                        // this reset, ReadResponse would start at the end, its first Read would
                        // return 0, and the body would reach the browser empty even though
                        // GetResponseHeaders reported the full Length. If Save throws, this line
                        // and Continue are skipped, and the exception stays on the Task, which
                        // nothing here awaits.
                        stream.Position = 0;
                        // The MIME type comes from the URL's extension, not from the Bitmap's
                        // RawFormat. For example, a key ending in ".jpg" is sent as a JPEG type
                        // whatever format the encoder wrote.
                        var extension = Path.GetExtension(fileName);
                        mimeType = CefSharp.ResourceHandler.GetMimeType(extension);
                        callback.Continue();
                    }
                });

                // Same contract as the text branch: the answer is promised now and delivered
                // through Continue from the task.
                return true;
            }
            // Last table tried. A path that reaches this point and is missing here, or maps to
            // null, falls through to the refusal below.
            if (ResourceByte.TryGetValue(fileName, out var resourceByte) && resourceByte != null)
            {
                Task.Factory.StartNew(() =>
                {
                    using (callback)
                    {
                        // MemoryStream(byte[]) uses the given array as its storage without copying
                        // it. Every request for a font therefore reads the same static array,
                        // starting from Position 0. Nothing in this class writes through the
                        // stream, so the shared array's contents stay as loaded.
                        stream = new MemoryStream(resourceByte);
                        var extension = Path.GetExtension(fileName);
                        mimeType = CefSharp.ResourceHandler.GetMimeType(extension);
                        callback.Continue();
                    }
                });
                // As in the other branches, CEF is told to wait for Continue from the task.
                return true;
            }
            // Reached only when no table yields a usable entry. The callback is released here
            // because Continue will not be called for this request.
            callback.Dispose();
            // Returning false makes CEF cancel the request, so the page sees a failed load rather
            // than an empty response.
            return false;
        }

        /// <summary>
        /// CEF calls this after callback.Continue, to learn the status, content type and body
        /// length. Its values come from the fields the ProcessRequest task filled in.
        /// </summary>
        public void GetResponseHeaders(CefSharp.IResponse response, out long responseLength, out string redirectUrl)
        {
            // A null stream reports length 0. When the stream is set, Length is the full byte
            // count, which for the text branch is the UTF-8 byte count and not the character
            // count; for example, a 10-character string with one "é" gives 11.
            responseLength = stream == null ? 0 : stream.Length;
            // A null redirect URL tells CEF to serve this response instead of following a
            // redirect.
            redirectUrl = null;

            // The status is 200 OK in every case. Unknown paths are refused earlier in
            // ProcessRequest and never get here, so this method has no error status to report.
            response.StatusCode = (int)System.Net.HttpStatusCode.OK;
            response.StatusText = "OK";
            // Copied from the field the ProcessRequest task set before calling Continue.
            response.MimeType = mimeType;
        }

        /// <summary>
        /// CEF calls this repeatedly to pull the body. Each call moves up to dataOut's capacity
        /// from the stream, and returning false ends the body. Because the whole body is already in
        /// memory, this method returns data or end-of-body directly and never asks CEF to wait.
        /// </summary>
        public bool ReadResponse(Stream dataOut, out int bytesRead, CefSharp.ICallback callback)
        {
            // The callback is only for answering later, and every answer here is immediate, so it
            // is released at the start of each call.
            callback.Dispose();

            // With no body prepared, the response ends at once with zero bytes.
            if (stream == null)
            {
                bytesRead = 0;
                return false;
            }

            // dataOut's Length is the space CEF offers for this call, so the buffer is sized to
            // one full chunk.
            var buffer = new byte[dataOut.Length];

            // Read continues from where the previous call stopped. For example, if dataOut offers
            // 65,536 bytes and the body is 100,000 bytes, the first call reads 65,536, the second
            // 34,464 and the third 0.
            bytesRead = stream.Read(buffer, 0, buffer.Length);

            dataOut.Write(buffer, 0, buffer.Length);

            // Once the stream is drained, Read returns 0 and this returns false, which tells CEF
            // the body is complete. In the example above, the third call ends the response.
            return bytesRead > 0;
        }

        /// <summary>
        /// Does nothing. A task already started by ProcessRequest still runs to completion and
        /// still sets stream and mimeType after a cancel.
        /// </summary>
        public void Cancel()
        {

        }

        /// <summary>
        /// Releases nothing. The MemoryStream in the stream field holds only managed memory and is
        /// left to the garbage collector along with this instance.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Returning true lets CEF send cookies with every request this handler answers, with no
        /// filtering by cookie.
        /// </summary>
        public bool CanGetCookie(CefSharp.Cookie cookie)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets CEF store any cookie from these responses, though the headers built
        /// above set none.
        /// </summary>
        public bool CanSetCookie(CefSharp.Cookie cookie)
        {
            return true;
        }
    }
}
