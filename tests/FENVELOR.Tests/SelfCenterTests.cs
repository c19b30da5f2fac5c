/*
 * Opens the personal centre and the wrong-question window the way the main window does, drives
 * them through their bound dxweb methods, and checks Global state, the local database and the
 * scripts sent back. The class also holds helpers that the other test classes reuse: Web finds a
 * window's browser, OnModal answers a blocking dialog from a timer, and ChooseFile fills in a file
 * dialog. The constructor resets Global.currentTeacher and Global.tempInfo before each test. The
 * shared collection keeps these tests from running alongside others that change the same globals.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using FENVELOR.Entity;
using FENVELOR.SchemeHandler;
using FENVELOR.SelfCenter;
using FENVELOR.Utility;
using FENVELOR.Wrong;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.XSSF.UserModel;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>Runs alone, after the others: its windows read the teacher from Global, which other tests set.</summary>
    [CollectionDefinition("Global teacher", DisableParallelization = true)]
    public class GlobalTeacherCollection
    {
    }

    /// <summary>The personal centre and the wrong-question window, opened as FrmMain opens them, on the filled local database.</summary>
    [Collection("Global teacher")]
    public class SelfCenterTests : IClassFixture<DBHelperTests.Dictionary>
    {
        public SelfCenterTests()
        {
            var settings = new CefSettings();
            settings.RegisterScheme(new CefCustomScheme { SchemeName = "jalrolin", SchemeHandlerFactory = new SchemeHandlerFactory() });
            Cef.Initialize(settings);
            // Each test starts from this teacher. Tests below change the textbook and name, so the
            // teacher must be set again for every instance.
            Global.currentTeacher = new TeacherLogin { SchoolID = "1001", Teacher = new TeacherEntity { Account = "teacher1", LearningStageName = "初中", TextBookID = "3012-1-7A" } };
            Global.tempInfo = null;
            Global.InitTempInfo();
        }

        private static ChromiumWebBrowser Open(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            form.Show();
            return Web(form);
        }

        /// <summary>
        /// Depth-first search: returns the control itself if it is a browser. Otherwise it returns
        /// the first browser found among the children, in order, or null if there is none.
        /// </summary>
        internal static ChromiumWebBrowser Web(Control c) => c as ChromiumWebBrowser ?? c.Controls.Cast<Control>().Select(Web).FirstOrDefault(w => w != null);

        /// <summary>Runs call, which opens a modal window (ShowDialog blocks), and hands that window to act from a timer.</summary>
        internal static void OnModal(Action call, Action<Form> act)
        {
            // The timer ticks on the UI thread. ShowDialog inside call keeps pumping messages, so
            // the tick fires while call is blocked. Stopping the timer before act means a later
            // tick cannot act a second time.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (modal != null)
                    {
                        timer.Stop();
                        act(modal);
                    }
                };
                timer.Start();
                // If call shows no modal window, it simply returns and the timer is disposed
                // without act ever running.
                call();
            }
        }

        /// <summary>Mono's file dialog: the file name typed into its box, then Open (or Save).</summary>
        internal static void ChooseFile(Form dialog, string file)
        {
            // The dialog form keeps its FileDialog in a private owner field. If any of these
            // private field names is absent, GetField returns null and the next call throws
            // NullReferenceException.
            object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            ((ComboBox)field("fileNameComboBox")).Text = file;
            ((Button)field("openSaveButton")).PerformClick();
        }

        [Fact]
        public void TextBookAndAccountChangeTheTeacher()
        {
            ChromiumWebBrowser web = Open(new FrmSelfCenter());
            // setTextBook must update both the teacher's textbook and the learning stage name in
            // tempInfo.
            web.CallBoundMethod("dxweb", "setTextBook", "{'LearningStageID':'4','LearningStageName':'高中','SubjectID':'2','SubjectName':'数学','PublisherID':'1','TextBookID':'3012-1-7B'}");
            Assert.Equal("3012-1-7B", Global.currentTeacher.Teacher.TextBookID);
            Assert.Equal("高中", Global.tempInfo.LearningStageName);

            web.CallBoundMethod("dxweb", "dxUpdateSuccess", "{'FullName':'李老师','Account':'teacher9','Email':'t9@example.com'}");
            Assert.Equal("李老师", Global.currentTeacher.Teacher.FullName);
            // The account change must also be written to the user record in the local database.
            Assert.Equal("teacher9", DBHelper.Instance.getUserInfo().UserName);
        }

        [Fact]
        public void ImportedStudentsReachThePage()
        {
            // The table starts in column B under a blank first row, a year heads its third column
            // and a blank row parts the two students.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet();
            // The null entry leaves a blank row. Each row is placed one lower than its index, so
            // the sheet's first row stays empty, and cells start at column index 1 (column B).
            string[][] cells = { new[] { "学号", "姓名" }, new[] { "30001", "李明" }, null, new[] { "30002", "王芳" } };
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] != null)
                {
                    var row = sheet.CreateRow(i + 1);
                    row.CreateCell(1).SetCellValue(cells[i][0]);
                    row.CreateCell(2).SetCellValue(cells[i][1]);
                    // Column D holds 2024 as its heading, then 90 + i. For the students, i = 1
                    // gives 91 and i = 3 gives 93, which the expected JSON repeats.
                    row.CreateCell(3).SetCellValue(i == 0 ? 2024 : 90 + i);
                }
            }
            using (var stream = File.Create(file))
            {
                book.Write(stream);
            }

            ChromiumWebBrowser web = Open(new FrmSelfCenter());
            OnModal(() => web.CallBoundMethod("dxweb", "dxExpertStudent", "{'CallBack':'showStudents'}"), dialog => ChooseFile(dialog, file));
            File.Delete(file);

            string rows = "[{\"学号\":\"30001\",\"姓名\":\"李明\",\"2024\":\"91\"},{\"学号\":\"30002\",\"姓名\":\"王芳\",\"2024\":\"93\"}]";
            // The rows text is serialized a second time, so the callback receives one quoted
            // string rather than an array. The blank row is skipped, and the numeric cells arrive
            // as text.
            Assert.Equal("showStudents(" + JsonConvert.SerializeObject(rows) + ")", web.ExecutedScripts.Last());
        }

        [Theory]
        [InlineData("createClass", null, typeof(FrmSelfCreateClass), SchemeUrl.Url_usercenter_myclass_create)]
        [InlineData("dxAssignmentData", "{'classId':'5001','className':'初一(1)班'}", typeof(FrmSelfAssignmentData), SchemeUrl.Url_usercenter_myclass_workdate)]
        public void ClassPageOpensItsDialog(string method, string data, Type dialogType, string address)
        {
            ChromiumWebBrowser web = Open(new FrmSelfCenter());
            Form opened = null;
            string shown = null;
            // createClass takes no argument, so an empty argument array is passed instead of an
            // array holding null.
            OnModal(() => web.CallBoundMethod("dxweb", method, data == null ? new object[0] : new object[] { data }), dialog =>
            {
                opened = dialog;
                shown = Web(dialog).Address;
                dialog.Close();
            });
            Assert.IsType(dialogType, opened);
            Assert.Equal(address, shown);
        }

        [Fact]
        public void WrongQuestionsGetTheChaptersOfTheTeachersTextbook()
        {
            ChromiumWebBrowser web = Open(new FrmWrong());
            var chapters = JArray.Parse((string)web.CallBoundMethod("dxweb", "dxChapter")).Select(c => (string)c["ID"]);
            // The chapter IDs start with the textbook 3012-1-7A set in the constructor, and the
            // order is part of the check.
            Assert.Equal(new[] { "3012-1-7A-1", "3012-1-7A-1-1", "3012-1-7A-1-2", "3012-1-7A-2" }, chapters);
        }
    }
}
