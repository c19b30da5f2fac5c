/*
 * Holds the application's shared static state. This covers the logged-in teacher and token, login
 * options, class lists, UI flags, basket text and colour, fixed stage and subject settings, the
 * server host and the Huawei OBS storage settings. Values read from configuration or the server
 * are loaded lazily in getters. ServerHost reads from config while it is empty. HWStorage calls
 * HuaweiObs.InitHWStorage while it is null, and that method writes back through the HWStorage
 * setter. ChangeHttp and InitTempInfo rewrite or copy fields in place, so they depend on HWStorage
 * and currentTeacher already being filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Entity;

namespace FENVELOR.Utility
{
    public static class Global
    {
        /// <summary>
        /// 当前登陆教师的token
        /// </summary>
        public static string UserToken { get; set; }

        /// <summary>
        /// 当前登陆实体
        /// </summary>
        public static TeacherLogin currentTeacher { get; set; }

        /// <summary>
        /// 注册码
        /// </summary>
        public static string RegisterID { get; set; }

        /// <summary>
        /// 学校
        /// </summary>
        public static string SchoolID { get; set; }

        /// <summary>
        /// The school name has no loader here and stays null until some other code sets it.
        /// </summary>
        public static string SchoolName { get; set; }

        /// <summary>
        /// 自动登陆
        /// </summary>
        public static string AutoLogin { get; set; }
        /// <summary>
        /// 保存密码
        /// </summary>
        public static string SavePwd { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public static string Password { get; set; }

        /// <summary>
        /// 新密码
        /// </summary>
        public static string NewPassword { get; set; }

        /// <summary>
        /// 年级班级
        /// </summary>
        public static List<JoinClassInfo> joinClasses { get; set; }

        /// <summary>
        /// 年级班级数量
        /// </summary>
        public static int joinClassesCount { get; set; }

        /// <summary>
        /// 是否存在鼠标,真题预览按钮
        /// </summary>
        public static bool ExistMouse { get; set; }

        /// <summary>
        /// 是否打开视频界面，弹出视频界面
        /// </summary>
        public static bool ShowVideo { get; set; }

        /// <summary>
        /// 视频url，和ShowVideo配合使用
        /// </summary>
        public static string VideoUrl { get; set; }

        /// <summary>
        /// 是否刷新考试
        /// </summary>
        public static bool RefreshExam { get; set; }


        /// <summary>
        /// 是否进入考试中心
        /// </summary>
        public static bool EnterExamCenter { get; set; }

        /// <summary>
        /// 是否刷新空间
        /// </summary>
        public static bool RefreshSpace { get; set; }

        /// <summary>
        /// Created at type initialisation, so it is never null unless reassigned.
        /// </summary>
        public static ExamCenterInfo examCenterInfo = new ExamCenterInfo();

        /// <summary>
        /// 所有题型
        /// </summary>
        public static List<QuestionTypeEntity> listType = new List<QuestionTypeEntity>();

        public static System.OperatingSystem osInfo = null;

        /// <summary>
        /// 绘制图形时画篮子颜色
        /// </summary>
        public static Color cBasket = Color.FromArgb(9, 143, 231);
        /// <summary>
        /// Plain text shown when the basket is empty. It takes no format arguments.
        /// </summary>
        public static string BASKET_HINT_EMPTY = "您的试题篮中没有试题，赶快加入试题吧！";

        /// <summary>
        /// A format string with three placeholders, {0} to {2}, so string.Format needs at least
        /// three arguments.
        /// </summary>
        public static string BASKET_HINT_INFO = "共{0}题，难度系统：{1}，试卷难度：{2}";

        public static TempEntity tempInfo = null;


        /// <summary>
        /// The defaults leave stage and subject unfixed (IDs 0, empty names) and all four sections
        /// shown.
        /// </summary>
        public static FixedEntity FixedInfo = new FixedEntity
        {
            FixedStageSubject = false,
            StageID = 0,
            StageName = "",
            SubjectID = 0,
            SubjectName = "",
            ShowExam = true,
            ShowResource = true,
            ShowAssignment = true,
            ShowExamination = true
        };

        /// <summary>
        /// An empty string is the "not loaded" marker. Setting ServerHost to "" makes the next read
        /// go back to configuration.
        /// </summary>
        private static string _ServerHost = "";
        public static string _Host
        {
            get;
            set;
        }
        public static string ServerHost
        {
            get
            {
                // The config value is re-read on each access for as long as it comes back empty.
                if (_ServerHost == "")
                {
                    _ServerHost = ConfigHelper.GetAppConfig("ServerHost");
                }
                return _ServerHost;
            }
            set
            {
                _ServerHost = value;
            }
        }
        public static string HWDESKEY = "CHANGEME";
        /// <summary>
        /// Backing field for HWStorage. It stays null until InitHWStorage succeeds, and while it is
        /// null every read of HWStorage retries the server call.
        /// </summary>
        private static HWStorageInfo _HWStorage;
        // Filled from the server on first use: the pages read the Pre* addresses before any transfer.
        public static HWStorageInfo HWStorage { get { if (_HWStorage == null) HuaweiObs.InitHWStorage(); return _HWStorage; } set { _HWStorage = value; } }

        /// <summary>
        /// Copies the logged-in teacher's profile into tempInfo only once. Later calls do nothing
        /// while tempInfo is non-null, so tempInfo must be set to null for a new teacher's data to
        /// be copied.
        /// </summary>
        public static void InitTempInfo()
        {
            if (tempInfo == null)
            {
                tempInfo = new TempEntity();
                // currentTeacher and its Teacher must be set before this runs, or a
                // NullReferenceException is thrown here.
                tempInfo.ID = currentTeacher.Teacher.ID;
                tempInfo.Account = currentTeacher.Teacher.Account;
                tempInfo.FullName = currentTeacher.Teacher.FullName;
                tempInfo.LearningStageID = currentTeacher.Teacher.LearningStageID;
                tempInfo.LearningStageName = currentTeacher.Teacher.LearningStageName;
                tempInfo.SubjectID = currentTeacher.Teacher.SubjectID;
                tempInfo.SubjectName = currentTeacher.Teacher.SubjectName;
                tempInfo.PublisherID = currentTeacher.Teacher.PublisherID;
                tempInfo.TextBookID = currentTeacher.Teacher.TextBookID;
                tempInfo.Point = currentTeacher.Teacher.Point;
                tempInfo.Price = currentTeacher.Teacher.Price;
            }
        }

        public static void ChangeHttp()
        {
            HWStorage.PreCarousel = HWStorage.PreCarousel.Replace("https:", "http:");
            HWStorage.PreSchool = HWStorage.PreSchool.Replace("https:", "http:");
            HWStorage.PreUser = HWStorage.PreUser.Replace("https:", "http:");
            HWStorage.PreReference = HWStorage.PreReference.Replace("https:", "http:");
            HWStorage.PreMicroLecture = HWStorage.PreMicroLecture.Replace("https:", "http:");
            HWStorage.PreShop = HWStorage.PreShop.Replace("https:", "http:");
            HWStorage.PreGoods = HWStorage.PreGoods.Replace("https:", "http:");
            HWStorage.PreAgent = HWStorage.PreAgent.Replace("https:", "http:");
            HWStorage.PreThird = HWStorage.PreThird.Replace("https:", "http:");
            HWStorage.PreCore = HWStorage.PreCore.Replace("https:", "http:");
            HWStorage.PreWxapp = HWStorage.PreWxapp.Replace("https:", "http:");
            HWStorage.PreUpgrade = HWStorage.PreUpgrade.Replace("https:", "http:");
        }

        /// <summary>
        /// STR_TRUE and STR_FALSE are lowercase string forms of the two booleans.
        /// </summary>
        public const string STR_TRUE = "true";

        public const string STR_FALSE = "false";

        public const bool IsAll = true;

        public static Basket mBasket;

        public static string mBasketContent;
    }

}
