/*
 * Hosts the main window: a 40-pixel button bar above a content panel holding a Chromium browser,
 * whose pages call back into C# through the object registered as dxweb. Startup shows the login
 * page; Login posts the credentials, fills Global with the token and teacher, refreshes base data,
 * then reveals the module buttons and loads the question page. Each module button opens one
 * borderless form per type, cached in _modules and laid over the content panel; only one stays
 * visible, and LoadPage hides them all so the browser shows again. Moving or resizing the window
 * re-fits the forms and raises eventMoveForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BRIRAZO.Utility;
using CefSharp;
using CefSharp.WinForms;
using FENVELOR.Entity;
using FENVELOR.SchemeHandler;
using FENVELOR.Utility;
using Newtonsoft.Json;
using RestSharp;

namespace FENVELOR
{
    /// <summary>
    /// 主窗体：登录、组卷与考试页面，以及各功能窗体的入口
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 远程调用
        /// <summary>
        /// 主窗体页面的 "dxweb" 对象
        /// </summary>
        public partial class JSInteractionObj
        {
            /// <summary>
            /// Excluded from the JavaScript binding, so pages cannot reach the form itself through
            /// dxweb.
            /// </summary>
            [JavascriptIgnore]
            public FrmMain m_Owner { get; set; }

            public string dxGetNewToken()
            {
                return Global.UserToken;
            }

            /// <summary>
            /// 保存的登录信息，登录页用来填写账号
            /// </summary>
            public string dxGetUserInfo()
            {
                return JsonConvert.SerializeObject(DBHelper.Instance.getUserInfo());
            }

            /// <summary>
            /// 登录：成功时进入功能窗体，失败时返回服务器的提示
            /// </summary>
            public string dxLogin(string account, string password, string savePwd)
            {
                // Returns JSON text with IsSuccess and Message; on success Login has already shown
                // the buttons and started loading the question page.
                return m_Owner.Login(account, password, savePwd);
            }

            /// <summary>
            /// 组卷中心的学段学科与作答类型
            /// </summary>
            public string dxGetExamCenterInfo()
            {
                // Reading the exam center data clears both flags; CleanExamType and
                // ClearExamQuestion set RefreshExam back to true.
                Global.RefreshExam = false;
                Global.EnterExamCenter = false;
                return JsonConvert.SerializeObject(Global.examCenterInfo);
            }
        }
        #endregion

        public delegate void MoveFormHandler();
        /// <summary>
        /// 主窗体移动或改变大小后通知功能窗体
        /// </summary>
        public event MoveFormHandler eventMoveForm;

        private readonly FlowLayoutPanel pnlTop = new FlowLayoutPanel();
        private readonly Panel pnlMain = new Panel();
        /// <summary>
        /// Holds one form per module type; a disposed entry stays until OpenModule replaces it on
        /// the next open.
        /// </summary>
        private readonly Dictionary<Type, Form> _modules = new Dictionary<Type, Form>();
        /// <summary>
        /// Every top-bar button in creation order; each Tag holds the bool that decides whether it
        /// shows after login.
        /// </summary>
        private readonly List<Button> _moduleButtons = new List<Button>();
        private ChromiumWebBrowser web;
        public JSInteractionObj mInteraction;

        public FrmMain()
        {
            Text = "渡学备课小助手";
            Size = new Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 40;
            pnlMain.Dock = DockStyle.Fill;
            Controls.Add(pnlMain);
            // pnlMain is added before pnlTop, so the fill panel takes only the space left under
            // the top bar.
            Controls.Add(pnlTop);
            AddModules();

            // The loading page shows only until the Load handler replaces it with the login page.
            web = new ChromiumWebBrowser(SchemeUrl.Url_user_loading);
            web.Dock = DockStyle.Fill;
            web.Parent = pnlMain;
            mInteraction = new JSInteractionObj { m_Owner = this };
            // m_Owner is set before binding, so every page call can reach this form.
            web.RegisterJsObject("dxweb", mInteraction);
            web.MenuHandler = new Utility.MenuHandler();

            Move += (s, e) => MoveModules();
            Resize += (s, e) => MoveModules();
            // Passes true, so the login URL gets ?auto=1 and the page may sign in with the saved
            // details.
            Load += (s, e) => ShowLogin(true);
            // 再次启动程序时激活本窗体
            if (Program.ProgramStarted != null)
            {
                // The wait repeats (no timeout, not once only): each signal of ProgramStarted
                // maximizes and activates this form on the UI thread.
                RegisteredWaitHandle started = ThreadPool.RegisterWaitForSingleObject(Program.ProgramStarted, (state, timeout) => BeginInvoke(new Action(() =>
                {
                    WindowState = FormWindowState.Maximized;
                    Activate();
                })), null, -1, false);
                // Stops the wait on dispose, so the callback never calls BeginInvoke on a disposed
                // form.
                Disposed += (s, e) => started.Unregister(null);
            }
        }

        /// <summary>
        /// 功能窗体的按钮（FrmMain.Modules.cs）
        /// </summary>
        partial void AddModules();

        private Button AddButton(string text, bool visible, Action click)
        {
            // Always created hidden; the visible flag is only stored in Tag and applied after a
            // successful login.
            Button button = new Button { Text = text, Visible = false, AutoSize = true };
            button.Click += (s, e) => click();
            button.Tag = visible;
            pnlTop.Controls.Add(button);
            _moduleButtons.Add(button);
            return button;
        }

        private void AddModule<T>(string text, bool visible) where T : Form, new()
        {
            AddButton(text, visible, () => OpenModule<T>());
        }

        /// <summary>
        /// 打开功能窗体：无边框、属于主窗体、覆盖主窗体的内容区
        /// </summary>
        public T OpenModule<T>() where T : Form, new()
        {
            Form form;
            // A new instance is made on first open, or when the cached one was disposed, for
            // example closed by the user.
            if (!_modules.TryGetValue(typeof(T), out form) || form.IsDisposed)
            {
                form = new T();
                form.FormBorderStyle = FormBorderStyle.None;
                form.StartPosition = FormStartPosition.Manual;
                // Uses screen coordinates, because an owned form is a top-level window placed on
                // the screen, not a child of pnlMain.
                form.Bounds = pnlMain.RectangleToScreen(pnlMain.ClientRectangle);
                // The method is looked up by name on the concrete type and invoked with no
                // arguments, so it must take no parameters.
                System.Reflection.MethodInfo moved = typeof(T).GetMethod("ParentForm_eventMoveForm");
                if (moved != null)
                {
                    // The handler captures this instance; after a replacement the old handler
                    // stays subscribed but is skipped by the IsDisposed check.
                    eventMoveForm += () => { if (!form.IsDisposed && form.Visible) moved.Invoke(form, null); };
                }
                _modules[typeof(T)] = form;
                // Owned by the main form, so it stays above it and minimizes with it.
                form.Show(this);
            }
            // Keeps a single module visible: every other live form is hidden, which pauses the
            // help video if that form is open.
            foreach (Form other in _modules.Values)
            {
                if (other != form && !other.IsDisposed)
                {
                    HideModule(other);
                }
            }
            // Show is needed again for a cached form that an earlier switch hid.
            form.Show();
            form.BringToFront();
            return (T)form;
        }

        private void MoveModules()
        {
            // Hidden forms are re-fitted too, so each one is in place when shown again.
            foreach (Form form in _modules.Values)
            {
                if (!form.IsDisposed)
                {
                    form.Bounds = pnlMain.RectangleToScreen(pnlMain.ClientRectangle);
                }
            }
            eventMoveForm?.Invoke();
        }

        /// <summary>
        /// 在主窗体的浏览器中打开页面，隐藏功能窗体
        /// </summary>
        private void LoadPage(string url)
        {
            foreach (Form form in _modules.Values)
            {
                if (!form.IsDisposed)
                {
                    HideModule(form);
                }
            }
            web.Load(url);
        }

        /// <summary>
        /// 隐藏功能窗体，帮助视频随之暂停
        /// </summary>
        private static void HideModule(Form form)
        {
            (form as FENVELOR.SelfCenter.FrmSelfVideo)?.PausePlay();
            form.Hide();
        }

        /// <summary>
        /// 显示登录页
        /// </summary>
        /// <param name="autoLogin">页面可用保存的登录信息自动登录</param>
        public void ShowLogin(bool autoLogin)
        {
            // Hides every module button, so only the login page is reachable until Login shows
            // them again.
            foreach (Button button in _moduleButtons)
            {
                button.Visible = false;
            }
            // For example, true loads Url_user_login + "?auto=1", and false loads the bare URL.
            LoadPage(SchemeUrl.Url_user_login + (autoLogin ? "?auto=1" : ""));
        }

        /// <summary>
        /// 登录，成功时设置令牌与当前教师，更新基础数据并显示功能按钮
        /// </summary>
        public string Login(string account, string password, string savePwd)
        {
            RestRequest request = new RestRequest(FENVELOR.Resources.Resources.Teacher_Login, Method.POST);
            request.AddJsonBody(new { Account = account, Password = password });
            BaseEntity<TeacherLogin> result = RestHelper.Instance.Execute<BaseEntity<TeacherLogin>>(request);
            // A null result sends the fixed cannot-connect message; a failed or empty result sends
            // the server's OutputMessage.
            if (result == null || !result.IsSuccess || result.Data == null)
            {
                return JsonConvert.SerializeObject(new { IsSuccess = false, Message = result == null ? "无法连接服务器" : result.OutputMessage });
            }
            Global.UserToken = result.Data.Token;
            Global.currentTeacher = result.Data;
            Global.ShowVideo = result.Data.ShowVideo;
            Global.VideoUrl = result.Data.VideoUrl;
            // Global is filled before UpdateBaseData and InitTempInfo run; tempInfo is cleared
            // first so InitTempInfo starts from empty.
            Global.tempInfo = null;
            UpdateDirection.UpdateBaseData();
            Global.InitTempInfo();
            // savePwd arrives as text and must equal Global.STR_TRUE; the saved record always has
            // Autologin set to STR_FALSE.
            if (savePwd == Global.STR_TRUE)
            {
                DBHelper.Instance.SaveUserInfo(new TeacherLoginInfo { UserName = account, Password = password, SchoolID = result.Data.SchoolID, SchoolName = result.Data.SchoolName, Autologin = Global.STR_FALSE, SavePwd = Global.STR_TRUE });
            }
            // Login is entered through dxweb from the page, so the control changes go through
            // RunOnUI.
            RunOnUI(() =>
            {
                foreach (Button button in _moduleButtons)
                {
                    button.Visible = (bool)button.Tag;
                }
                LoadPage(SchemeUrl.Url_exam_cloudquestion);
            });
            // Invoke waits for the UI work, so this reply is sent only after the buttons are shown
            // and the page load has started.
            return JsonConvert.SerializeObject(new { IsSuccess = true, Message = "" });
        }

        private void RunOnUI(Action action)
        {
            // Invoke blocks the caller until the UI thread has run the action; on the UI thread
            // the action runs directly.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 打开组卷中心（Global.examCenterInfo）
        /// </summary>
        public void EnterExamCenter()
        {
            // The exam center page reads Global.examCenterInfo back through dxGetExamCenterInfo.
            LoadPage(SchemeUrl.Url_exam_examcenter);
        }

        /// <summary>
        /// 组卷页去掉一种题型
        /// </summary>
        public void CleanExamType(string questionTypeID)
        {
            Global.RefreshExam = true;
            // Calls the page function CleanExamType with the id as its argument.
            web.ExecuteScriptAsync("CleanExamType", questionTypeID);
        }

        /// <summary>
        /// 组卷页清空试题
        /// </summary>
        public void ClearExamQuestion()
        {
            Global.RefreshExam = true;
            // Here the script is passed as finished text and runs as written.
            web.ExecuteScriptAsync("ClearExamQuestion()");
        }
    }
}
