/*
 * Hosts a Chromium page in a maximized window and exposes a bridge object to the page's script
 * under the name dxweb. Through the bridge the page reads and replaces the shared user token,
 * picks or scans pictures, looks up question types, closes the window and exports the answer card
 * as a .docx file. Bridge calls may arrive on a thread other than the UI thread, so the close,
 * picture-dialog and export methods re-enter themselves on the UI thread before acting. The export
 * methods parse a JSON payload from the page and write working files into card\<examID> under the
 * current directory. They then ask for a save path, convert to Word, report the page count to the
 * server and open the result. LoadUrl must have run before any bridge call, because it creates the
 * bridge and points it at this form.
 */
using BRIRAZO.Utility;
using CefSharp.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using FENVELOR.Properties;
using FENVELOR.Utility;

namespace FENVELOR.Examination
{
    using Resources = FENVELOR.Properties.Resources;
    public class FrmExamCreatCard : Form
    {
        /// <summary>
        /// Page shown in the browser; LoadUrl builds the browser with it when the form loads.
        /// </summary>
        private static string Url_ExamCreatCard = "jalrolin://cefsharp/examinationCreatCard.html";

        /// <summary>
        /// Lets a parameterless method be queued or invoked on the UI thread through BeginInvoke or
        /// Invoke.
        /// </summary>
        private delegate void JsToFormParamCallBack();
        /// <summary>
        /// Carries the JSON payload to the UI thread and brings the export result back through
        /// Invoke.
        /// </summary>
        private delegate bool JsToFormParam1CallBack(string data);

        /// <summary>
        /// Placeholder in the header templates that is replaced with the exam name; only the
        /// first-page and odd-page headers are filled.
        /// </summary>
        private const string FLAG_Exam_Name = "【】考试名称【】";

        /// <summary>
        /// Null until the first LoadUrl call; doChoiseLocalPic treats a null browser the same as a
        /// cancelled dialog.
        /// </summary>
        private ChromiumWebBrowser web;
        /// <summary>
        /// Held in a field so the bridge object bound to the page lives as long as the form does.
        /// </summary>
        JSInteractionObj mInteraction;
        

        /// <summary>
        /// Object bound to the page script; each public member not marked JavascriptIgnore is
        /// callable from script, and most of them forward to mOwner, so SetOwner must have been
        /// called first.
        /// </summary>
        public class JSInteractionObj
        {
            // Chromium浏览器引用
            [CefSharp.JavascriptIgnore]
            public ChromiumWebBrowser mChromeBrowser { get; set; }

            // 窗体引用
            public FrmExamCreatCard mOwner { get; set; }

            public void SetOwner(FrmExamCreatCard f)
            {
                mOwner = f;
            }

            [CefSharp.JavascriptIgnore]
            public void SetChromeBrowser(ChromiumWebBrowser b)
            {
                mChromeBrowser = b;
            }

            // 获取新的Token
            public string dxGetNewToken()
            {
                // The token lives in Global.UserToken, so the page and the rest of the program
                // share one value, and a token written through dxSetNewToken is what later reads
                // return.
                return Global.UserToken;
            }

            public void dxSetNewToken(string data)
            {
                Global.UserToken = data;
            }

            //获取考试ID
            public string dxExamID()
            {
                // Wraps the form's examID field in an object; for example examID "42" gives
                // {"examID":"42"}, and an unassigned field gives {"examID":null}.
                return JsonConvert.SerializeObject(new { examID = mOwner.examID });
            }

            // 生成答题卡
            public bool dxCreateDocx(string data)
            {
                // True only when a .docx was written; a cancelled save dialog, failed Office
                // check, failed QR code or failed conversion all give false.
                return mOwner.doCreateDocx(data);
            }
            public bool dxCreateDocxA3(string data)
            {
                return mOwner.doCreateDocxA3(data);
            }

            public bool dxCreateDocxA4(string data)
            {
                return mOwner.doCreateDocxA4(data);
            }

            public string getPersonToken()
            {
                return SpaceStorageHelper.Instance.getSchoolToken();
            }

            public string getHWSchoolToken()
            {
                return HuaweiObs.getHWSchoolInfo();
            }

            public string dxSelectLocalPic()
            {
                // doChoiseLocalPic waits for the dialog to close, so the field read next already
                // holds this pick: a copied temp path, or an empty string on cancel.
                mOwner.doChoiseLocalPic();
                return mOwner.ChoiseLocalPic;
            }

            public string dxSelectScanPic()
            {
                // doScanPic runs on the calling thread without marshaling, and it reports its
                // result through the same ChoiseLocalPic field.
                mOwner.doScanPic();
                return mOwner.ChoiseLocalPic;
            }

            // 导入图片结束
            public void dxFinish()
            {
                // doFinish queues the close with BeginInvoke, so this call returns to the page
                // without waiting for the window to close.
                mOwner.doFinish();
            }
            public string dxQuestionType(string data)
            {
                // Expects a JSON object with the key StageSubjectid. Non-object JSON makes the as
                // cast yield null, and a missing key makes the indexer yield null; either way the
                // next line throws.
                var dataObj = Newtonsoft.Json.JsonConvert.DeserializeObject(data) as Newtonsoft.Json.Linq.JObject;
                string StageSubjectId = dataObj["StageSubjectid"].ToString();
                return DBHelper.Instance.JsonQuestionType(StageSubjectId);
            }
        }

        // 新建试卷Form实例
        public FrmExamCreatCard()
        {
            InitializeComponent();
        }

        // 事件Form_Load
        private void FrmExamCreatCard_Load(object sender, EventArgs e)
        {
            // The first call creates the browser; it does not just navigate.
            LoadUrl(Url_ExamCreatCard);
        }

        // 关闭窗体
        private void doFinish()
        {
            // Close must run on the UI thread. BeginInvoke queues it without blocking the script
            // thread that made the call.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack d = new JsToFormParamCallBack(doFinish);
                this.BeginInvoke(d);
            }
            else
            {
                this.Close();
            }
        }

        // 加载URL
        private void LoadUrl(String url)
        {
            // The first call builds the browser, binds the bridge and places the browser in
            // pnlMain. Later calls only navigate the existing browser, so the same bridge stays
            // bound.
            if (web == null)
            {
                web = new ChromiumWebBrowser(url);
                web.Dock = DockStyle.Fill;
                web.BackColor = Color.White;
                mInteraction = new JSInteractionObj();
                mInteraction.SetOwner(this);
                mInteraction.SetChromeBrowser(web);
                // Page script reaches the bridge object under the name dxweb.
                web.RegisterJsObject("dxweb", mInteraction, true);
                web.Parent = pnlMain;
                web.MenuHandler = new Utility.MenuHandler();
            }
            else
            {
                web.Load(url);
            }

        }

        /// <summary>
        /// Result slot shared by doChoiseLocalPic and doScanPic and read by the bridge right after
        /// either call. It holds a copied temp file path, or an empty string when nothing was
        /// chosen.
        /// </summary>
        public string ChoiseLocalPic;
        public string examID;
        public string jsonContent;

        // 导入本地图片
        public void doChoiseLocalPic()
        {
            // Invoke, unlike BeginInvoke, blocks the caller until the dialog is done, which is
            // what lets dxSelectLocalPic read ChoiseLocalPic straight after.
            if (this.InvokeRequired)
            {
                JsToFormParamCallBack d = new JsToFormParamCallBack(doChoiseLocalPic);
                this.Invoke(d);
            }
            else
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.RestoreDirectory = true;
                dlg.Title = "请选择要插入的本地图片";
                dlg.Filter = "图片文件|*.jpg;*.bmp;*.png";
                if (dlg.ShowDialog() == DialogResult.OK && web != null)
                {
                    string FilePath = dlg.FileName;
                    // A fresh GUID name keeps the original extension, for example
                    // <currentdir>\temp\<guid>.png. This keeps repeated picks of the same file
                    // from colliding, since File.Copy throws when the target already exists.
                    ChoiseLocalPic =
                        string.Format("{0}\\temp\\{1}{2}", Environment.CurrentDirectory, Guid.NewGuid(),
                            Path.GetExtension(FilePath));
                    Directory.CreateDirectory(Environment.CurrentDirectory + "\\temp"); // temp 文件夹此前可能不存在
                    File.Copy(FilePath, ChoiseLocalPic);
                }
                else
                {
                    // Reached on cancel or when the browser has not been created.
                    ChoiseLocalPic = "";
                }
                dlg.Dispose();
            }
        }

        // 扫描图片

        public void doScanPic()
        {
            // The scan helper supplies a path. An empty string or a path that no longer exists
            // both mean no picture.
            string ChoiseFilePath= ScanHelper.Instance.getScanImageFile();
            if (ChoiseFilePath == "" || !File.Exists(ChoiseFilePath))
            {
                ChoiseLocalPic ="";
            }
            else
            {
                ChoiseLocalPic =
                    string.Format("{0}\\temp\\{1}{2}", Environment.CurrentDirectory, Guid.NewGuid(),
                        Path.GetExtension(ChoiseFilePath));
                Directory.CreateDirectory(Environment.CurrentDirectory + "\\temp"); // temp 文件夹此前可能不存在
                File.Copy(ChoiseFilePath, ChoiseLocalPic);

            }
        }
        /// <summary>
        /// word版答题卡生成--横版
        /// </summary>
        public bool doCreateDocx(string data)
        {
            // Export flow: check for Office, parse the payload, write the QR code, header image,
            // body HTML and three header HTML files, ask for a save path, convert, report the page
            // count, then open the file.
            bool retval = false;
            if (this.InvokeRequired)
            {
                var d = new JsToFormParam1CallBack(doCreateDocx);
                // Invoke returns object, so the UI-thread result is cast back to bool to reach the
                // script caller.
                retval = (bool)this.Invoke(d, new object[] { data });
            }
            else
            {
                RegistryHelper rh = new RegistryHelper();
                // Stops before any working file is written when the Office check fails.
                if(!rh.ExistOffice())
                {
                    MessageBox.Show(@"未检测到机器上安装Microsoft Word软件，不能导出word文件。");
                    return false;
                }
                // The payload needs the keys examID, examName and content. A missing key makes the
                // JObject indexer yield null, and ToString on it then throws.
                var dataObj = Newtonsoft.Json.JsonConvert.DeserializeObject(data) as Newtonsoft.Json.Linq.JObject;
                string examId = dataObj["examID"].ToString();
                string examName = dataObj["examName"].ToString();
                string Content = dataObj["content"].ToString();
                // Fixed paper size passed to Covert2Word for this layout.
                string paperSize = "A4";
                // 二维码等图片经 GDI+ 保存，它不转换路径分隔符，故用本机的分隔符
                string cardDir = Path.Combine(Environment.CurrentDirectory, "card", examId) + Path.DirectorySeparatorChar;
                // cardDir ends with a separator, so file names below are joined by plain
                // concatenation, for example <currentdir>\card\17\QRCode.png.
                if (!Directory.Exists(cardDir))
                {
                    Directory.CreateDirectory(cardDir);
                }

                string qrcodePath = cardDir + "QRCode.png";
                // The QR image is generated from examId into the card folder before conversion.
                var qrcodeResult = QrCodeHelper.CreateQrCode(examId, qrcodePath);
                if (!qrcodeResult)
                {
                    MessageBox.Show(@"二维码图片生成失败。");
                    return false;
                }
                var srcImgTop = Resources.images_word_top;
                string imgTopPath = cardDir + "word_top.png";
                // The resource image is written to disk for the conversion to use and then
                // disposed.
                srcImgTop.Save(imgTopPath);
                srcImgTop.Dispose();

                string srcPath = cardDir + "body.html";
                Html2DocxHelper.SaveFile(srcPath, Content);

                string txtFL = Resources.html_exam_headerfirst;
                
                // The exam name goes into the first-page header; the even-page header below is
                // saved unchanged.
                txtFL = txtFL.Replace(FLAG_Exam_Name, examName);
                string srcPathFL = cardDir + "headerfirst.html";
                Html2DocxHelper.SaveFile(srcPathFL, txtFL);


                string txtHE = Resources.html_exam_headereven;
                string srcPathHE = cardDir + "headereven.html";
                Html2DocxHelper.SaveFile(srcPathHE, txtHE);

                string txtHO = Resources.html_exam_headerodd;
                txtHO = txtHO.Replace(FLAG_Exam_Name, examName);
                string srcPathHO = cardDir + "headerodd.html";
                Html2DocxHelper.SaveFile(srcPathHO, txtHO);

                string errMsg="";
                string pageCount = "";
                SaveFileDialog docxDialog = new SaveFileDialog();
                docxDialog.RestoreDirectory = true;
                docxDialog.Title = "请选择要保存的路径";
                docxDialog.Filter = "word文件|*.docx";
                // The save dialog proposes the exam name as the default file name.
                docxDialog.FileName = examName;
                if (docxDialog.ShowDialog() == DialogResult.OK)
                {
                    // Covert2Word takes the body and three header files and returns the page count
                    // as a string through pageCount.
                    retval = Html2DocxHelper.Covert2Word(srcPath, srcPathFL, srcPathHE, srcPathHO, docxDialog.FileName, paperSize,out errMsg,out pageCount);
                    if(!retval)
                    {
                        MessageBox.Show(@"答题卡生成失败!"+errMsg);
                        return false;
                    }

                    string reqErrMsg = "";
                    try
                    {
                        // Runs only after a successful conversion. A failed page-count update or a
                        // failure to open the file is logged and does not change the result.
                        if (!ApiDataHelper.UpdateCardPages(examId, pageCount, out reqErrMsg))
                        {
                            NLogHelper.Error("答题卡页数更新失败：" + reqErrMsg);
                        }
                        // 打开文件在页数更新之后：没有关联查看程序时 Process.Start 抛出异常
                        System.Diagnostics.Process.Start(docxDialog.FileName);
                    }
                    catch (Exception err)
                    {
                        NLogHelper.Error("答题卡页数更新失败：" + err.Message);
                    }

                    // The .docx was written, so the export reports success even if the server
                    // update failed.
                    return true;
                }
                
            }
            // Reached when the save dialog is cancelled (false), or with the value returned
            // through Invoke.
            return retval;
        }

        /// <summary>
        /// Same flow as doCreateDocx without the header files; the payload's template value goes to
        /// Covert2WordA3 instead.
        /// </summary>
        public bool doCreateDocxA3(string data)
        {
            bool retval = false;
            if (this.InvokeRequired)
            {
                var d = new JsToFormParam1CallBack(doCreateDocxA3);
                retval = (bool)this.Invoke(d, new object[] { data });
            }
            else
            {
                RegistryHelper rh = new RegistryHelper();
                if (!rh.ExistOffice())
                {
                    MessageBox.Show(@"未检测到机器上安装Microsoft Word软件，不能导出word文件。");
                    return false;
                }
                var dataObj = Newtonsoft.Json.JsonConvert.DeserializeObject(data) as Newtonsoft.Json.Linq.JObject;
                string examId = dataObj["examID"].ToString();
                string examName = dataObj["examName"].ToString();
                string Content = dataObj["content"].ToString();
                // This export also requires a template key in the payload.
                string template = dataObj["template"].ToString();
                // 二维码等图片经 GDI+ 保存，它不转换路径分隔符，故用本机的分隔符
                string cardDir = Path.Combine(Environment.CurrentDirectory, "card", examId) + Path.DirectorySeparatorChar;
                if (!Directory.Exists(cardDir))
                {
                    Directory.CreateDirectory(cardDir);
                }

                string qrcodePath = cardDir + "QRCode.png";
                var qrcodeResult = QrCodeHelper.CreateQrCode(examId, qrcodePath);
                if (!qrcodeResult)
                {
                    MessageBox.Show(@"二维码图片生成失败。");
                    return false;
                }
                var srcImgTop = Resources.images_word_top;
                string imgTopPath = cardDir + "word_top.png";
                srcImgTop.Save(imgTopPath);
                srcImgTop.Dispose();

                string srcPath = cardDir + "body.html";
                Html2DocxHelper.SaveFile(srcPath, Content);

                string errMsg = "";
                var pageCount = "";
                SaveFileDialog docxDialog = new SaveFileDialog();
                docxDialog.RestoreDirectory = true;
                docxDialog.Title = "请选择要保存的路径";
                docxDialog.Filter = "word文件|*.docx";
                docxDialog.FileName = examName;
                if (docxDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only the body file, the target path and the template are passed; any header
                    // content comes from the template side.
                    retval = Html2DocxHelper.Covert2WordA3(srcPath, docxDialog.FileName, template, out errMsg,out pageCount);
                    if (!retval)
                    {
                        MessageBox.Show(@"答题卡生成失败!" + errMsg);
                        return false;
                    }

                    var reqErrMsg = "";
                    try
                    {
                        if (!ApiDataHelper.UpdateCardPages(examId, pageCount, out reqErrMsg))
                        {
                            NLogHelper.Error("答题卡页数更新失败：" + reqErrMsg);
                        }
                        // 打开文件在页数更新之后：没有关联查看程序时 Process.Start 抛出异常
                        System.Diagnostics.Process.Start(docxDialog.FileName);
                    }
                    catch (Exception err)
                    {
                        NLogHelper.Error("答题卡页数更新失败：" + err.Message);
                    }
                    return true;
                }

            }
            return retval;
        }
        /// <summary>
        /// word版答题卡生成--竖版
        /// </summary>
        public bool doCreateDocxA4(string data)
        {
            // Same flow as doCreateDocxA3 except that no QR code is generated before the header
            // image is written.
            bool retval = false;
            if (this.InvokeRequired)
            {
                var d = new JsToFormParam1CallBack(doCreateDocxA4);
                retval = (bool)this.Invoke(d, new object[] { data });
            }
            else
            {
                RegistryHelper rh = new RegistryHelper();
                if (!rh.ExistOffice())
                {
                    MessageBox.Show(@"未检测到机器上安装Microsoft Word软件，不能导出word文件。");
                    return false;
                }
                // Needs the keys examID, examName, content and template, all non-null.
                var dataObj = Newtonsoft.Json.JsonConvert.DeserializeObject(data) as Newtonsoft.Json.Linq.JObject;
                string examId = dataObj["examID"].ToString();
                string examName = dataObj["examName"].ToString();
                string Content = dataObj["content"].ToString();
                string template = dataObj["template"].ToString();
                // 二维码等图片经 GDI+ 保存，它不转换路径分隔符，故用本机的分隔符
                string cardDir = Path.Combine(Environment.CurrentDirectory, "card", examId) + Path.DirectorySeparatorChar;
                if (!Directory.Exists(cardDir))
                {
                    Directory.CreateDirectory(cardDir);
                }
                var srcImgTop = Resources.images_word_top;
                string imgTopPath = cardDir + "word_top.png";
                srcImgTop.Save(imgTopPath);
                srcImgTop.Dispose();

                string srcPath = cardDir + "body.html";
                Html2DocxHelper.SaveFile(srcPath, Content);

                string errMsg = "";
                var pageCount = "";
                SaveFileDialog docxDialog = new SaveFileDialog();
                docxDialog.RestoreDirectory = true;
                docxDialog.Title = "请选择要保存的路径";
                docxDialog.Filter = "word文件|*.docx";
                docxDialog.FileName = examName;
                if (docxDialog.ShowDialog() == DialogResult.OK)
                {
                    retval = Html2DocxHelper.Covert2WordA3(srcPath, docxDialog.FileName, template, out errMsg,out pageCount);
                    if (!retval)
                    {
                        MessageBox.Show(@"答题卡生成失败!" + errMsg);
                        return false;
                    }

                    var reqErrMsg = "";
                    try
                    {
                        // As in the other exports, any failure here is logged and the method still
                        // returns true.
                        if (!ApiDataHelper.UpdateCardPages(examId, pageCount, out reqErrMsg))
                        {
                            NLogHelper.Error("答题卡页数更新失败：" + reqErrMsg);
                        }
                        // 打开文件在页数更新之后：没有关联查看程序时 Process.Start 抛出异常
                        System.Diagnostics.Process.Start(docxDialog.FileName);
                    }
                    catch (Exception err)
                    {
                        NLogHelper.Error("答题卡页数更新失败：" + err.Message);
                    }
                    return true;
                }

            }
            return retval;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components before the base form cleans up its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExamCreatCard));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.AntiqueWhite;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(835, 586);
            this.pnlMain.TabIndex = 17;
            // 
            // FrmExamCreatCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 586);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmExamCreatCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "创建答题卡";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmExamCreatCard_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlMain;
        private System.ComponentModel.IContainer components;
        List<string> tmpAzureFile = new List<string>();
    }

    /// <summary>
    /// 每项是否启用操作
    /// </summary>
    public class OperEnable
    {
        //菜单项的名称
        public string Name { get; set; }
        //菜单项是否启用
        public bool Enable { get; set; }
    }
}
