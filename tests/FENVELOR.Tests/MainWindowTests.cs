using System.Linq;
using System.Windows.Forms;
using BRIRAZO.DB;
using FENVELOR.Utility;
using FENVELOR.Wrong;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The main window as Program creates it, on the filled local database: login through its page's dxweb object, then module buttons.</summary>
    [Collection("Global teacher")]
    public class MainWindowTests : IClassFixture<DBHelperTests.Dictionary>
    {
        [Fact]
        public void LoginSetsTheTeacherOnlyWithTheRightPasswordAndShowsTheModules()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                Global.currentTeacher = null;
                Global.UserToken = null;
                Global.mBasket = null;
                // as on a first start, no table of the dictionary is downloaded yet
                foreach (sys_table table in DBHelper.DbBase().Select<sys_table>("from sys_table"))
                {
                    DBHelper.DbBase().Delete("sys_table", table.TableID);
                }

                string refused = main.mInteraction.dxLogin("teacher1", "wrong", "false");
                Assert.Contains("账号或密码错误", refused);
                Assert.Null(Global.currentTeacher);
                System.Func<string, Button> module = text => main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == text);
                Button wrong = module("错题");
                Assert.False(wrong.Visible);

                Assert.Contains("\"IsSuccess\":true", main.mInteraction.dxLogin("teacher1", "123456", "false"));
                Assert.Equal("teacher1", Global.currentTeacher.Teacher.Account);
                Assert.False(string.IsNullOrEmpty(Global.UserToken));
                Assert.Equal(Global.currentTeacher.Teacher.ID, Global.tempInfo.ID);
                // the login has downloaded the whole dictionary before it answers
                Assert.Equal(0, UpdateDirection.UpdateBaseData());

                wrong.PerformClick();
                FrmWrong frmWrong = Application.OpenForms.OfType<FrmWrong>().Single(f => f.Owner == main);
                Assert.True(frmWrong.Visible);
                Assert.Equal(FormBorderStyle.None, frmWrong.FormBorderStyle);

                // the scan window finds the teacher's question basket in the dictionary the login filled
                module("扫描").PerformClick();
                Assert.NotNull(Global.mBasket);
            }
        }
    }
}
