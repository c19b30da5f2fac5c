/*
 * Checks that FrmMarking, shown under an owner form, loads the page named by PageName on the
 * jalrolin scheme and answers that page's dxweb calls. The calls cover the caller's JSON
 * parameter, the school storage tokens and the rewriting of relative image addresses against
 * ServerHost.
 */
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CefSharp.WinForms;
using FENVELOR.Examination;
using FENVELOR.Utility;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>The exam windows FrmExamCreatCard and FrmMarking, opened as FrmMain opens them.</summary>
    public partial class AnswerCardTests
    {
        static AnswerCardTests()
        {
            // The scheme registration Program.Main makes before any window opens.
            RuntimeHelpers.RunClassConstructor(typeof(SchemeHandlerTests).TypeHandle);
        }

        /// <summary>The browser a window has put into its panel.</summary>
        private static ChromiumWebBrowser Web(Form form)
        {
            // Only children of the form's direct controls are searched, and Single() requires
            // exactly one browser there.
            return form.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ChromiumWebBrowser>()).Single();
        }

        [Theory]
        [InlineData("examinationCorrect", "jalrolin://cefsharp/examinationCorrect.html")]
        [InlineData("examinationData", "jalrolin://cefsharp/examinationData.html")]
        public void MarkingOpensItsPageWithTheCallersParam(string pageName, string address)
        {
            using (var owner = new Form())
            {
                var form = new FrmMarking { PageName = pageName, JsonParam = "{\"ExamID\":\"e1\"}" };
                form.Show(owner);

                ChromiumWebBrowser web = Web(form);
                Assert.Equal(address, web.Address);
                // A non-empty body shows the scheme handler actually served the page.
                Assert.True(web.Body.Length > 0);
                // dxGetParam hands back JsonParam exactly as the caller set it.
                Assert.Equal("{\"ExamID\":\"e1\"}", web.CallBoundMethod("dxweb", "dxGetParam"));
            }
        }

        [Fact]
        public void MarkingHandsThePageTheSchoolStorageTokens()
        {
            using (var owner = new Form())
            {
                var form = new FrmMarking { PageName = "examinationData" };
                form.Show(owner);

                ChromiumWebBrowser web = Web(form);
                // The first token must carry a query of the "?sv=" form; the second must contain
                // an /obs/ path.
                Assert.Contains("\"token\":\"?sv=", (string)web.CallBoundMethod("dxweb", "dxPersonToken"));
                Assert.Contains("/obs/", (string)web.CallBoundMethod("dxweb", "getHWSchoolToken"));
                // A relative src gains ServerHost in front: "a.png" becomes ServerHost + "a.png".
                Assert.Equal("<img src=\"" + ConfigHelper.GetAppConfig("ServerHost") + "a.png\">", web.CallBoundMethod("dxweb", "dxPersonFullUrl", "<img src=\"a.png\">", 1));
                // saved content with no image comes back as it was
                Assert.Equal("<p>x + 1</p>", web.CallBoundMethod("dxweb", "dxPersonFullUrl", "<p>x + 1</p>", 1));
            }
        }
    }
}
