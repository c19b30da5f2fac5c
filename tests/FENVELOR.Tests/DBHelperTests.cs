/*
 * Tests the local database behind DBHelper. A shared fixture fills DBHelper.Instance from the
 * server once, into a new folder. Tests then check incremental dictionary downloads, behaviour
 * when the server fails table downloads, textbook queries, and that basket and login data outlive
 * reopening the files. Tests that need their own files build a DBHelper inside a fresh folder with
 * InFolder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using FENVELOR.Entity;
using FENVELOR.Utility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FENVELOR.Tests
{
    public class DBHelperTests : IClassFixture<DBHelperTests.Dictionary>
    {
        /// <summary>DBHelper.Instance on a new data folder, filled once from the server stand-in (once for every class that uses it).</summary>
        public class Dictionary
        {
            /// <summary>
            /// A static Lazy runs the fill once per test process, although xUnit builds a fixture
            /// for every class that uses it; each fixture gets the first fill's count.
            /// </summary>
            private static readonly Lazy<int> Filled = new Lazy<int>(() =>
            {
                // Only the working directory at creation matters; the instance is kept by DBHelper
                // itself, so the returned value is discarded.
                InFolder(NewFolder("dictionary"), () => DBHelper.Instance);
                // The result is the number of tables the update downloaded.
                return UpdateDirection.UpdateBaseData();
            });

            public readonly int FirstRun = Filled.Value;
        }

        private readonly Dictionary dictionary;

        public DBHelperTests(Dictionary dictionary)
        {
            this.dictionary = dictionary;
        }

        /// <summary>An empty folder under the test output, made afresh on each run.</summary>
        private static string NewFolder(string name)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbtests", name);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            // The full path is returned, so later working-directory changes do not alter where it
            // points.
            return Directory.CreateDirectory(folder).FullName;
        }

        /// <summary>DBHelper takes its data folder from the working directory when it is made.</summary>
        private static T InFolder<T>(string folder, Func<T> make)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                return make();
            }
            finally
            {
                // Restored even when make throws, so other tests keep the original working
                // directory.
                Environment.CurrentDirectory = current;
            }
        }

        [Fact]
        public void UpdateBaseDataDownloadsOnlyChangedTables()
        {
            // The first fill downloads all 16 tables; a second update finds no newer versions and
            // downloads none.
            Assert.Equal(16, dictionary.FirstRun);
            Assert.Equal(0, UpdateDirection.UpdateBaseData());
            Assert.Equal(4, JArray.Parse(DBHelper.Instance.JsonStageSubjectAll()).Count);
        }

        [Fact]
        public void AFailedTableDownloadKeepsItsRowsAndIsAskedForAgain()
        {
            // A server that has a new code_area version, and fails every table download.
            JObject versions = JObject.Parse(new WebClient().DownloadString(Global.ServerHost + Resources.Resources.Dictionary_GetDictionaryVersion));
            // The real version list is fetched and only code_area is raised to 99, so exactly one
            // table looks out of date.
            versions["Data"].Single(t => (string)t["TableName"] == "code_area")["Version"] = 99;
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            // Binding port 0 lets the system pick a free port; the listener is stopped so
            // HttpListener can take it.
            string host = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            var server = new HttpListener();
            server.Prefixes.Add(host);
            server.Start();
            Task.Run(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext call = server.GetContext();
                    // Only the version request succeeds; every table download gets a 500 with an
                    // empty JSON body.
                    bool version = call.Request.Url.AbsolutePath.EndsWith("/version");
                    call.Response.StatusCode = version ? 200 : 500;
                    byte[] body = Encoding.UTF8.GetBytes(version ? versions.ToString() : "{}");
                    call.Response.ContentType = "application/json";
                    call.Response.OutputStream.Write(body, 0, body.Length);
                    call.Response.Close();
                }
            });
            // The stored areas are read first, to compare after the failed download.
            string areas = DBHelper.Instance.JsonArea();
            string serverHost = Global.ServerHost;
            // The update reads Global.ServerHost, so pointing it at the local server redirects
            // every request.
            Global.ServerHost = host;
            try
            {
                // Both calls count the one table: its download fails, its rows stay as read
                // before, and its stored version stays old, so it is out of date again next time.
                Assert.Equal(1, UpdateDirection.UpdateBaseData());
                Assert.Equal(areas, DBHelper.Instance.JsonArea());
                Assert.Equal(1, UpdateDirection.UpdateBaseData());
            }
            finally
            {
                // Restored before the other tests run against the real server again.
                Global.ServerHost = serverHost;
                server.Close();
            }
        }

        [Fact]
        public void ChaptersAndBooksOfOneTextbook()
        {
            var chapters = JArray.Parse(DBHelper.Instance.JsonMTChapter("3012-1-7A")).Select(c => (string)c["ID"]);
            // Chapters of one book come in ID order, sub-chapters right after their parent.
            Assert.Equal(new[] { "3012-1-7A-1", "3012-1-7A-1-1", "3012-1-7A-1-2", "3012-1-7A-2" }, chapters);
            var books = JArray.Parse(DBHelper.Instance.JsonMTBookFull(null, 3012, 1)).Select(b => (string)b["ID"]);
            Assert.Equal(new[] { "3012-1-7A", "3012-1-7B" }, books);
            // every book sharing a book's stage-subject and version
            Assert.Equal(new[] { "3012-1-7A", "3012-1-7B", "3012-1-8A" }, JArray.Parse(DBHelper.Instance.JsonMTBookByID("3012-1-7A")).Select(b => (string)b["ID"]));
        }

        [Fact]
        public void BasketAndSavedLoginSurviveReopening()
        {
            Global.currentTeacher = new TeacherLogin { Teacher = new TeacherEntity { ID = "t1" } };
            string folder = NewFolder("basket");
            string basket = "{\"LearningStageSubjectID\":\"3012\",\"Name\":\"期中\"}";
            // A new DBHelper, not Instance, so this test's files sit in their own folder.
            DBHelper db = InFolder(folder, () => new DBHelper());
            db.UpdateBasketContent(basket);
            db.SaveUserInfo(new TeacherLoginInfo { UserName = "zhang", Password = "p1", Autologin = "true", SavePwd = "true" });
            // Disposing releases the files, so the second DBHelper must read the saved data back
            // from disk.
            db.Dispose();
            db = InFolder(folder, () => new DBHelper());
            // The basket is looked up by its LearningStageSubjectID, "3012".
            Assert.Equal(basket, db.GetBasketContent("3012"));
            Assert.Equal("zhang", db.getUserInfo().UserName);
            db.Dispose();
        }
    }
}
