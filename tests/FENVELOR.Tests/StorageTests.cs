/*
 * Tests drive the storage helpers end to end against live services, all through shared static
 * state: Global.currentTeacher, Global.HWStorage, Global.ServerHost and
 * SymmetricEncryptUtility.KEY. Tests that change those statics put them back in finally blocks so
 * later tests see the usual values. Image HTML goes through the space helper to be uploaded,
 * expanded to full addresses and downloaded again. The exam and scan helpers upload and delete by
 * name. The object helper puts, reads and deletes an object, and must fail when its storage info
 * cannot be fetched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using FENVELOR.Entity;
using FENVELOR.Utility;
using Xunit;

namespace FENVELOR.Tests
{
    /// <summary>Cloud storage through the program's helpers: Azurite for the blobs, the REST stand-in for tokens and OBS.</summary>
    public class StorageTests
    {
        /// <summary>
        /// A GUID's 16 bytes serve as the image content, so each run compares against bytes that no
        /// other run stored.
        /// </summary>
        private static readonly byte[] Picture = Guid.NewGuid().ToByteArray();

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with teacher1 of
        /// school1 as the current teacher, matching the prefixes of the keys used below.
        /// </summary>
        public StorageTests()
        {
            Global.currentTeacher = new TeacherLogin { SchoolID = "school1", Teacher = new TeacherEntity { ID = "teacher1" } };
        }

        private static string Html(string src) => "<p>图<img src=\"" + src + "\"></p>";

        [Fact]
        public void ImageSavedToBlobsIsFoundAgainAndDownloaded()
        {
            var uploaded = new List<string>();
            // The image goes in as a data URI. The helper uploads it, adds the new key to the list
            // and returns the HTML with that key as src and quotes escaped as \", which the next
            // assertion rebuilds.
            string saved = SpaceStorageHelper.Instance.UpHmtlStringImage(uploaded, Html("data:image/png;base64," + Convert.ToBase64String(Picture)));
            string key = Assert.Single(uploaded);
            Assert.Equal(Html(key).Replace("\"", "\\\""), saved);

            // Shown with full blob addresses, then saved again: the address is known as the stored blob.
            string shown = SpaceStorageHelper.Instance.getFileNameReplaceFullName(Html(key));
            // The expanded HTML must differ from the input, which shows the bare key was replaced
            // by a full address.
            Assert.NotEqual(Html(key), shown);
            Assert.Equal(saved, SpaceStorageHelper.Instance.UpHmtlStringImage(new List<string>(), shown));

            // A GUID-named temp path keeps repeated or parallel runs from reading each other's
            // files.
            string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            // The key returned by the upload is enough to fetch the blob back, and the bytes must
            // match exactly.
            Assert.True(SpaceStorageHelper.Instance.DownLoadMyResourceByMD5(key, local));
            Assert.Equal(Picture, File.ReadAllBytes(local));
            File.Delete(local);
        }

        [Fact]
        public void ExamFileAndScanImageAreDeletedByTheirNames()
        {
            // The two paths differ only in their middle segment. The exam file is deleted through
            // ExamStorageHelper and the scan through ScanStorageHelper.
            string exam = "teacher1/exam/" + Guid.NewGuid() + ".png";
            string scan = "teacher1/scanimages/" + Guid.NewGuid() + ".png";
            Assert.True(ExamStorageHelper.Instance.UpLoadImageFileBy(exam, new MemoryStream(Picture)));
            Assert.True(ExamStorageHelper.Instance.UpLoadImageFileBy(scan, new MemoryStream(Picture)));

            Assert.True(ExamStorageHelper.Instance.DeleteFileBy(exam));
            // After deletion the stream lookup must return null rather than throw.
            Assert.Null(ExamStorageHelper.Instance.GetRelativeExamNameStreamBy(exam));
            Assert.True(ScanStorageHelper.Instance.DeleteImageFileBy(scan));
            Assert.Null(ScanStorageHelper.Instance.GetRelativeImageNameStreamBy(scan));
        }

        [Fact]
        public void ObjectPutThroughObsIsReadBackAndDeleted()
        {
            // Starting with HWStorage null keeps a value left by another test from being used
            // here.
            Global.HWStorage = null;
            // The school start is an address prefix; joined with the key, it gives a URL that a
            // plain HTTP GET can read.
            string start = HuaweiObs.getHWSchoolStart();
            string key = "school1/teacher1/resource/" + Guid.NewGuid() + ".png";
            string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            File.WriteAllBytes(local, Picture);

            Assert.True(HuaweiObs.UpdateSchoolFile(key, local));
            Assert.Equal(Picture, new WebClient().DownloadData(start + key));
            File.Delete(local);
            // The local file was deleted just before, so this assertion proves
            // DownLoadMyResourceBy wrote it again.
            Assert.True(SpaceStorageHelper.Instance.DownLoadMyResourceBy(key, local));
            Assert.Equal(Picture, File.ReadAllBytes(local));

            Assert.True(HuaweiObs.DeleteSchoolObject(key));
            // Once the object is deleted, the same download must report false.
            Assert.False(SpaceStorageHelper.Instance.DownLoadMyResourceBy(key, local));
            File.Delete(local);
        }

        [Fact]
        public void ObsTransferFailsWhileTheStorageInfoCannotBeHad()
        {
            // Port 0 asks the OS for a free loopback port. Once the listener stops, connections to
            // that port are refused.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            // The current host is saved so the finally block can restore it for the tests that
            // follow.
            string serverHost = Global.ServerHost;
            // a server address where nothing answers
            Global.ServerHost = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            Global.HWStorage = null;
            try
            {
                // The failure must come back as false, since an exception would fail the test
                // instead.
                Assert.False(HuaweiObs.UpdateSchoolFile("school1/teacher1/resource/a.png", Path.Combine(Path.GetTempPath(), "a.png")));
            }
            finally
            {
                Global.ServerHost = serverHost;
                // HWStorage is cleared again so nothing obtained while the host was wrong carries
                // over to other tests.
                Global.HWStorage = null;
            }
        }

        [Fact]
        public void DownloadAnsweredWithAnErrorSavesNothing()
        {
            string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            // The server answers this path with an error. DownloadFile must return false and leave
            // no partial file at the target.
            Assert.False(RestHelper.Instance.DownloadFile(Global.ServerHost + "no/such/package.zip", local));
            Assert.False(File.Exists(local));
        }

        [Fact]
        public void TokenUnderAnotherKeyIsRefused()
        {
            SymmetricEncryptUtility.KEY = Convert.FromBase64String("VOZbTb/bkaw3DiN0286rHwXo69+TwgU1");
            try
            {
                bool uploaded = false;
                // Record.Exception captures any throw, so both outcomes can be checked in one
                // assertion; uploaded stays false if the call throws.
                Exception ex = Record.Exception(() => uploaded = SpaceStorageHelper.Instance.UpLoadImageStream("teacher1/refused.png", new MemoryStream(Picture)));
                // The padding check throws; in the rare case it passes, the blob service refuses the garbled SAS.
                Assert.True(ex is CryptographicException || (ex == null && !uploaded));
            }
            finally
            {
                // The finally block stops the foreign key from reaching TripleDesRoundTrip and
                // other tests that share this static.
                SymmetricEncryptUtility.KEY = null;
            }
        }
    }
}
