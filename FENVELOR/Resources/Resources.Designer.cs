namespace FENVELOR.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENVELOR.Resources.Resources", typeof(Resources).Assembly);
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
        
        internal static string App_type {
            get {
                return ResourceManager.GetString("App_type", resourceCulture);
            }
        }
        
        internal static string Dictionary_GetDictionaryVersion {
            get {
                return ResourceManager.GetString("Dictionary_GetDictionaryVersion", resourceCulture);
            }
        }
        
        internal static string Exam_UpdateCardPages {
            get {
                return ResourceManager.GetString("Exam_UpdateCardPages", resourceCulture);
            }
        }
        
        internal static string Resource_UpdateCloudResourceUse {
            get {
                return ResourceManager.GetString("Resource_UpdateCloudResourceUse", resourceCulture);
            }
        }
        
        internal static string Resource_UpdateSchoolResourceUse {
            get {
                return ResourceManager.GetString("Resource_UpdateSchoolResourceUse", resourceCulture);
            }
        }
        
        internal static string Scan_AftSearch {
            get {
                return ResourceManager.GetString("Scan_AftSearch", resourceCulture);
            }
        }
        
        internal static string Scan_BoliSearch {
            get {
                return ResourceManager.GetString("Scan_BoliSearch", resourceCulture);
            }
        }
        
        internal static string Scan_Create {
            get {
                return ResourceManager.GetString("Scan_Create", resourceCulture);
            }
        }
        
        internal static string Scan_Depth {
            get {
                return ResourceManager.GetString("Scan_Depth", resourceCulture);
            }
        }
        
        internal static string Scan_DepthBli {
            get {
                return ResourceManager.GetString("Scan_DepthBli", resourceCulture);
            }
        }
        
        internal static string Scan_GetThirdIDs {
            get {
                return ResourceManager.GetString("Scan_GetThirdIDs", resourceCulture);
            }
        }
        
        internal static string Scan_GetThirdQuestion {
            get {
                return ResourceManager.GetString("Scan_GetThirdQuestion", resourceCulture);
            }
        }
        
        internal static string Scan_GetThirdQuestionsTopic {
            get {
                return ResourceManager.GetString("Scan_GetThirdQuestionsTopic", resourceCulture);
            }
        }
        
        internal static string Storage_GetCloudQuestionToken {
            get {
                return ResourceManager.GetString("Storage_GetCloudQuestionToken", resourceCulture);
            }
        }
        
        internal static string Storage_GetCoreStorageSAS {
            get {
                return ResourceManager.GetString("Storage_GetCoreStorageSAS", resourceCulture);
            }
        }
        
        internal static string Storage_GetMtRefenceToken {
            get {
                return ResourceManager.GetString("Storage_GetMtRefenceToken", resourceCulture);
            }
        }
        
        internal static string Storage_GetSchoolStorageSAS {
            get {
                return ResourceManager.GetString("Storage_GetSchoolStorageSAS", resourceCulture);
            }
        }
        
        internal static string Storage_GetStorageContainer {
            get {
                return ResourceManager.GetString("Storage_GetStorageContainer", resourceCulture);
            }
        }
        
        internal static string Storage_MTGetSchoolStorageSAS {
            get {
                return ResourceManager.GetString("Storage_MTGetSchoolStorageSAS", resourceCulture);
            }
        }
        
        internal static string Student_GetStudentClasses {
            get {
                return ResourceManager.GetString("Student_GetStudentClasses", resourceCulture);
            }
        }
        
        internal static string Teacher_Login {
            get {
                return ResourceManager.GetString("Teacher_Login", resourceCulture);
            }
        }
        
        internal static string Teacher_StudentPwd {
            get {
                return ResourceManager.GetString("Teacher_StudentPwd", resourceCulture);
            }
        }
    }
}
