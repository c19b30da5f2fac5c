/*
 * Hosts an embedded Chromium browser that shows one of three local pages: local scans, the user's
 * cloud scans, or a word-export page. It also keeps a homework basket dropdown above them. LoadUrl
 * creates the browser on its first call and registers a JSInteractionObj as dxweb, so page script
 * calls C# through it. Bridge methods either return a value straight from DBHelper or the storage
 * helpers, or forward JSON to form methods. Those form methods marshal onto the UI thread, show
 * dialogs or start tasks, and answer by running the script callback named in the JSON. PageFlag,
 * the static wordList and MyScanCallBack, and the Global basket are shared state, and every basket
 * change is redrawn and saved through DBHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVELOR.Resources;
using DradaNix.Resources;
using FENVELOR.Utility;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using BRIRAZO.Utility;
using FENVELOR.Entity;
using CefSharp.WinForms;
using CefSharp;
using Newtonsoft.Json.Linq;
using FENVELOR.Assignment;
using FENVELOR.Exam;
using System.Diagnostics;
using System.Threading.Tasks;
using CCWin.SkinControl;

namespace FENVELOR.Scan
{
    /// <summary>
    /// The top strip holds the menu buttons and the basket icon, pnlMain holds the browser, and the
    /// basket dropdown floats over both.
    /// </summary>
    public class FrmScan : Form
    {
        #region 属性设置
        /// <summary>
        /// Name of the script function that GetMyScanImage calls with the cloud scan list.
        /// dxMyGetScanList sets it just before the background load starts, and a later request
        /// replaces it.
        /// </summary>
        static string MyScanCallBack = "";
        /// <summary>
        /// Menu button drawn as pressed. The click handlers compare against it to skip reloading
        /// the open page, and btnMouseLeave uses it to restore the pressed image instead of the
        /// normal one.
        /// </summary>
        private SkinButton _selectedButton = null;
        /// <summary>
        /// Null until the first LoadUrl call, which the Load handler triggers through btnLocal.
        /// Every reply to page script goes through this browser's ExecuteScriptAsync.
        /// </summary>
        public ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;
        /// <summary>
        /// PageFlagLocal (1) or PageFlagMy (2) for the first two pages, and 0 for the word page.
        /// Background tasks read it when they finish, so several of them only reply while the page
        /// that asked is still shown.
        /// </summary>
        public int PageFlag;
        public int PageFlagLocal = 1;
        public int PageFlagMy = 2;
        /// <summary>
        /// The same list instance is handed to every UpHmtlStringImage and UpHmtlStringImageByHW
        /// call in doChangeUrl and doChangeUrlByHW, so it persists across those calls for the life
        /// of the form.
        /// </summary>
        List<string> tmpAzureFile = new List<string>();
        #endregion

        #region web界面
        /// <summary>
        /// In-memory store for the word page. dxSaveWordList replaces or clears it, dxAddWordRecord
        /// appends to it, and dxGetWordList returns it as a JSON array. Being static, it is shared
        /// by every FrmScan instance.
        /// </summary>
        static List<string> wordList = new List<string>();
        /// <summary>
        /// LoadUrl switches between these three addresses: btnLocal, btnMy and btnWord each load
        /// one, and ScanImageChanged and the local-image button reload the first.
        /// </summary>
        static string Url_Local = "jalrolin://cefsharp/scan_local.html";
        static string Url_My = "jalrolin://cefsharp/scan_my.html";
        static string Url_Word = "jalrolin://cefsharp/scan_word.html";
        /// <summary>
        /// 将js与C#对接
        /// </summary>
        public class JSInteractionObj
        {
            /// <summary>
            /// JavascriptIgnore keeps the browser reference and its setter out of what page script
            /// can call on the bound object.
            /// </summary>
            [CefSharp.JavascriptIgnore]
            public ChromiumWebBrowser m_chromeBrowser { get; set; }
            [CefSharp.JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b) { m_chromeBrowser = b; }
            /// <summary>
            /// LoadUrl sets this before registering the object with the browser. Every dx method
            /// that forwards work to the form relies on it.
            /// </summary>
            public FrmScan m_Owner { get; set; }
            public void SetOwner(FrmScan f) { m_Owner = f; }
            /// <summary>
            /// 获取新的Token
            /// </summary>
            /// <returns></returns>
            public string dxGetNewToken()
            {
                return Global.UserToken;
            }
            /// <summary>
            /// 设置新的Token
            /// </summary>
            /// <returns></returns>
            public void dxSetNewToken(string data)
            {
                // The token lives in Global.UserToken, so a value the page sets here is what the
                // login checks in doCollectionByHW, doDepth, btnMy_Click and InitTempInfo test for
                // emptiness.
                Global.UserToken = data;
            }
            #region 扫描库
            /// <summary>
            /// 改变Url路径
            /// </summary>
            public void dxChangeUrl(string data)
            {
                // Returns at once with no value. The form uploads the images inside the question
                // HTML and answers later by calling the callback named in the question JSON.
                m_Owner.doChangeUrl(data);
            }
            /// <summary>
            /// 改变Url地址
            /// </summary>
            /// <param name="data"></param>
            public void dxChangeUrlByHW(string data)
            {
                m_Owner.doChangeUrlByHW(data);
            }
            /// <summary>
            /// 根据输入的URL地址获取Full路径
            /// </summary>
            /// <param name="data"></param>
            public string dxUpdateUrl(string data)
            {
                // Synchronous: the rewritten string is the return value of the script call itself,
                // unlike dxChangeUrl which answers through a callback.
                return FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullName(data);
            }
            /// <summary>
            /// 根据输入的URL地址获取Full路径(华为云)
            /// </summary>
            /// <param name="data"></param>
            public string dxUpdateUrlByHW(string data)
            {
                return FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullNameByHW(data);
            }
            /// <summary>
            /// 批量修改url路径
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxUpdateUrls(string data)
            {
                // Only fields whose HasPicture flag is set are rewritten; the rest pass through
                // the deserialize and serialize round trip unchanged. A question with only
                // HasPictureAnswer true gets just Answer rewritten, while Topic and Analysis come
                // back as sent.
                QuestionContent questionContent = JsonConvert.DeserializeObject<QuestionContent>(data);
                if (questionContent.HasPictureTopic)
                {
                    questionContent.Topic = FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullName(questionContent.Topic);
                }
                if (questionContent.HasPictureAnswer)
                {
                    questionContent.Answer = FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullName(questionContent.Answer);
                }
                if (questionContent.HasPictureAnalysis)
                {
                    questionContent.Analysis = FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullName(questionContent.Analysis);
                }
                return JsonConvert.SerializeObject(questionContent);
            }
            /// <summary>
            /// 批量修改url路径
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxUpdateUrlsByHW(string data)
            {
                // Same flag-driven rewrite as dxUpdateUrls, using the ByHW helper for each flagged
                // field.
                QuestionContent questionContent = JsonConvert.DeserializeObject<QuestionContent>(data);
                if (questionContent.HasPictureTopic)
                {
                    questionContent.Topic = FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullNameByHW(questionContent.Topic);
                }
                if (questionContent.HasPictureAnswer)
                {
                    questionContent.Answer = FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullNameByHW(questionContent.Answer);
                }
                if (questionContent.HasPictureAnalysis)
                {
                    questionContent.Analysis = FENVELOR.Utility.SpaceStorageHelper.Instance.getFileNameReplaceFullNameByHW(questionContent.Analysis);
                }
                return JsonConvert.SerializeObject(questionContent);
            }
            /// <summary>
            /// 扫描历史记录
            /// </summary>
            /// <returns></returns>
            public string dxGetScanList(string data)
            {
                // The data argument is not used; the whole scan list is returned as the JSON
                // string DBHelper builds.
                return DBHelper.Instance.getScanList();
            }
            /// <summary>
            /// 删除扫描记录
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxDeleteScan(string data)
            {
                // The record is read first to get the image path. The file is removed only if it
                // still exists, then the record is deleted, and DeleteScan's string result goes
                // back to the page.
                BRIRAZO.DB.ScanInfo scanInfo = DBHelper.Instance.getScanInfo(data);
                if (File.Exists(scanInfo.FilePath))
                {
                    File.Delete(scanInfo.FilePath);
                }
                return DBHelper.Instance.DeleteScan(data);
            }
            /// <summary>
            /// 直接收藏(华为云)
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public void dxCollectionByHW(string data)
            {
                // Returns immediately. The upload runs on a background task, and the outcome
                // reaches the page through the CallBack named in data.
                m_Owner.doCollectionByHW(data);
            }
            /// <summary>
            /// 保存扫描图片
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public void dxSaveScanImage(string data)
            {
                // The form marshals this onto its UI thread before showing a save dialog.
                m_Owner.SaveScanImage(data);
            }
            /// <summary>
            /// 显示扫描图片
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public void dxShowScanImage(string data)
            {
                // When the stored image file is missing nothing is shown, and the page receives no
                // reply in either case.
                BRIRAZO.DB.ScanInfo scanInfo = DBHelper.Instance.getScanInfo(data);
                if (File.Exists(scanInfo.FilePath))
                {
                    m_Owner.doShowScanImage(scanInfo.FilePath);
                }
            }
            /// <summary>
            /// 更改ABBYY识别的文本
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxUpdateAbbyyWords(string data)
            {
                // Expects JSON with ID and abbyyWords. The stored recognised text of that scan
                // record is replaced, and DBHelper's result string is returned to the page.
                AbbyyWords abbyyWords = JsonConvert.DeserializeObject<AbbyyWords>(data);
                return DBHelper.Instance.updateAbbyyContent(abbyyWords.ID, abbyyWords.abbyyWords);
            }
            /// <summary>
            /// 保存扫描图片文本
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public void dxSaveScanTxt(string data)
            {
                m_Owner.doSaveScanTxt(data);
            }
            /// <summary>
            /// 获取Azure的新Token
            /// </summary>
            /// <returns></returns>
            public string getCloudToken()
            {
                // getCloudToken and getHWSchoolToken return the storage helpers' strings
                // unchanged. They are public, so they are bound to script like the dx methods
                // despite the different naming.
                return FENVELOR.Utility.SpaceStorageHelper.Instance.getScanToken();
            }
            /// <summary>
            /// 获取华为的新Token
            /// </summary>
            /// <returns></returns>
            public string getHWSchoolToken()
            {
                return HuaweiObs.getHWSchoolInfo();
            }
            /// <summary>
            /// 深度识别导出习题
            /// </summary>
            /// <returns></returns>
            public void dxDepthExportWord(string data)
            {
                // Both export variants hand the same JSON to the form. They differ only in which
                // download the form uses when the HTML file is not already cached in the temp
                // folder.
                m_Owner.doDepthExportWord(data);
            }
            /// <summary>
            /// 深度识别导出习题
            /// </summary>
            /// <returns></returns>
            public void dxDepthExportWordByHW(string data)
            {
                m_Owner.doDepthExportWordByHW(data);
            }
            /// <summary>
            /// 深度识别扫描习题
            /// </summary>
            /// <returns></returns>
            public void dxDepth(string data)
            {
                // dxDepth and dxDepthByHW both forward to the form. The form may answer at once
                // from an existing result or later from a background recognition task.
                m_Owner.doDepth(data);
            }
            /// <summary>
            /// 深度识别扫描习题
            /// </summary>
            /// <returns></returns>
            public void dxDepthByHW(string data)
            {
                m_Owner.doDepthByHW(data);
            }
            /// <summary>
            /// 深度识别扫描习题的习题列表
            /// </summary>
            /// <returns></returns>
            public void dxDepthQuestion(string data)
            {
                m_Owner.doDepthQuestion(data);
            }
            #endregion
            #region 我的扫描库
            /// <summary>
            /// 获取我的扫描列表
            /// </summary>
            /// <param name="data"></param>
            public void dxMyGetScanList(string data)
            {
                // The callback name must be stored before doMyGetScanList runs, because the
                // background task reads MyScanCallBack when it finishes.
                MyScanCallBack = data;
                m_Owner.doMyGetScanList();
            }
            /// <summary>
            /// 获取扫描信息
            /// </summary>
            /// <param name="data"></param>
            public void dxMyShowScanImage(string data)
            {
                // Unlike dxShowScanImage, data is passed straight to the image viewer without a
                // database lookup or file-existence check.
                m_Owner.doShowScanImage(data);
            }
            public void dxMySaveScanImageByHuawei(string data)
            {
                m_Owner.doMySaveScanImageByHuawei(data);
            }
            /// <summary>
            /// 删除扫描信息
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public void dxMyDeleteScan(string data)
            {
                // Expects FullImageFileName and FullTxtFileName. A missing key makes the indexer
                // return null, and ToString then throws before the form is called.
                JObject j = (JObject)JsonConvert.DeserializeObject(data);
                var FullImageFileName = j["FullImageFileName"].ToString();
                var FullTxtFileName = j["FullTxtFileName"].ToString();
                m_Owner.doMyDelete(FullImageFileName, FullTxtFileName);
            }
            /// <summary>
            /// 保存信息
            /// </summary>
            /// <param name="data"></param>
            public void dxMyTxtSave(string data)
            {
                m_Owner.doMyTxtSave(data);
            }
            /// <summary>
            /// 文理科编辑
            /// </summary>
            /// <param name="data"></param>
            public void dxArtsEdit(string data)
            {
                // The second argument picks the mode: "0" here and "1" in dxScienceEdit. Only "1"
                // makes doArtsEdit also start the formula editor after the document opens.
                m_Owner.doArtsEdit(data, "0");
            }
            /// <summary>
            /// 理科编辑
            /// </summary>
            /// <param name="data"></param>
            public void dxScienceEdit(string data)
            {
                m_Owner.doArtsEdit(data, "1");
            }
            /// <summary>
            /// 保存信息到Azure
            /// </summary>
            /// <param name="data"></param>
            public void dxMyTxtSave2Azure(string data)
            {
                // Reads FullTxtFileName and the data field. ToString on a string value yields its
                // plain text, which becomes the content uploaded by doMyTxtSave2Azure.
                JObject j = (JObject)JsonConvert.DeserializeObject(data);
                var FullTxtFileName = j["FullTxtFileName"].ToString();
                var OcrWords = j["data"].ToString();
                m_Owner.doMyTxtSave2Azure(FullTxtFileName, OcrWords);
            }
            #endregion
            /// <summary>
            /// 获取教师个人信息
            /// </summary>
            /// <returns></returns>
            public string dxGetMyTeacherInfo()
            {
                return m_Owner.GetTeacherInfo();
            }
            #region 章节目录
            /// <summary>
            /// 章节目录
            /// </summary>
            /// <returns></returns>
            public string dxChapter()
            {
                // Uses the textbook ID of the signed-in teacher, so Global.currentTeacher must be
                // loaded before the page asks for chapters.
                return DBHelper.Instance.JsonMTChapter(Global.currentTeacher.Teacher.TextBookID);
            }
            /// <summary>
            /// 获取学段学科信息
            /// </summary>
            /// <returns></returns>
            public string dxGetLearningStageSubject()
            {
                return DBHelper.Instance.JsonStageSubjectAll();
            }
            /// <summary>
            /// 获取当前学段学科的所有教材
            /// </summary>
            /// <returns></returns>
            public string dxGetTextBook(string data)
            {
                // The stage and subject IDs are joined as text, not added: StageID "2" and
                // SubjectID "03" give the key "203" for the book lookup.
                JObject j = (JObject)JsonConvert.DeserializeObject(data);
                var StageID = j["StageID"].ToString();
                var SubjectID = j["SubjectID"].ToString();
                var PublisherID = j["PublisherID"].ToString();
                return DBHelper.Instance.JsonMTBook(StageID + SubjectID, PublisherID);
            }
            /// <summary>
            /// 获取教材列表
            /// </summary>
            /// <returns></returns>
            public string getTextBooks(int stageSubjectID, int versionID)
            {
                // The area comes from the current teacher, while the stage-subject and version IDs
                // arrive from the page as numbers.
                return DBHelper.Instance.JsonMTBookFull(Global.currentTeacher.Teacher.AreaID, stageSubjectID, versionID);
            }
            #endregion
            #region 选题
            /// <summary>
            /// 获取习题类型
            /// </summary>
            /// <returns></returns>
            public string dxQuestionType(string data)
            {
                // This lookup and the next two pass straight through to DBHelper and return its
                // JSON unchanged.
                return DBHelper.Instance.JsonQuestionType(data);
            }
            /// <summary>
            /// 获取习题能力层级
            /// </summary>
            /// <returns></returns>
            public string dxQuestionAbility(string data)
            {
                return DBHelper.Instance.JsonQuestionAbility(data);
            }
            /// <summary>
            /// 获取习题难度
            /// </summary>
            /// <returns></returns>
            public string dxQuestionDifficalt()
            {
                return DBHelper.Instance.JsonQuestionDifficalt();
            }
            #endregion
            
            /// <summary>
            /// 获取扫描图片
            /// </summary>
            public string dxGetImageBase64()
            {
                // Without a scan mouse the page gets a JSON failure object with IsSuccess false
                // and an empty Type, and ScanHelper is not called.
                if (!Global.ExistMouse)
                {
                    return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "不存在扫描鼠标，不支持扫描图片插入功能。", Type = "" });
                }
                return ScanHelper.Instance.getScanImageBase64();
            }
            /// <summary>
            /// 获取扫描文字
            /// </summary>
            public string dxGetImageWords()
            {
                // Same guard as dxGetImageBase64, with a message about text insertion instead of
                // image insertion.
                if (!Global.ExistMouse)
                {
                    return JsonConvert.SerializeObject(new { IsSuccess = false, Message = "不存在扫描鼠标，不支持扫描文字插入功能。", Type = "" });
                }
                return ScanHelper.Instance.getScanImageWords();
            }
            #region 作业篮
            /// <summary>
            /// 加入到作业篮
            /// </summary>
            public void dxAddQuestion(string data)
            {
                // doAddQuestion runs on the calling thread. Its form work goes through
                // UpdateBasketPanel, which marshals itself onto the UI thread with Invoke.
                BasketAdd questionAdd = JsonConvert.DeserializeObject<BasketAdd>(data);
                m_Owner.doAddQuestion(questionAdd);
            }
            #endregion
            #region Word相关接口
            /// <summary>
            /// 获取习题保存列表
            /// </summary>
            /// <returns></returns>
            public string dxGetWordList()
            {
                // Serializes the static list as it stands, so an empty list comes back as an empty
                // JSON array.
                return JsonConvert.SerializeObject(wordList);
            }
            /// <summary>
            /// 保存习题列表
            /// </summary>
            public void dxSaveWordList(string data)
            {
                // Null or empty input clears the existing list in place. Any other input replaces
                // the list with a new one parsed from the JSON array, dropping earlier entries.
                if (String.IsNullOrEmpty(data))
                {
                    wordList.Clear();
                    return;
                }
                wordList = JsonConvert.DeserializeObject<List<string>>(data);
            }
            /// <summary>
            /// 加入到习题记录
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public string dxAddWordRecord(string data)
            {
                // Appends without checking for duplicates and always reports success with the same
                // message.
                wordList.Add(data);
                return JsonConvert.SerializeObject(new { IsSuccess = true, Message = "加入成功，请在Word中心查看" });
            }
            /// <summary>
            /// 导出Word习题
            /// </summary>
            /// <param name="data"></param>
            public void dxExportWord(string data)
            {
                m_Owner.doExportWord(data);
            }
            #endregion
        }

        /// <summary>
        /// ABBYY识别文本
        /// </summary>
        public class AbbyyWords
        {
            /// <summary>
            /// ID picks the scan record and abbyyWords is the replacement text; dxUpdateAbbyyWords
            /// reads both.
            /// </summary>
            public string ID { get; set; }
            public string abbyyWords { get; set; }
        }

        #endregion
        /// <summary>
        /// Order matters: controls must exist before InitBtnBack wires their hover events, and
        /// before InitTempInfo fills the basket panel from the stored basket.
        /// </summary>
        public FrmScan()
        {
            InitializeComponent();
            InitBtnBack();
            //绑定图片改变事件
            MonitorScanImage.OnScanImageChanged += ScanImageChanged;
            InitTempInfo();
        }

        #region 重载方法
        /// <summary>
        /// 图片改变时重新刷新Web
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScanImageChanged(object sender, string e)
        {
            // Any scanned-image change reloads the local page, even while another page is showing.
            // PageFlag and the menu highlight are left as they were.
            LoadUrl(Url_Local);
        }

        /// <summary>
        /// 窗体刷新增加白色底，解决闪黑框
        /// </summary>
        public void ParentForm_eventMoveForm()
        {
            // Each call lowers the browser height by one pixel, for example 548 becomes 547, which
            // makes the control resize and lay out again.
            this.web.Size = new Size(this.web.Width, this.web.Height - 1);
        }
        #endregion

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmScan_load(object sender, EventArgs e)
        {
            // The menu panel is placed first, then PerformClick on btnLocal creates the browser
            // with the local page through LoadUrl. The DPI is stored in Program.SysDpi so that
            // ShowQuestionCount later sizes basket rows with the same thresholds ChangRelated uses
            // for labels.
            pnlMenus.Top = 0;
            pnlMenus.Left = 90;
            btnLocal.PerformClick();
            Graphics g = this.CreateGraphics();
            Program.SysDpi.dpiX = g.DpiX;
            Program.SysDpi.dpiY = g.DpiY;
            ChangRelated(Program.SysDpi.dpiX);
        }
        /// <summary>
        /// 调整因分辨率调整组件时候造成的影响
        /// </summary>
        /// <param name="x"></param>
        public void ChangRelated(float x)
        {
            // 96 DPI (100%) and 120 DPI (125%) take the normal fonts, and 144 DPI (150%) or more
            // take smaller ones. A value in between, such as 110, matches neither branch and keeps
            // the designer settings.
            if (x == 96 || x == 120)
            {
                Set100();
            }
            else if (x >= 144)
            {
                Set150();
            }
        }
        /// <summary>
        /// 缩放比在100%、125%时下的调整
        /// </summary>
        public void Set100()
        {
            //设置文本框字体
            Font drawFont = new Font("宋体", 9);
            this.lblBastetHint.Font = drawFont;
            //设置文本框字体
            Font drawFont1 = new Font("宋体", 9, FontStyle.Bold);
            this.lblCount.Font = drawFont1;
            this.lblBastetHint.Height = 15;
        }
        /// <summary>
        /// 缩放比150%及以上
        /// </summary>
        public void Set150()
        {
            // Compared with Set100, both fonts drop from 9 to 6 points and the hint label grows
            // from 15 to 20 pixels tall.
            Font drawFont = new Font("宋体", 6);
            this.lblBastetHint.Font = drawFont;
            //设置文本框字体
            Font drawFont1 = new Font("宋体", 6, FontStyle.Bold);
            this.lblCount.Font = drawFont1;
            this.lblBastetHint.Height = 20;
        }

        private void LoadUrl(string url)
        {
            // The first call builds the browser with the target URL and returns, since
            // construction already starts loading it; later calls only navigate the existing
            // browser. The bridge gets its owner and browser before it is registered as dxweb,
            // then the browser is docked into pnlMain with custom menu and download handlers.
            if (web == null)
            {
                web = new ChromiumWebBrowser(url)
                {
                    Dock = System.Windows.Forms.DockStyle.Fill,
                    BackColor = Color.White,
                };
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                web.RegisterJsObject("dxweb", mInteraction, true);
                web.Parent = this.pnlMain;
                web.MenuHandler = new MenuHandler();
                web.DownloadHandler = new DownloadHandler();
                return;
            }
            web.Load(url);
        }

        /// <summary>
        /// 显示本地扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocal_Click(object sender, EventArgs e)
        {
            // A click on the selected button does nothing, so the page is not reloaded. The Load
            // handler's PerformClick gets through because _selectedButton starts null.
            if (_selectedButton == btnLocal)
            {
                return;
            }
            LoadUrl(Url_Local);
            ChangeMenuBar(btnLocal);
            PageFlag = PageFlagLocal;
        }

        /// <summary>
        /// 显示我的扫描库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMy_Click(object sender, EventArgs e)
        {
            // Without a token the owner, cast to FrmMain, shows its login dialog and the page
            // stays as it is.
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                return;
            }
            // Reached only with a token; re-clicking the selected button is ignored, as in
            // btnLocal_Click.
            if (_selectedButton == btnMy)
            {
                return;
            }
            LoadUrl(Url_My);
            ChangeMenuBar(btnMy);
            PageFlag = PageFlagMy;
        }

        /// <summary>
        /// 选择本地图片进行扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocaImgScan_Click(object sender, EventArgs e)
        {
            // The dialog result is not read. Cancelling leaves FileName empty, and the File.Exists
            // test then ends the handler.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.RestoreDirectory = true;
            fileDialog.Title = "请选择要打开的图片文件";
            //设置文件类型 
            fileDialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp;";
            fileDialog.ShowDialog();
            string sFilePath = fileDialog.FileName;
            if (!File.Exists(sFilePath))
            {
                return;
            }
            // The picked file is copied under a time-based name built from Config.Local_ScanImage
            // and Config.Local_ImageName in the working directory, so the original stays where it
            // was.
            string timeString = IDHelper.GetTimeString();
            string path = string.Format(Config.Local_ScanImage, Environment.CurrentDirectory);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string filePath = string.Format(Config.Local_ImageName, path, timeString);
            FileHelper.CopyFileWith(sFilePath, filePath);
            // ScanState is set before getScanInfo parses the copy. The parsed record is inserted
            // and the log updated, and only then is the local page loaded, so the new record is in
            // the list it shows.
            ScanHelper.Instance.ScanState = 1;
            //解析文件并保存入库
            BRIRAZO.DB.ScanInfo scanInfo = ScanHelper.Instance.getScanInfo(filePath);
            DBHelper.Instance.InsertScan(scanInfo);
            SysLogHelper.UpdateOcrLog();
            //设置菜单栏
            ChangeMenuBar(btnLocal);
            LoadUrl(Url_Local);
            PageFlag = PageFlagLocal;
        }

        /// <summary>
        /// 设置菜单栏
        /// </summary>
        private void ChangeMenuBar(SkinButton nowSelectBtn)
        {
            // The old button returns to its normal image and the new one takes its pressed image;
            // passing null clears the selection. Exceptions while swapping images are swallowed,
            // so a menu change never stops the caller.
            try
            {
                if (_selectedButton != null)
                {
                    _selectedButton.BackgroundImage = _selectedButton.NormlBack;
                }
                if (nowSelectBtn != null)
                {
                    nowSelectBtn.BackgroundImage = nowSelectBtn.DownBack;
                }
                _selectedButton = nowSelectBtn;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 绑定背景鼠标事件
        /// </summary>
        private void InitBtnBack()
        {
            // btnWord gets no hover handlers here, so it keeps the image ChangeMenuBar gave it
            // while the mouse passes over.
            btnLocal.MouseHover += btnMouseHover;
            btnLocal.MouseLeave += btnMouseLeave;
            btnMy.MouseHover += btnMouseHover;
            btnMy.MouseLeave += btnMouseLeave;
            btnLocalImgScan.MouseHover += btnMouseHover;
            btnLocalImgScan.MouseLeave += btnMouseLeave;
            btnHomework.MouseHover += btnMouseHover;
            btnHomework.MouseLeave += btnMouseLeave;
            btnBasketEmpty.MouseHover += btnMouseHover;
            btnBasketEmpty.MouseLeave += btnMouseLeave;
            btnEnterExamcenter.MouseHover += btnMouseHover;
            btnEnterExamcenter.MouseLeave += btnMouseLeave;
        }

        /// <summary>
        /// 设置鼠标经过时的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMouseHover(object sender, EventArgs e)
        {
            (sender as SkinButton).BackgroundImage = (sender as SkinButton).MouseBack;
        }

        /// <summary>
        /// 还原默认样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMouseLeave(object sender, EventArgs e)
        {
            // The selected button goes back to its pressed image and every other button to its
            // normal image, so leaving a button never loses the selection highlight.
            if (_selectedButton != null & _selectedButton == (sender as SkinButton))
            {
                (sender as SkinButton).BackgroundImage = (sender as SkinButton).DownBack;
            }
            else
            {
                (sender as SkinButton).BackgroundImage = (sender as SkinButton).NormlBack;
            }
        }

        #region JS调用方法
        #region 扫描库
        /// <summary>
        /// 改变Url路径
        /// </summary>
        public void doChangeUrl(string data)
        {
            // Not marshalled to the UI thread. Each flagged field's HTML has its images uploaded
            // through UpHmtlStringImage, and the rewritten HTML replaces the field. The whole
            // question is then sent to the function named in its callback property.
            QuestionContent questionContent = JsonConvert.DeserializeObject<QuestionContent>(data);
            if (questionContent.HasPictureTopic)
            {
                questionContent.Topic = FENVELOR.Utility.SpaceStorageHelper.Instance.UpHmtlStringImage(tmpAzureFile, questionContent.Topic);
            }
            if (questionContent.HasPictureAnswer)
            {
                questionContent.Answer = FENVELOR.Utility.SpaceStorageHelper.Instance.UpHmtlStringImage(tmpAzureFile, questionContent.Answer);
            }
            if (questionContent.HasPictureAnalysis)
            {
                questionContent.Analysis = FENVELOR.Utility.SpaceStorageHelper.Instance.UpHmtlStringImage(tmpAzureFile, questionContent.Analysis);
            }
            string strQuestion = JsonConvert.SerializeObject(questionContent);
            web.ExecuteScriptAsync(questionContent.callback, strQuestion);
        }

        /// <summary>
        /// 改变Url路径
        /// </summary>
        public void doChangeUrlByHW(string data)
        {
            // Same steps as doChangeUrl, using the ByHW upload for each flagged field.
            QuestionContent questionContent = JsonConvert.DeserializeObject<QuestionContent>(data);
            if (questionContent.HasPictureTopic)
            {
                questionContent.Topic = FENVELOR.Utility.SpaceStorageHelper.Instance.UpHmtlStringImageByHW(tmpAzureFile, questionContent.Topic);
            }
            if (questionContent.HasPictureAnswer)
            {
                questionContent.Answer = FENVELOR.Utility.SpaceStorageHelper.Instance.UpHmtlStringImageByHW(tmpAzureFile, questionContent.Answer);
            }
            if (questionContent.HasPictureAnalysis)
            {
                questionContent.Analysis = FENVELOR.Utility.SpaceStorageHelper.Instance.UpHmtlStringImageByHW(tmpAzureFile, questionContent.Analysis);
            }
            string strQuestion = JsonConvert.SerializeObject(questionContent);

            web.ExecuteScriptAsync(questionContent.callback, strQuestion);
        }

        /// <summary>
        /// 保存扫描图片
        /// </summary>
        /// <param name="data"></param>
        public void SaveScanImage(string data)
        {
            // When called from a thread other than the form's, the method re-invokes itself
            // through Invoke and waits. The second pass sees InvokeRequired false and shows the
            // dialog on the UI thread.
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(SaveScanImage);
                this.Invoke(method, new object[] { data });
                return;
            }
            //这里是窗体线程
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.RestoreDirectory = true;
            BRIRAZO.DB.ScanInfo scanInfo = DBHelper.Instance.getScanInfo(data);
            fileDialog.Filter = "图片文件|*.jpeg;*.jpg;*.png;*.bmp;*.gif;";
            // The suggested name keeps the stored image's extension: a stored .png gives 新建图片.png.
            fileDialog.FileName = string.Format("{0}{1}", "新建图片", Path.GetExtension(scanInfo.FilePath));
            DialogResult result = fileDialog.ShowDialog();
            //是否选择保存 
            if (result == DialogResult.OK)
            {
                FileHelper.CopyFileWith(scanInfo.FilePath, fileDialog.FileName);
            }
        }

        /// <summary>
        /// 扫描图片
        /// </summary>
        /// <param name="data"></param>
        public void doShowScanImage(string data)
        {
            // The viewer is sized 800 by 600 at the current screen's origin by getCurrentBounds,
            // shown modally, and disposed once it closes.
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doShowScanImage);
                this.Invoke(method, new object[] { data });
                return;
            }
            //这里是窗体线程
            FrmScanPic frmScanPic = new FrmScanPic();
            frmScanPic.LoadPic(data);
            frmScanPic.DesktopBounds = getCurrentBounds();
            frmScanPic.ShowDialog();
            frmScanPic.Dispose();
        }

        /// <summary>
        /// 保存扫描图片文本
        /// </summary>
        /// <param name="data"></param>
        public void doSaveScanTxt(string data)
        {
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doSaveScanTxt);
                this.Invoke(method, new object[] { data });
                return;
            }
            //这里是窗体线程
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "请选择要保存的路径";
            saveFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            saveFileDialog1.FileName = "新建文件";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The record is read only after the user confirms a path. The saved file holds the
                // scan's WordsLocal text.
                BRIRAZO.DB.ScanInfo scanInfo = DBHelper.Instance.getScanInfo(data);
                FileHelper.CreateFileAndInsertInfoWith(saveFileDialog1.FileName, scanInfo.WordsLocal);
            }
        }
        #endregion
        #region 我的扫描库
        /// <summary>
        /// 我的扫描库
        /// </summary>
        private void doMyGetScanList()
        {
            // Starts GetMyScanImage on a new task and returns. The catch here only sees errors
            // from creating or starting the task; errors inside the task are logged by
            // GetMyScanImage.
            try
            {
                Task task = new Task(new Action(GetMyScanImage));
                task.Start();
            }
            catch (Exception ex)
            {
                if (ex is FileNotFoundException)
                {
                    MessageBox.Show(Messages.BRIRAZO_LoseFile, Program.BRIRAZO_MSGNotify);
                }
                NLogHelper.Error(ex.Message);
            }
        }
        private void GetMyScanImage()
        {
            try
            {
                // int.MaxValue with 0 asks for every item in a single page. The list is sent only
                // when it is not empty and the my-scans page is still shown; otherwise the
                // callback receives the number 1, both for an empty list and for a page that has
                // changed.
                List<BRIRAZO.DB.ScanMy> myScans = ScanStorageHelper.Instance.GetMyScanImgesPageBy(int.MaxValue, 0);
                if (myScans.Count > 0 && PageFlag == PageFlagMy)
                {
                    web.ExecuteScriptAsync(MyScanCallBack, JsonConvert.SerializeObject(myScans));
                }
                else
                {
                    web.ExecuteScriptAsync(MyScanCallBack, JsonConvert.SerializeObject(1));
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// 保存扫描图片
        /// </summary>
        /// <param name="picurl"></param>
        public void doMySaveScanImageByHuawei(string picurl)
        {
            // Same re-invoke pattern as SaveScanImage. A download error after the user picks a
            // path is logged, and the user sees no message.
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doMySaveScanImageByHuawei);
                this.Invoke(method, new object[] { picurl });
                return;
            }
            //这里是窗体线程
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.RestoreDirectory = true;
            fileDialog.Filter = "图片文件|*.jpeg;*.jpg;*.png;*.bmp;*.gif;";
            fileDialog.FileName = string.Format("{0}{1}", "新建图片", Path.GetExtension(picurl));
            DialogResult result = fileDialog.ShowDialog();
            //是否选择保存 
            if (result == DialogResult.OK)
            {
                try
                {
                    HuaweiObs.DownloadSchoolObject(picurl, fileDialog.FileName);
                }
                catch (Exception ex)
                {
                    NLogHelper.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 删除扫描图片
        /// </summary>
        /// <param name="data"></param>
        public void doMyDelete(string fileImage, string fileTxt)
        {
            if (InvokeRequired)
            {
                JsToFormParam2CallBack method = new JsToFormParam2CallBack(doMyDelete);
                this.Invoke(method, new object[] { fileImage, fileTxt });
                return;
            }
            // Each URL is cut at its first '?', so both arguments are expected to carry a query
            // string. The cloud image and text are deleted by their bare URLs, and the my-scans
            // page reloads only when DeleteImageAndTxtBy returns true.
            string fullImageName = fileImage.Substring(0, fileImage.IndexOf("?"));
            string fullTxtName = fileTxt.Substring(0, fileTxt.IndexOf("?"));
            try
            {
                if (ScanStorageHelper.Instance.DeleteImageAndTxtBy(fullImageName, fullTxtName))
                {
                    LoadUrl(Url_My);
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex.Message);
            }
        }
        /// <summary>
        /// 保存信息到本地
        /// </summary>
        /// <param name="data"></param>
        public void doMyTxtSave(string data)
        {
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doMyTxtSave);
                this.Invoke(method, new object[] { data });
                return;
            }
            // Unlike doMyDelete, a URL without '?' is used as it is.
            string fileTxt = data;
            //去参数
            if (data.IndexOf("?")>=0)
            {
                fileTxt = data.Substring(0, data.IndexOf("?"));
            }
            //这里是窗体线程
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "请选择要保存的路径";
            saveFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            saveFileDialog1.FileName = "新建文件";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The saved file holds the text the cloud file has, read with the school's token.
                using (StreamReader reader = new StreamReader(FENVELOR.Utility.Azure.AzureHelper.Instance.GetBlobStreamBy(StorageHelper.GetSchoolStorageSAS(), new Uri(fileTxt))))
                {
                    // ReadToEnd loads the whole cloud text into memory before the file is written.
                    // The using block then closes the reader and its stream.
                    FileHelper.CreateFileAndInsertInfoWith(saveFileDialog1.FileName, reader.ReadToEnd());
                }
            }
        }
        /// <summary>
        /// 文理科编辑
        /// </summary>
        /// <param name="data"></param>
        public void doArtsEdit(string data, string bOpen)
        {
            if (InvokeRequired)
            {
                JsToFormParam2CallBack method = new JsToFormParam2CallBack(doArtsEdit);
                this.Invoke(method, new object[] { data, bOpen });
                return;
            }
            // Expects TxtContent and ImagePath. Both are inserted into the HTML as they are, so
            // markup inside the text stays markup in the document.
            JObject j = (JObject)JsonConvert.DeserializeObject(data);
            var TxtContent = j["TxtContent"].ToString();
            var ImagePath = j["ImagePath"].ToString();
            SaveFileDialog _saveFileDialog = new SaveFileDialog();
            _saveFileDialog.RestoreDirectory = true;
            _saveFileDialog.Filter = "word文件(*.docx) | *.docx";
            // A fresh GUID name is suggested for each export, so repeated exports do not propose
            // the same file.
            _saveFileDialog.FileName = string.Format("{0}.docx", IDHelper.GetGuidString());
            DialogResult result = _saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // A temporary HTML file in the system temp folder holds the paragraph and a
                    // full-width image. It is converted to the chosen .docx path, and the document
                    // is opened with its associated program.
                    string htmlFile = Path.Combine(Path.GetTempPath(), IDHelper.GetGuidString() + ".html");
                    Html2DocxHelper.SaveFile(htmlFile, "<p>" + TxtContent + "</p>" +
                        "<img width='100%' src='" + ImagePath + "' />");
                    string outMessage;
                    Html2DocxHelper.Html2Word(htmlFile, _saveFileDialog.FileName, out outMessage);
                    Process.Start(_saveFileDialog.FileName);
                    #region 调用公式编辑器
                    // Mode "1" also starts the program at Config.MipPath when that file exists,
                    // and shows a message when it does not.
                    if (bOpen == "1")
                    {
                        if (!File.Exists(Config.MipPath))
                        {
                            MessageBox.Show("公式编辑器需要Win10操作系统");
                        }
                        else
                        {
                            Process.Start(Config.MipPath);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                { NLogHelper.Error(ex.Message); }
            }
        }
        /// <summary>
        /// 保存信息到Azure
        /// </summary>
        /// <param name="data"></param>
        public void doMyTxtSave2Azure(string txtUrl, string data)
        {
            if (InvokeRequired)
            {
                JsToFormParam2CallBack method = new JsToFormParam2CallBack(doMyTxtSave2Azure);
                this.Invoke(method, new object[] { txtUrl, data });
                return;
            }
            // The query string after the first '?' is removed, so txtUrl is expected to contain
            // one. The text is then uploaded to the bare address through UpLoadTextBy.
            txtUrl = txtUrl.Substring(0, txtUrl.IndexOf("?"));
            ScanStorageHelper.Instance.UpLoadTextBy(txtUrl, data);
        }
        #endregion
        /// <summary>
        /// 获取教师个人信息
        /// </summary>
        /// <returns></returns>
        public string GetTeacherInfo()
        {
            // An empty string, not JSON null, tells the page that no teacher info is loaded.
            if (Global.tempInfo == null)
            {
                return "";
            }
            return JsonConvert.SerializeObject(Global.tempInfo);
        }
        /// <summary>
        /// 获取最大化宽度与高度
        /// </summary>
        /// <returns></returns>
        private Rectangle getCurrentBounds()
        {
            // Keeps the left and top of the screen showing this form and fixes the size at 800 by
            // 600. For a second monitor starting at x 1920, the result is (1920, 0, 800, 600).
            Rectangle r = Screen.FromControl(this).Bounds;
            r.Width = 800;
            r.Height = 600;
            return r;
        }
        #region 直接收藏
        /// <summary>
        /// 直接收藏(华为云)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void doCollectionByHW(string data)
        {
            // Login is checked on the calling thread before anything else. The scan record is read
            // before the task starts, so the task works from that ScanInfo.
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            JObject j = (JObject)JsonConvert.DeserializeObject(data);
            var ScanID = j["ScanID"].ToString();
            var CallBack = j["CallBack"].ToString();
            BRIRAZO.DB.ScanInfo scanInfo = DBHelper.Instance.getScanInfo(ScanID);
            //普通扫描插入到云端
            Task.Factory.StartNew(() =>
            {
                try
                {
                    //文件命名  [guid]
                    string strGuid = IDHelper.GetGuidString();
                    //上传图片路径 学校ID/老师ID/scanimages/文件名
                    string spaceString = string.Format("{0}/{1}/scanimages/{2}.png", Global.currentTeacher.SchoolID, Global.currentTeacher.Teacher.ID, strGuid);

                    // After a successful upload, ScanCreate registers the path as a png with the
                    // local file's size, the image size and the OCR text. The local record is
                    // removed only when ScanCreate returns true, so a rejected scan stays in the
                    // local list.
                    if (ScanStorageHelper.Instance.UpLoadImageByHW(spaceString, scanInfo.FilePath))
                    {
                        bool b = ApiDataHelper.ScanCreate(new ScanEntity
                        {
                            FilePath = spaceString,
                            FileExtensionName = "png",
                            FileSize = FileHelper.GetFileSize(scanInfo.FilePath).ToString(),
                            ImageWidth = scanInfo.ImageWidth,
                            ImageHeight = scanInfo.ImageHeight,
                            Content = scanInfo.WordsLocal
                        }
                        );
                        if (b)
                        {
                            FENVELOR.Utility.DBHelper.Instance.DeleteScanRecord(ScanID);
                        }
                        // Success, a failed upload and an exception each build an IsSuccess and
                        // Message object. It reaches the page only while PageFlag is still
                        // PageFlagLocal.
                        var r = new { IsSuccess = b, Message = b ? "收藏成功，已进入我的扫描库" : "收藏失败" };
                        if (PageFlag == PageFlagLocal)//页面标记切换，不用返回前台显示
                        {
                            web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(r));
                        }
                    }
                    else
                    {
                        var r = new { IsSuccess = false, Message = "收藏失败" };
                        if (PageFlag == PageFlagLocal)//页面标记切换，不用返回前台显示
                        {
                            web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(r));
                        }
                    }
                }
                catch (Exception)
                {
                    var r = new { IsSuccess = false, Message = "收藏失败" };
                    if (PageFlag == PageFlagLocal)//页面标记切换，不用返回前台显示
                    {
                        web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(r));
                    }
                }
            });
        }
        #endregion
        #region 深度扫描
        /// <summary>
        /// 深度识别扫描习题(华为云)
        /// </summary>
        /// <returns></returns>
        public void doDepth(string data)
        {
            // GetThirdIDs is asked first. A failed reply goes back with its OutputMessage, and a
            // result already marked IsDepth is returned whole without running recognition again. A
            // null reply, or one that is not yet deep, falls through to the background
            // recognition.
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            ScanEntity scan = JsonConvert.DeserializeObject<ScanEntity>(data);
            //判断扫描库ID是否存在，如果存在返回数据
            BaseEntity<ScanQuestions> json = ApiDataHelper.GetThirdIDs(scan.ID);
            if (json != null)
            {
                if (!json.IsSuccess)
                {
                    var v1 = new { IsSuccess = false, OutputMessage = json.OutputMessage };
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(v1));
                    return;
                }
                if (json.Data.IsDepth)
                {
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(json));
                    return;
                }
            }
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The cloud image is downloaded into a temp folder under the working
                    // directory, named after the cloud file's base name with .jpg:
                    // scanimages/abc.png becomes temp\abc.jpg.
                    string filePath = scan.FilePath;
                    string guid = Path.GetFileNameWithoutExtension(filePath);
                    string Directory_Temp = string.Format(@"{0}\temp\", Environment.CurrentDirectory);
                    if (!Directory.Exists(Directory_Temp))
                    {
                        Directory.CreateDirectory(Directory_Temp);
                    }
                    string tempFile = string.Format(@"{0}\temp\{1}.jpg", Environment.CurrentDirectory, guid);
                    //下载保存图片到本地
                    ScanStorageHelper.Instance.DownLoadImageFileByHW(filePath, tempFile);
                    // Files over 2,000,000 bytes are passed to zipImage with 1000000 before
                    // recognition. A 2,500,000-byte image goes through zipImage, while a
                    // 1,900,000-byte one is sent as it is.
                    if (FileHelper.GetFileSize(tempFile) > 2000000)
                    {
                        FileHelper.zipImage(tempFile, 1000000);
                    }
                    json = ApiDataHelper.getThirdData(tempFile, scan.ID);
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(json));
                }
                catch (Exception)
                {
                    // The failure reply here is sent only while the local page is shown, whereas
                    // doDepthByHW always sends it.
                    var r = new { IsSuccess = false, Message = "扫描信息深度识别" };
                    if (PageFlag == PageFlagLocal)//页面标记切换，不用返回前台显示
                    {
                        web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(r));
                    }
                }
            });
        }
        /// <summary>
        /// 深度识别扫描习题(华为云)
        /// </summary>
        /// <returns></returns>
        public void doDepthByHW(string data)
        {
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            ScanEntity scan = JsonConvert.DeserializeObject<ScanEntity>(data);
            //判断扫描库ID是否存在，如果存在返回数据
            BaseEntity<ScanQuestions> json = ApiDataHelper.GetThirdIDs(scan.ID);
            if (json != null)
            {
                if (!json.IsSuccess)
                {
                    var v1 = new { IsSuccess = false, OutputMessage = json.OutputMessage };
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(v1));
                    return;
                }
                if (json.Data.IsDepth)
                {
                    // Every double quote in the three text fields is replaced with .TT, for
                    // existing and fresh results alike. A Topic of a"b is sent as a.TTb.
                    foreach (third_question q in json.Data.Questions)
                    {
                        q.Topic = q.Topic.Replace(@"""", ".TT");
                        q.Answer = q.Answer.Replace(@"""", ".TT");
                        q.Analysis = q.Analysis.Replace(@"""", ".TT");
                    }
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(json));
                    return;
                }
            }
            Task.Factory.StartNew(() =>
            {
                try
                {
                    string filePath = scan.FilePath;
                    string guid = Path.GetFileNameWithoutExtension(filePath);
                    string Directory_Temp = string.Format(@"{0}\temp\", Environment.CurrentDirectory);
                    if (!Directory.Exists(Directory_Temp))
                    {
                        Directory.CreateDirectory(Directory_Temp);
                    }
                    string tempFile = string.Format(@"{0}\temp\{1}.jpg", Environment.CurrentDirectory, guid);
                    //下载保存图片到本地
                    ScanStorageHelper.Instance.DownLoadImageFileByHW(filePath, tempFile);
                    if (FileHelper.GetFileSize(tempFile) > 2000000)
                    {
                        FileHelper.zipImage(tempFile, 1000000);
                    }
                    // getBliData is called here where doDepth calls getThirdData. The reply then
                    // gets the same quote replacement as the cached path.
                    json = ApiDataHelper.getBliData(tempFile, scan.ID);
                    foreach (third_question q in json.Data.Questions)
                    {
                        q.Topic = q.Topic.Replace(@"""", ".TT");
                        q.Answer = q.Answer.Replace(@"""", ".TT");
                        q.Analysis = q.Analysis.Replace(@"""", ".TT");
                    }
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(json));
                }
                catch (Exception)
                {
                    var r = new { IsSuccess = false, Message = "扫描信息深度识别" };
                    // Unlike doDepth, the failure reply goes to the callback whichever page is
                    // shown.
                    web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(r));
                }
            });
        }
        /// <summary>
        /// 深度扫描识别习题(华为云)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void doDepthQuestion(string data)
        {
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            // Runs on the calling thread: the question is fetched by ID and serialized back to the
            // callback named in the JSON.
            ThirdIDHtml thirdid = JsonConvert.DeserializeObject<ThirdIDHtml>(data);
            BaseEntity<third_question> json = ApiDataHelper.GetThirdQuestion(thirdid.ID);
            web.ExecuteScriptAsync(thirdid.CallBack, JsonConvert.SerializeObject(json));
        }
        /// <summary>
        /// 深度识别知识点(华为云)
        /// </summary>
        /// <returns></returns>
        public void doDepthTopic(string data)
        {
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            ScanEntity scan = JsonConvert.DeserializeObject<ScanEntity>(data);
            third_question json = ApiDataHelper.GetThirdQuestionsTopic(scan.ID);
            // Topic, Analysis and Answer are serialized one by one and passed to the callback as
            // three separate arguments, in that order.
            web.ExecuteScriptAsync(scan.CallBack, JsonConvert.SerializeObject(json.Topic), JsonConvert.SerializeObject(json.Analysis), JsonConvert.SerializeObject(json.Answer));
        }

        /// <summary>
        /// 习题的Word导出(华为云)
        /// </summary>
        /// <param name="data"></param>
        public void doDepthExportWord(string data)
        {
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doDepthExportWord);
                this.Invoke(method, new object[] { data });
                return;
            }
            // Expects ThirdID, HtmlFilePath, CallBack and Open. Only the exact string "1" in Open
            // turns on the formula-editor step.
            JObject j = (JObject)JsonConvert.DeserializeObject(data);
            var ThirdID = j["ThirdID"].ToString();
            var HtmlFilePath = j["HtmlFilePath"].ToString();
            var CallBack = j["CallBack"].ToString();
            bool bOpen = (j["Open"].ToString() == "1");
            // The HTML is cached as temp\<ThirdID>.html under the working directory, so a second
            // export of the same ID skips the download. If the file is still missing after the
            // download attempt, the page gets a failure and no dialog is shown.
            string FilePath = string.Format(@"{0}\temp\{1}.html", Environment.CurrentDirectory, ThirdID);
            //如果本地temp文件下不存在，则下载
            if (!File.Exists(FilePath))
            {
                FENVELOR.Utility.SpaceStorageHelper.Instance.DownloadAftHtml(HtmlFilePath, FilePath);
            }
            if (!File.Exists(FilePath))
            { web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(new { IsSuccess = false, Message = "未找到html页面" })); return; }
            string outMessage = "";
            //这里是窗体线程
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "请选择要保存的路径";
            saveFileDialog1.Filter = "word文件|*.docx";
            saveFileDialog1.FileName = "深度识别习题";
            // Cancelling the dialog sends no reply. A successful conversion sends its message
            // before the document is opened, and a failed one sends a failure message.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Html2DocxHelper.Html2Word(FilePath, saveFileDialog1.FileName, out outMessage))
                {
                    web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(new { IsSuccess = true, Message = "深度识别习题导出成功" }));
                    Process.Start(saveFileDialog1.FileName);
                    #region 调用公式编辑器
                    if (bOpen)
                    {
                        if (!File.Exists(Config.MipPath))
                        {
                            MessageBox.Show("公式编辑器需要Win10操作系统");
                        }
                        else
                        {
                            Process.Start(Config.MipPath);
                        }
                    }
                    #endregion
                }
                else
                {
                    web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(new { IsSuccess = false, Message = "深度识别习题导出失败" }));
                }
            }
        }

        /// <summary>
        /// 习题的Word导出(华为云)
        /// </summary>
        /// <param name="data"></param>
        public void doDepthExportWordByHW(string data)
        {
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doDepthExportWordByHW);
                this.Invoke(method, new object[] { data });
                return;
            }
            // Same steps as doDepthExportWord, except that a missing HTML file is fetched with
            // DownloadAftHtmlByHW.
            JObject j = (JObject)JsonConvert.DeserializeObject(data);
            var ThirdID = j["ThirdID"].ToString();
            var HtmlFilePath = j["HtmlFilePath"].ToString();
            var CallBack = j["CallBack"].ToString();
            bool bOpen = (j["Open"].ToString() == "1");
            string FilePath = string.Format(@"{0}\temp\{1}.html", Environment.CurrentDirectory, ThirdID);
            //如果本地temp文件下不存在，则下载
            if (!File.Exists(FilePath))
            {
                FENVELOR.Utility.SpaceStorageHelper.Instance.DownloadAftHtmlByHW(HtmlFilePath, FilePath);
            }
            if (!File.Exists(FilePath))
            { web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(new { IsSuccess = false, Message = "未找到html页面" })); return; }
            string outMessage = "";
            //这里是窗体线程
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "请选择要保存的路径";
            saveFileDialog1.Filter = "word文件|*.docx";
            saveFileDialog1.FileName = "深度识别习题";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Html2DocxHelper.Html2Word(FilePath, saveFileDialog1.FileName, out outMessage))
                {
                    web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(new { IsSuccess = true, Message = "深度识别习题导出成功" }));
                    Process.Start(saveFileDialog1.FileName);
                    #region 调用公式编辑器
                    if (bOpen)
                    {
                        if (!File.Exists(Config.MipPath))
                        {
                            MessageBox.Show("公式编辑器需要Win10操作系统");
                        }
                        else
                        {
                            Process.Start(Config.MipPath);
                        }
                    }
                    #endregion
                }
                else
                {
                    web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(new { IsSuccess = false, Message = "深度识别习题导出失败" }));
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 初始化作业篮信息
        /// </summary>
        public void InitTempInfo()
        {
            // Skipped when nobody is logged in. The stored basket is read for a key made by
            // concatenating the teacher's stage and subject IDs as text. A null result or the
            // literal text "null" leaves Global.mBasket and the panel as they were.
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                return;
            }
            string stageSubjectID = string.Format("{0}{1}", Global.currentTeacher.Teacher.LearningStageID, Global.currentTeacher.Teacher.SubjectID);
            Global.mBasketContent = DBHelper.Instance.GetBasketContent(stageSubjectID);
            if (Global.mBasketContent == null || Global.mBasketContent.Equals("null"))
            {
                return;
            }
            //判断作业篮是否为空
            Global.mBasket = JsonConvert.DeserializeObject<Basket>(Global.mBasketContent);
            UpdateBasketPanel();
        }

        #region 加入作业篮
        /// <summary>
        /// 刷新作业篮
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void UpdateBasketPanel()
        {
            // Rebuilds Global.listType from the basket, with one entry per part carrying its
            // question count, and writes the total to lblCount. For parts with 3 and 2 questions,
            // the label reads （5） and listType holds two entries.
            if (InvokeRequired)
            {
                JsToFormParamCallBack method = new JsToFormParamCallBack(UpdateBasketPanel);
                this.Invoke(method);
                return;
            }
            int count = 0;//计数
            Global.listType.Clear();
            if (Global.mBasket.Parts.Count > 0)
            {
                for (int i = 0; i < Global.mBasket.Parts.Count; i++)
                {
                    QuestionTypeEntity questionType = new QuestionTypeEntity
                    {
                        ID = Global.mBasket.Parts[i].QuestionTypeID,
                        Name = Global.mBasket.Parts[i].Name,
                        Count = Global.mBasket.Parts[i].Questions.Count
                    };
                    count += Global.mBasket.Parts[i].Questions.Count;
                    Global.listType.Add(questionType);
                }
            }
            lblCount.Text = string.Format("（{0}）", count);//记录习题总数
            ShowQuestionCount();//显示习题数
        }
        /// <summary>
        /// 计算习题数
        /// </summary>
        private int GetQuestionCount()
        {
            // Sums the counts stored in listType, so it reflects the basket as of the last
            // UpdateBasketPanel call.
            int count = 0;
            for (int i = 0; i < Global.listType.Count; i++)
            {
                count += Global.listType[i].Count;
            }
            return count;
        }

        /// <summary>
        /// 显示习题个数
        /// </summary>
        private void ShowQuestionCount()
        {
            // With no parts the buttons and list are hidden and the panel shrinks to a fixed 95
            // pixels. Otherwise each part gets a 20-pixel row: for 3 parts the list is 60 high,
            // pnlBasket 165 and pnlBasketMain 175.
            if (Global.listType.Count == 0)
            {
                btnBasketEmpty.Visible = false;
                btnHomework.Visible = false;
                btnEnterExamcenter.Visible = false;
                pnlBasketList.Visible = false;
                lblBastetHint.Text = Global.BASKET_HINT_EMPTY;
                //调整位置
                pnlBasket.Height = 95;
                pnlBasketMain.Height = pnlBasket.Height + 5;
                return;
            }
            int count = GetQuestionCount();
            // The total from listType fills the first slot of the hint format, and the fixed text
            // 易 fills the other two.
            lblBastetHint.Text = string.Format(Global.BASKET_HINT_INFO, count, "易", "易");
            btnBasketEmpty.Visible = true;
            btnHomework.Visible = true;
            btnEnterExamcenter.Visible = true;

            pnlBasketList.Height = Global.listType.Count * 20;
            //调整位置
            pnlBasket.Height = pnlBasketList.Height + 105;
            pnlBasketMain.Height = pnlBasket.Height + 10;
            //添加习题类型
            pnlBasketList.Controls.Clear();
            for (int i = 0; i < Global.listType.Count; i++)
            {
                ExamQuestionTypeControl examQuestionTypeControl = new ExamQuestionTypeControl(Global.listType[i], count);
                // Row size and font follow the DPI stored by the Load handler: 280 by 20 at 96 or
                // 120 DPI, and 300 by 30 at 144 or more. Rows are placed 20 pixels apart in every
                // case.
                if (Program.SysDpi.dpiX == 96 || Program.SysDpi.dpiX == 120)
                {
                    examQuestionTypeControl.Size = new System.Drawing.Size(280, 20);
                    //设置文本框字体
                    Font drawFont = new Font("宋体", 9);
                    examQuestionTypeControl.Font = drawFont;
                }
                else if (Program.SysDpi.dpiX >= 144)
                {
                    examQuestionTypeControl.Size = new System.Drawing.Size(300, 30);
                    //设置文本框字体
                    Font drawFont = new Font("宋体", 7);
                    examQuestionTypeControl.Font = drawFont;
                }
                examQuestionTypeControl.Location = new System.Drawing.Point(0, 20 * i);
                // Each row's delete event goes to ClickDel, which removes the whole part for that
                // question type.
                examQuestionTypeControl.OnClickedDel += ClickDel;
                pnlBasketList.Controls.Add(examQuestionTypeControl);
            }
            //开启显示
            pnlBasketList.Visible = true;
        }
        /// <summary>
        /// 进入作业篮
        /// </summary>
        /// <param name="data"></param>
        public void doAddQuestion(BasketAdd questionAdd)
        {
            // The question joins the first part whose QuestionTypeID matches. If none matches, a
            // new part is built from the type fields of questionAdd and appended. Either way the
            // panel is redrawn, and the whole basket is then saved as JSON so the stored copy
            // matches memory after each add.
            bool isExsit = false;
            if (Global.mBasket.Parts.Count > 0)
            {
                //判断当前作业篮里是否含有该Part，如果有则插入到Part，如果没有则新建Part，插入到作业篮
                foreach (BasketPart bp in Global.mBasket.Parts)
                {
                    if (bp.QuestionTypeID == questionAdd.QuestionTypeID)
                    {
                        BasketQuestion q = new BasketQuestion
                        {
                            DifficaltID = questionAdd.DifficaltID,
                            DifficaltName = questionAdd.DifficaltName,
                            Ability = questionAdd.Ability,
                            Score = questionAdd.Score,
                            HasPictureTopic = questionAdd.HasPictureTopic,
                            HasPictureAnswer = questionAdd.HasPictureAnswer,
                            HasPictureAnalysis = questionAdd.HasPictureAnalysis,
                            Chapters = questionAdd.Chapters,
                            Knowledges = questionAdd.Knowledges,
                            Topic = questionAdd.Topic,
                            Answer = questionAdd.Answer,
                            Analysis = questionAdd.Analysis,
                            QuestionTypeID = questionAdd.QuestionTypeID,
                            callback = questionAdd.callback,
                            QuestionSource = questionAdd.QuestionSource,
                            IsAuto = questionAdd.IsAuto,
                            SubQuestions = questionAdd.SubQuestions
                        };
                        bp.Questions.Add(q);
                        isExsit = true;
                        break;
                    }
                }
            }
            //如果当前作业篮里没有该习题，则新增习题Part
            if (!isExsit)
            {
                BasketQuestion q = new BasketQuestion
                {
                    DifficaltID = questionAdd.DifficaltID,
                    DifficaltName = questionAdd.DifficaltName,
                    Ability = questionAdd.Ability,
                    Score = questionAdd.Score,
                    HasPictureTopic = questionAdd.HasPictureTopic,
                    HasPictureAnswer = questionAdd.HasPictureAnswer,
                    HasPictureAnalysis = questionAdd.HasPictureAnalysis,
                    Chapters = questionAdd.Chapters,
                    Knowledges = questionAdd.Knowledges,
                    Topic = questionAdd.Topic,
                    Answer = questionAdd.Answer,
                    Analysis = questionAdd.Analysis,
                    QuestionTypeID = questionAdd.QuestionTypeID,
                    callback = questionAdd.callback,
                    QuestionSource = questionAdd.QuestionSource,
                    IsAuto = questionAdd.IsAuto,
                    SubQuestions = questionAdd.SubQuestions
                };
                BasketPart bp = new BasketPart
                {
                    Name = questionAdd.Name,
                    Description = questionAdd.Description,
                    QuestionTypeID = questionAdd.QuestionTypeID,
                    QuestionTypeName = questionAdd.QuestionTypeName,
                    IsAuto = questionAdd.IsAuto,
                    Questions = new List<BasketQuestion>()
                };
                bp.Questions.Add(q);
                if (Global.mBasket.Parts == null)
                {
                    Global.mBasket.Parts = new List<BasketPart>();
                }
                Global.mBasket.Parts.Add(bp);
            }
            UpdateBasketPanel();
            //更新作业题篮信息
            DBHelper.Instance.UpdateBasketContent(JsonConvert.SerializeObject(Global.mBasket));
        }

        /// <summary>
        /// 删除习题
        /// </summary>
        /// <param name="arg"></param>
        public void ClickDel(QuestionTypeEntity questionType)
        {
            // A confirmed delete removes the matching part, and the owner form clears that
            // question type. The break right after Remove stops the foreach before it advances
            // over the changed list. The dropdown is hidden afterwards whether or not the user
            // confirmed.
            if (DialogResult.OK == MessageBox.Show(string.Format("确定要清空\"{0}\" 吗?", questionType.Name, questionType.ID), Program.BRIRAZO_MSGNotify
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Question) && Global.mBasket.Parts.Count > 0)
            {
                foreach (BasketPart bp in Global.mBasket.Parts)
                {
                    if (bp.QuestionTypeID == questionType.ID)
                    {
                        Global.mBasket.Parts.Remove(bp);
                        //清除右侧的习题类型
                        (this.Owner as FrmMain).CleanExamType(bp.QuestionTypeID.ToString());
                        break;
                    }
                }
                UpdateBasketPanel();
                DBHelper.Instance.UpdateBasketContent(JsonConvert.SerializeObject(Global.mBasket));
            }
            pnlBasketMain.Visible = false;
        }
        #endregion
        #region 扫描Basket的事件
        /// <summary>
        /// Visible on a child control reports false while its parent is hidden, so this runs
        /// whenever pnlBasketMain is hidden. It right-aligns the dropdown with the basket icon just
        /// below the top strip: with the icon at left 945, width 150 and the panel 300 wide, Left
        /// becomes 795.
        /// </summary>
        private void picBasket_MouseMove(object sender, MouseEventArgs e)
        {
            if (pnlBasket.Visible == false)
            {
                pnlBasketMain.Left = picBasket.Left + picBasket.Width - pnlBasketMain.Width;
                pnlBasketMain.Top = pnlTop.Height;
                pnlBasketMain.Visible = true;
                return;
            }
        }
        /// <summary>
        /// 进入考点中心
        /// </summary>
        /// <param name="data"></param>
        private void btnEnterExamcenter_Click(object sender, EventArgs e)
        {
            // The basket's stage-subject is copied into the exam-center info with EnterType 1.
            // Both global flags are set before the owner form switches to the exam center.
            Global.examCenterInfo.LearningStageSubjectID = Global.mBasket.LearningStageSubjectID;
            Global.examCenterInfo.LearningStageSubjectName = Global.mBasket.LearningStageSubjectName;
            Global.examCenterInfo.EnterType = 1;
            pnlBasketMain.Visible = false;
            Global.EnterExamCenter = true;
            Global.RefreshExam = true;
            (this.Owner as FrmMain).EnterExamCenter();
        }
        /// <summary>
        /// 更新作业篮习题顺序
        /// </summary>
        private void UpdateQuestionSort()
        {
            // Parts are numbered from 1, and questions are numbered from 1 across the whole
            // basket, not per part. Parts holding 2 and 3 questions get Sort 1 and 2, and their
            // questions get 1 to 5.
            int partSort = 1;//类型排序
            int questionSort = 1;//习题排序
            foreach (var part in Global.mBasket.Parts)
            {
                part.Sort = partSort++;
                foreach (var question in part.Questions)
                {
                    question.Sort = questionSort++;
                }
            }
        }
        /// <summary>
        /// 隐藏控件
        /// </summary>
        private void HidePnlBasket()
        {
            if (pnlBasketMain.Visible)
            {
                pnlBasketMain.Visible = false;
            }
        }
        /// <summary>
        /// The mouse reaches this panel only in the margins around pnlBasket, so leaving the inner
        /// area or moving over the top strip hides the dropdown. picBasket_MouseMove shows it
        /// again.
        /// </summary>
        private void pnlBasketMain_MouseMove(object sender, MouseEventArgs e)
        {
            HidePnlBasket();
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            HidePnlBasket();
        }
        /// <summary>
        /// 作业篮区域边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBasketMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel border on all four sides of the outer dropdown panel.
            ControlPaint.DrawBorder(e.Graphics, pnlBasketMain.ClientRectangle, Global.cBasket, 2, ButtonBorderStyle.Solid,
                  Global.cBasket, 2, ButtonBorderStyle.Solid, Global.cBasket, 2, ButtonBorderStyle.Solid, Global.cBasket,
                  2, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 作业篮区域边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBasket_Paint(object sender, PaintEventArgs e)
        {
            // Paints on pnlBasket using pnlBasketMain's client rectangle, with width 2 only on the
            // top edge, so a single 2-pixel line runs along pnlBasket's top.
            ControlPaint.DrawBorder(e.Graphics, pnlBasketMain.ClientRectangle, Global.cBasket, 0, ButtonBorderStyle.Solid,
                Global.cBasket, 2, ButtonBorderStyle.Solid, Global.cBasket, 0, ButtonBorderStyle.Solid, Global.cBasket,
                0, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// 清空作业篮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBasketEmpty_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. An already empty basket is left untouched, and the
            // dropdown closes in every case.
            if (DialogResult.OK == MessageBox.Show(string.Format("确定要清空作业篮里的所有试题吗？"), Program.BRIRAZO_MSGNotify
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                if (Global.mBasket.Parts.Count > 0)
                {
                    doEmptyBasket();
                }
            }
            pnlBasketMain.Visible = false;
        }
        /// <summary>
        /// 清空作业篮
        /// </summary>
        private void doEmptyBasket()
        {
            // The in-memory basket is emptied, the panel redrawn, the stored copy overwritten, and
            // finally the owner form clears its exam questions, in that order.
            Global.mBasket.Parts.Clear();
            UpdateBasketPanel();
            DBHelper.Instance.UpdateBasketContent(JsonConvert.SerializeObject(Global.mBasket));
            (this.Owner as FrmMain).ClearExamQuestion();
        }
        #endregion

        #region word转化
        /// <summary>
        /// 导出Word习题
        /// </summary>
        /// <param name="data"></param>
        public void doExportWord(string data)
        {
            if (InvokeRequired)
            {
                JsToFormParam1CallBack method = new JsToFormParam1CallBack(doExportWord);
                this.Invoke(method, new object[] { data });
                return;
            }
            // Size and Columns pick the template. Size A4 with Columns "2" gives A42.docx, and any
            // other Columns value gives A4.docx.
            JObject j = (JObject)JsonConvert.DeserializeObject(data);
            var Content = j["Content"].ToString();
            var Size = j["Size"].ToString();
            var Columns = j["Columns"].ToString();
            var CallBack = j["CallBack"].ToString();
            var templateName = Size + ((Columns == "2") ? "2" : "");
            SaveFileDialog _saveFileDialog = new SaveFileDialog();
            _saveFileDialog.RestoreDirectory = true;
            _saveFileDialog.Title = "请选择要保存的路径";
            _saveFileDialog.Filter = "word文件|*.docx";
            _saveFileDialog.FileName = "内容导出";
            // Every outcome, including a cancelled dialog, answers the callback with a single JSON
            // string message.
            if (_saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject("未指定文件，导出失败"));
                return;
            }
            string template = string.Format(@"{0}\Templates\ScanWord\{1}.docx", Environment.CurrentDirectory, templateName);
            // The page HTML is written to a fixed body.html in the template folder, overwriting it
            // on each export, and then converted with the chosen template.
            string bodyHtmlFile = string.Format(@"{0}\Templates\ScanWord\{1}", Environment.CurrentDirectory, "body.html");
            Html2DocxHelper.SaveFile(bodyHtmlFile, Content);
            string outMessage = "";
            if (!Html2DocxHelper.Html2Word(bodyHtmlFile, _saveFileDialog.FileName, template, out outMessage))
            {
                web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject(outMessage));
                return;
            }
            web.ExecuteScriptAsync(CallBack, JsonConvert.SerializeObject("word文件导出成功！"));
        }
        #endregion

        /// <summary>
        /// Word导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWord_Click(object sender, EventArgs e)
        {
            // Sets PageFlag to 0 further down, so replies that check for the local or my-scans
            // page are not sent while the word page is shown.
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                (this.Owner as FrmMain).ShowLogin(false);
                return;
            }
            if (string.IsNullOrEmpty(Global.UserToken))
            {
                return;
            }
            if (_selectedButton == btnWord)
            {
                return;
            }
            LoadUrl(Url_Word);
            ChangeMenuBar(btnWord);
            PageFlag = 0;
        }

        /// <summary>
        /// 作业布置
        /// </summary>
        private void btnHomework_Click(object sender, EventArgs e)
        {
            // Sort numbers are refreshed before the basket is serialized, so the assignment form
            // receives the current order. That form is modal and is disposed once it closes.
            pnlBasketMain.Visible = false;
            UpdateQuestionSort();
            FrmAssignmentNew frmAssignment = new FrmAssignmentNew
            {
                examID = "",
                jsonContent = JsonConvert.SerializeObject(Global.mBasket),
                DesktopBounds = getCurrentBounds()
            };
            frmAssignment.ShowDialog();
            frmAssignment.Dispose();
        }
        #region 释放内存代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private CCWin.SkinControl.SkinPanel pnlMenus;
        private CCWin.SkinControl.SkinButton btnLocalImgScan;
        private CCWin.SkinControl.SkinButton btnLocal;
        private System.Windows.Forms.Panel pnlMain;
        private CCWin.SkinControl.SkinButton btnMy;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.PictureBox picBasket;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Panel pnlBasketMain;
        private System.Windows.Forms.Panel pnlBasket;
        private CCWin.SkinControl.SkinButton btnBasketEmpty;
        private CCWin.SkinControl.SkinButton btnEnterExamcenter;
        private CCWin.SkinControl.SkinButton btnHomework;
        private System.Windows.Forms.Label lblBastetHint;
        private System.Windows.Forms.Panel pnlBasketList;
        private CCWin.SkinControl.SkinButton btnWord;

        /// <summary>
        /// pnlTop docks at the top with the menu and basket icon, and pnlMain fills the rest and
        /// hosts the browser. pnlBasketMain starts hidden and is added first, which puts it in
        /// front of the other two panels when it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScan));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.picBasket = new System.Windows.Forms.PictureBox();
            this.pnlMenus = new CCWin.SkinControl.SkinPanel();
            this.btnWord = new CCWin.SkinControl.SkinButton();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnMy = new CCWin.SkinControl.SkinButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnLocalImgScan = new CCWin.SkinControl.SkinButton();
            this.btnLocal = new CCWin.SkinControl.SkinButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBasketMain = new System.Windows.Forms.Panel();
            this.pnlBasket = new System.Windows.Forms.Panel();
            this.btnBasketEmpty = new CCWin.SkinControl.SkinButton();
            this.btnEnterExamcenter = new CCWin.SkinControl.SkinButton();
            this.btnHomework = new CCWin.SkinControl.SkinButton();
            this.lblBastetHint = new System.Windows.Forms.Label();
            this.pnlBasketList = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBasket)).BeginInit();
            this.pnlMenus.SuspendLayout();
            this.pnlBasketMain.SuspendLayout();
            this.pnlBasket.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTop.BackgroundImage")));
            this.pnlTop.Controls.Add(this.lblCount);
            this.pnlTop.Controls.Add(this.picBasket);
            this.pnlTop.Controls.Add(this.pnlMenus);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1100, 45);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.AutoSize = true;
            this.lblCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCount.ForeColor = System.Drawing.Color.Red;
            this.lblCount.Location = new System.Drawing.Point(1025, 20);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(26, 12);
            this.lblCount.TabIndex = 6;
            this.lblCount.Text = "(0)";
            // 
            // picBasket
            // 
            this.picBasket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBasket.BackColor = System.Drawing.Color.Transparent;
            this.picBasket.Image = ((System.Drawing.Image)(resources.GetObject("picBasket.Image")));
            this.picBasket.Location = new System.Drawing.Point(945, 2);
            this.picBasket.Name = "picBasket";
            this.picBasket.Size = new System.Drawing.Size(150, 49);
            this.picBasket.TabIndex = 5;
            this.picBasket.TabStop = false;
            this.picBasket.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBasket_MouseMove);
            // 
            // pnlMenus
            // 
            this.pnlMenus.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenus.Controls.Add(this.btnWord);
            this.pnlMenus.Controls.Add(this.button3);
            this.pnlMenus.Controls.Add(this.button2);
            this.pnlMenus.Controls.Add(this.btnMy);
            this.pnlMenus.Controls.Add(this.button1);
            this.pnlMenus.Controls.Add(this.btnLocalImgScan);
            this.pnlMenus.Controls.Add(this.btnLocal);
            this.pnlMenus.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlMenus.DownBack = null;
            this.pnlMenus.Location = new System.Drawing.Point(10, 0);
            this.pnlMenus.MouseBack = null;
            this.pnlMenus.Name = "pnlMenus";
            this.pnlMenus.NormlBack = null;
            this.pnlMenus.Size = new System.Drawing.Size(880, 45);
            this.pnlMenus.TabIndex = 3;
            // 
            // btnWord
            // 
            this.btnWord.BackColor = System.Drawing.Color.Transparent;
            this.btnWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWord.BackgroundImage")));
            this.btnWord.BaseColor = System.Drawing.Color.Transparent;
            this.btnWord.BorderColor = System.Drawing.Color.Transparent;
            this.btnWord.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnWord.DownBack = ((System.Drawing.Image)(resources.GetObject("btnWord.DownBack")));
            this.btnWord.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnWord.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnWord.IsDrawBorder = false;
            this.btnWord.IsDrawGlass = false;
            this.btnWord.Location = new System.Drawing.Point(660, 0);
            this.btnWord.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnWord.MouseBack")));
            this.btnWord.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnWord.Name = "btnWord";
            this.btnWord.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnWord.NormlBack")));
            this.btnWord.Size = new System.Drawing.Size(220, 45);
            this.btnWord.TabIndex = 7;
            this.btnWord.UseVisualStyleBackColor = false;
            this.btnWord.Click += new System.EventHandler(this.btnWord_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(595, 22);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(513, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // btnMy
            // 
            this.btnMy.BackColor = System.Drawing.Color.Transparent;
            this.btnMy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMy.BackgroundImage")));
            this.btnMy.BaseColor = System.Drawing.Color.Transparent;
            this.btnMy.BorderColor = System.Drawing.Color.Transparent;
            this.btnMy.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMy.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMy.DownBack = ((System.Drawing.Image)(resources.GetObject("btnMy.DownBack")));
            this.btnMy.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnMy.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnMy.IsDrawBorder = false;
            this.btnMy.IsDrawGlass = false;
            this.btnMy.Location = new System.Drawing.Point(220, 0);
            this.btnMy.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnMy.MouseBack")));
            this.btnMy.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnMy.Name = "btnMy";
            this.btnMy.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnMy.NormlBack")));
            this.btnMy.Size = new System.Drawing.Size(220, 45);
            this.btnMy.TabIndex = 5;
            this.btnMy.UseVisualStyleBackColor = false;
            this.btnMy.Click += new System.EventHandler(this.btnMy_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(432, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // btnLocalImgScan
            // 
            this.btnLocalImgScan.BackColor = System.Drawing.Color.Transparent;
            this.btnLocalImgScan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocalImgScan.BackgroundImage")));
            this.btnLocalImgScan.BaseColor = System.Drawing.Color.Transparent;
            this.btnLocalImgScan.BorderColor = System.Drawing.Color.Transparent;
            this.btnLocalImgScan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLocalImgScan.DownBack = ((System.Drawing.Image)(resources.GetObject("btnLocalImgScan.DownBack")));
            this.btnLocalImgScan.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnLocalImgScan.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnLocalImgScan.IsDrawBorder = false;
            this.btnLocalImgScan.IsDrawGlass = false;
            this.btnLocalImgScan.Location = new System.Drawing.Point(440, 0);
            this.btnLocalImgScan.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnLocalImgScan.MouseBack")));
            this.btnLocalImgScan.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnLocalImgScan.Name = "btnLocalImgScan";
            this.btnLocalImgScan.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnLocalImgScan.NormlBack")));
            this.btnLocalImgScan.Size = new System.Drawing.Size(220, 45);
            this.btnLocalImgScan.TabIndex = 4;
            this.btnLocalImgScan.UseVisualStyleBackColor = false;
            this.btnLocalImgScan.Click += new System.EventHandler(this.btnLocaImgScan_Click);
            // 
            // btnLocal
            // 
            this.btnLocal.BackColor = System.Drawing.Color.Transparent;
            this.btnLocal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocal.BackgroundImage")));
            this.btnLocal.BaseColor = System.Drawing.Color.Transparent;
            this.btnLocal.BorderColor = System.Drawing.Color.Transparent;
            this.btnLocal.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLocal.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLocal.DownBack = ((System.Drawing.Image)(resources.GetObject("btnLocal.DownBack")));
            this.btnLocal.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnLocal.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnLocal.IsDrawBorder = false;
            this.btnLocal.IsDrawGlass = false;
            this.btnLocal.Location = new System.Drawing.Point(0, 0);
            this.btnLocal.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnLocal.MouseBack")));
            this.btnLocal.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnLocal.NormlBack")));
            this.btnLocal.Size = new System.Drawing.Size(220, 45);
            this.btnLocal.TabIndex = 1;
            this.btnLocal.TabStop = false;
            this.btnLocal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLocal.UseVisualStyleBackColor = false;
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.ForeColor = System.Drawing.Color.Red;
            this.pnlMain.Location = new System.Drawing.Point(0, 45);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1100, 548);
            this.pnlMain.TabIndex = 5;
            // 
            // pnlBasketMain
            // 
            this.pnlBasketMain.BackColor = System.Drawing.Color.White;
            this.pnlBasketMain.Controls.Add(this.pnlBasket);
            this.pnlBasketMain.ForeColor = System.Drawing.Color.Transparent;
            this.pnlBasketMain.Location = new System.Drawing.Point(347, 214);
            this.pnlBasketMain.Name = "pnlBasketMain";
            this.pnlBasketMain.Size = new System.Drawing.Size(300, 120);
            this.pnlBasketMain.TabIndex = 6;
            this.pnlBasketMain.Visible = false;
            this.pnlBasketMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBasketMain_Paint);
            this.pnlBasketMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlBasketMain_MouseMove);
            // 
            // pnlBasket
            // 
            this.pnlBasket.BackColor = System.Drawing.Color.White;
            this.pnlBasket.Controls.Add(this.btnBasketEmpty);
            this.pnlBasket.Controls.Add(this.btnEnterExamcenter);
            this.pnlBasket.Controls.Add(this.btnHomework);
            this.pnlBasket.Controls.Add(this.lblBastetHint);
            this.pnlBasket.Controls.Add(this.pnlBasketList);
            this.pnlBasket.ForeColor = System.Drawing.Color.Black;
            this.pnlBasket.Location = new System.Drawing.Point(10, 0);
            this.pnlBasket.Name = "pnlBasket";
            this.pnlBasket.Size = new System.Drawing.Size(280, 118);
            this.pnlBasket.TabIndex = 5;
            this.pnlBasket.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBasket_Paint);
            // 
            // btnBasketEmpty
            // 
            this.btnBasketEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBasketEmpty.BackColor = System.Drawing.Color.Transparent;
            this.btnBasketEmpty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBasketEmpty.BackgroundImage")));
            this.btnBasketEmpty.BaseColor = System.Drawing.Color.Transparent;
            this.btnBasketEmpty.BorderColor = System.Drawing.Color.Transparent;
            this.btnBasketEmpty.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnBasketEmpty.DownBack = ((System.Drawing.Image)(resources.GetObject("btnBasketEmpty.DownBack")));
            this.btnBasketEmpty.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnBasketEmpty.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnBasketEmpty.IsDrawBorder = false;
            this.btnBasketEmpty.IsDrawGlass = false;
            this.btnBasketEmpty.Location = new System.Drawing.Point(196, 29);
            this.btnBasketEmpty.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnBasketEmpty.MouseBack")));
            this.btnBasketEmpty.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnBasketEmpty.Name = "btnBasketEmpty";
            this.btnBasketEmpty.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnBasketEmpty.NormlBack")));
            this.btnBasketEmpty.Size = new System.Drawing.Size(65, 23);
            this.btnBasketEmpty.TabIndex = 5;
            this.btnBasketEmpty.UseVisualStyleBackColor = false;
            this.btnBasketEmpty.Click += new System.EventHandler(this.btnBasketEmpty_Click);
            // 
            // btnEnterExamcenter
            // 
            this.btnEnterExamcenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEnterExamcenter.BackColor = System.Drawing.Color.Transparent;
            this.btnEnterExamcenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnterExamcenter.BackgroundImage")));
            this.btnEnterExamcenter.BaseColor = System.Drawing.Color.Transparent;
            this.btnEnterExamcenter.BorderColor = System.Drawing.Color.Transparent;
            this.btnEnterExamcenter.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnEnterExamcenter.DownBack = ((System.Drawing.Image)(resources.GetObject("btnEnterExamcenter.DownBack")));
            this.btnEnterExamcenter.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnEnterExamcenter.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnEnterExamcenter.IsDrawBorder = false;
            this.btnEnterExamcenter.IsDrawGlass = false;
            this.btnEnterExamcenter.Location = new System.Drawing.Point(13, 78);
            this.btnEnterExamcenter.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnEnterExamcenter.MouseBack")));
            this.btnEnterExamcenter.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnEnterExamcenter.Name = "btnEnterExamcenter";
            this.btnEnterExamcenter.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnEnterExamcenter.NormlBack")));
            this.btnEnterExamcenter.Size = new System.Drawing.Size(121, 39);
            this.btnEnterExamcenter.TabIndex = 7;
            this.btnEnterExamcenter.UseVisualStyleBackColor = false;
            this.btnEnterExamcenter.Click += new System.EventHandler(this.btnEnterExamcenter_Click);
            // 
            // btnHomework
            // 
            this.btnHomework.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHomework.BackColor = System.Drawing.Color.Transparent;
            this.btnHomework.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHomework.BackgroundImage")));
            this.btnHomework.BaseColor = System.Drawing.Color.Transparent;
            this.btnHomework.BorderColor = System.Drawing.Color.Transparent;
            this.btnHomework.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnHomework.DownBack = ((System.Drawing.Image)(resources.GetObject("btnHomework.DownBack")));
            this.btnHomework.DownBaseColor = System.Drawing.Color.Transparent;
            this.btnHomework.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnHomework.IsDrawBorder = false;
            this.btnHomework.IsDrawGlass = false;
            this.btnHomework.Location = new System.Drawing.Point(145, 78);
            this.btnHomework.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnHomework.MouseBack")));
            this.btnHomework.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btnHomework.Name = "btnHomework";
            this.btnHomework.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnHomework.NormlBack")));
            this.btnHomework.Size = new System.Drawing.Size(121, 39);
            this.btnHomework.TabIndex = 6;
            this.btnHomework.UseVisualStyleBackColor = false;
            this.btnHomework.Click += new System.EventHandler(this.btnHomework_Click);
            // 
            // lblBastetHint
            // 
            this.lblBastetHint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(253)))), ((int)(((byte)(207)))));
            this.lblBastetHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.lblBastetHint.Location = new System.Drawing.Point(5, 10);
            this.lblBastetHint.Name = "lblBastetHint";
            this.lblBastetHint.Size = new System.Drawing.Size(270, 15);
            this.lblBastetHint.TabIndex = 1;
            this.lblBastetHint.Text = "您的试题篮中没有试题，赶快加入试题吧！";
            this.lblBastetHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBasketList
            // 
            this.pnlBasketList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBasketList.BackColor = System.Drawing.Color.White;
            this.pnlBasketList.Location = new System.Drawing.Point(0, 55);
            this.pnlBasketList.Name = "pnlBasketList";
            this.pnlBasketList.Size = new System.Drawing.Size(280, 22);
            this.pnlBasketList.TabIndex = 0;
            // 
            // FrmScan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 593);
            this.Controls.Add(this.pnlBasketMain);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmScan";
            this.Text = "扫描库";
            this.Load += new System.EventHandler(this.FrmScan_load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBasket)).EndInit();
            this.pnlMenus.ResumeLayout(false);
            this.pnlBasketMain.ResumeLayout(false);
            this.pnlBasket.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 委托方法
        /// <summary>
        /// 委托函数1参数
        /// </summary>
        /// <param name="data"></param>
        private delegate void JsToFormParam1CallBack(string data);
        /// <summary>
        /// 委托函数2参数
        /// </summary>
        /// <param name="data"></param>
        private delegate void JsToFormParam2CallBack(string data1, string data2);
        /// <summary>
        /// 委托函数
        /// </summary>
        private delegate void JsToFormParamCallBack();
        #endregion
    }
}
