namespace DradaNix.Resources {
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
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DradaNix.Resources.Messages", typeof(Messages).Assembly);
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
        
        internal static string BRIRAZO_Building {
            get {
                return ResourceManager.GetString("BRIRAZO_Building", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_ErrorRetry {
            get {
                return ResourceManager.GetString("BRIRAZO_ErrorRetry", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_Icon {
            get {
                return ResourceManager.GetString("BRIRAZO_Icon", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_IsRun {
            get {
                return ResourceManager.GetString("BRIRAZO_IsRun", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_KBKStartEvent {
            get {
                return ResourceManager.GetString("BRIRAZO_KBKStartEvent", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_LoseBKBcfg {
            get {
                return ResourceManager.GetString("BRIRAZO_LoseBKBcfg", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_LoseFile {
            get {
                return ResourceManager.GetString("BRIRAZO_LoseFile", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_MSGNotify {
            get {
                return ResourceManager.GetString("BRIRAZO_MSGNotify", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_RetryAfter {
            get {
                return ResourceManager.GetString("BRIRAZO_RetryAfter", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_ScannerMouse {
            get {
                return ResourceManager.GetString("BRIRAZO_ScannerMouse", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_Startup {
            get {
                return ResourceManager.GetString("BRIRAZO_Startup", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_UnloadBKBcfg {
            get {
                return ResourceManager.GetString("BRIRAZO_UnloadBKBcfg", resourceCulture);
            }
        }
        
        internal static string BRIRAZO_UnloadLib {
            get {
                return ResourceManager.GetString("BRIRAZO_UnloadLib", resourceCulture);
            }
        }
        
        internal static string Exam_DeleteFailture {
            get {
                return ResourceManager.GetString("Exam_DeleteFailture", resourceCulture);
            }
        }
        
        internal static string Exam_DeleteSuccess {
            get {
                return ResourceManager.GetString("Exam_DeleteSuccess", resourceCulture);
            }
        }
        
        internal static string Exam_DownLoadFailture {
            get {
                return ResourceManager.GetString("Exam_DownLoadFailture", resourceCulture);
            }
        }
        
        internal static string Exam_DownLoadSuccess {
            get {
                return ResourceManager.GetString("Exam_DownLoadSuccess", resourceCulture);
            }
        }
        
        internal static string Exam_JoinExamFailture {
            get {
                return ResourceManager.GetString("Exam_JoinExamFailture", resourceCulture);
            }
        }
        
        internal static string Exam_JoinExamSuccess {
            get {
                return ResourceManager.GetString("Exam_JoinExamSuccess", resourceCulture);
            }
        }
        
        internal static string Exam_JoinMyQuestionFailture {
            get {
                return ResourceManager.GetString("Exam_JoinMyQuestionFailture", resourceCulture);
            }
        }
        
        internal static string Exam_JoinMyQuestionSuccess {
            get {
                return ResourceManager.GetString("Exam_JoinMyQuestionSuccess", resourceCulture);
            }
        }
        
        internal static string Exam_QuestionCarEmpty {
            get {
                return ResourceManager.GetString("Exam_QuestionCarEmpty", resourceCulture);
            }
        }
        
        internal static string Exam_SetExamFailture {
            get {
                return ResourceManager.GetString("Exam_SetExamFailture", resourceCulture);
            }
        }
        
        internal static string Exam_SetExamSuccess {
            get {
                return ResourceManager.GetString("Exam_SetExamSuccess", resourceCulture);
            }
        }
        
        internal static string Exam_SetScoreSuccess {
            get {
                return ResourceManager.GetString("Exam_SetScoreSuccess", resourceCulture);
            }
        }
        
        internal static string Hanwang_Key {
            get {
                return ResourceManager.GetString("Hanwang_Key", resourceCulture);
            }
        }
        
        internal static string Hanwang_RelativeUrl {
            get {
                return ResourceManager.GetString("Hanwang_RelativeUrl", resourceCulture);
            }
        }
        
        internal static string Hanwang_Url {
            get {
                return ResourceManager.GetString("Hanwang_Url", resourceCulture);
            }
        }
        
        internal static string Resource_SetResourceTitleSuccess {
            get {
                return ResourceManager.GetString("Resource_SetResourceTitleSuccess", resourceCulture);
            }
        }
        
        internal static string Scan_CollectionFailture {
            get {
                return ResourceManager.GetString("Scan_CollectionFailture", resourceCulture);
            }
        }
        
        internal static string Scan_CollectionSuccess {
            get {
                return ResourceManager.GetString("Scan_CollectionSuccess", resourceCulture);
            }
        }
        
        internal static string Scan_DeleteFailture {
            get {
                return ResourceManager.GetString("Scan_DeleteFailture", resourceCulture);
            }
        }
        
        internal static string Scan_DeleteSuccess {
            get {
                return ResourceManager.GetString("Scan_DeleteSuccess", resourceCulture);
            }
        }
        
        internal static string Scan_EditeTextFailture {
            get {
                return ResourceManager.GetString("Scan_EditeTextFailture", resourceCulture);
            }
        }
        
        internal static string Scan_EditeTextNotEmpty {
            get {
                return ResourceManager.GetString("Scan_EditeTextNotEmpty", resourceCulture);
            }
        }
        
        internal static string Scan_EditeTextSaveFailture {
            get {
                return ResourceManager.GetString("Scan_EditeTextSaveFailture", resourceCulture);
            }
        }
        
        internal static string Scan_EditeTextSaveSucess {
            get {
                return ResourceManager.GetString("Scan_EditeTextSaveSucess", resourceCulture);
            }
        }
        
        internal static string Scan_InRecognition {
            get {
                return ResourceManager.GetString("Scan_InRecognition", resourceCulture);
            }
        }
        
        internal static string Scan_RecognitionFailure {
            get {
                return ResourceManager.GetString("Scan_RecognitionFailure", resourceCulture);
            }
        }
        
        internal static string Scan_SaveFailure {
            get {
                return ResourceManager.GetString("Scan_SaveFailure", resourceCulture);
            }
        }
        
        internal static string Scan_SaveSuccess {
            get {
                return ResourceManager.GetString("Scan_SaveSuccess", resourceCulture);
            }
        }
        
        internal static string Scan_SureDeleteImage {
            get {
                return ResourceManager.GetString("Scan_SureDeleteImage", resourceCulture);
            }
        }
        
        internal static string ScannerMouse_ImageName {
            get {
                return ResourceManager.GetString("ScannerMouse_ImageName", resourceCulture);
            }
        }
        
        internal static string ScannerMouse_MouseInstallPath {
            get {
                return ResourceManager.GetString("ScannerMouse_MouseInstallPath", resourceCulture);
            }
        }
        
        internal static string Toolbox_EXEName {
            get {
                return ResourceManager.GetString("Toolbox_EXEName", resourceCulture);
            }
        }
        
        internal static string Toolbox_NotFind {
            get {
                return ResourceManager.GetString("Toolbox_NotFind", resourceCulture);
            }
        }
    }
}
