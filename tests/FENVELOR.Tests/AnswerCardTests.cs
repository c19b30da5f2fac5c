using System.Net;
using FENVELOR.Utility;
using Xunit;

namespace FENVELOR.Tests
{
    public partial class AnswerCardTests
    {
        [Fact]
        public void UpdateCardPagesIsRecordedByTheServer()
        {
            Assert.True(ApiDataHelper.UpdateCardPages("exam-12", "3", out string err), err);

            string reply = new WebClient().DownloadString(Global.ServerHost + "api/v1/exam/cardpages?examId=exam-12");
            Assert.Contains("\"Data\":3", reply);
        }
    }
}
