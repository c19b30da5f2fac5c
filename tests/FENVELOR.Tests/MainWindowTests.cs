using System.Linq;
using System.Windows.Forms;
using FENVELOR.Utility;
using FENVELOR.Wrong;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The main window as Program creates it: login through its page's dxweb object, then a module button.</summary>
    [Collection("Global teacher")]
    public class MainWindowTests
    {
        [Fact]
        public void LoginSetsTheTeacherOnlyWithTheRightPasswordAndShowsTheModules()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                Global.currentTeacher = null;
                Global.UserToken = null;

                string refused = main.mInteraction.dxLogin("teacher1", "wrong", "false");
                Assert.Contains("账号或密码错误", refused);
                Assert.Null(Global.currentTeacher);
                Button wrong = main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "错题");
                Assert.False(wrong.Visible);

                Assert.Contains("\"IsSuccess\":true", main.mInteraction.dxLogin("teacher1", "123456", "false"));
                Assert.Equal("teacher1", Global.currentTeacher.Teacher.Account);
                Assert.False(string.IsNullOrEmpty(Global.UserToken));
                Assert.Equal(Global.currentTeacher.Teacher.ID, Global.tempInfo.ID);

                wrong.PerformClick();
                FrmWrong frmWrong = Application.OpenForms.OfType<FrmWrong>().Single(f => f.Owner == main);
                Assert.True(frmWrong.Visible);
                Assert.Equal(FormBorderStyle.None, frmWrong.FormBorderStyle);
            }
        }
    }
}
