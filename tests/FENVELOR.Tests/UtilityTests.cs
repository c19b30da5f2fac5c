/*
 * Tests cover standalone helpers: version strings turned into comparable numbers, and extraction
 * of a packaged zip with percent-decoded part names and refusal of parts that escape the target.
 * They also check a symmetric text round trip, cutting text by byte length and copying properties
 * from an entity into a derived type. MakePackage builds the zips, and TestFolder gives each test
 * its own temp folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using BRIRAZO.Utility;
using FENVELOR.Entity;
using FENVELOR.Utility;
using Xunit;

namespace FENVELOR.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void VersionsCompareByEachPart()
        {
            // Parts compare as numbers, so 10 beats 9 even though the text "1.2.10" sorts before
            // "1.2.9".
            Assert.True(StringVersionHelper.StringToLong("1.2.10") > StringVersionHelper.StringToLong("1.2.9"));
            // Versions with different part counts still compare by their leading part, so 2.0
            // beats 1.99.
            Assert.True(StringVersionHelper.StringToLong("2.0") > StringVersionHelper.StringToLong("1.99"));
            Assert.True(StringVersionHelper.StringToLong("1.1.0") > StringVersionHelper.StringToLong("1.0.100"));
            // An empty string throws ArgumentNullException rather than mapping to some number.
            Assert.Throws<ArgumentNullException>(() => StringVersionHelper.StringToLong(""));
        }

        /// <summary>
        /// The zip gets a [Content_Types].xml part declaring txt as text/plain, then one entry per
        /// name whose content is the name itself, so a test can check which entry landed where.
        /// </summary>
        private static string MakePackage(string dir, params string[] entries)
        {
            string zip = Path.Combine(dir, "ad.zip");
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry("[Content_Types].xml").Open()))
                {
                    writer.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"txt\" ContentType=\"text/plain\" /></Types>");
                }
                foreach (string entry in entries)
                {
                    using (StreamWriter writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                    {
                        writer.Write(entry);
                    }
                }
            }
            return zip;
        }

        [Fact]
        public void UnzipWritesPartsIntoFolders()
        {
            string dir = TestFolder.Create();
            string target = Path.Combine(dir, "out");
            Assert.True(UnZipHelper.UncompressFile(target, MakePackage(dir, "images/ad%201.txt", "index.txt")));
            Assert.Equal("images/ad%201.txt", File.ReadAllText(Path.Combine(target, "images", "ad 1.txt")));
            Assert.True(File.Exists(Path.Combine(target, "index.txt")));
            // A zip path that does not exist must yield false, not an exception.
            Assert.False(UnZipHelper.UncompressFile(target, Path.Combine(dir, "missing.zip")));
        }

        [Fact]
        public void UnzipRefusesAPartOutsideTheFolder()
        {
            string dir = TestFolder.Create();
            string target = Path.Combine(dir, "out");
            // %2E%2E decodes to "..", which would place evil.txt beside the target folder. The
            // call must return false and write nothing there.
            Assert.False(UnZipHelper.UncompressFile(target, MakePackage(dir, "%2E%2E/evil.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
        }

        [Fact]
        public void TripleDesRoundTrip()
        {
            // Mixing ASCII and Chinese checks that the text encoding survives the round trip, not
            // just the cipher.
            string text = "sv=2019&sig=签名";
            string cipher = SymmetricEncryptUtility.PublicKeyInstance.EncryptText(text);
            Assert.NotEqual(text, cipher);
            Assert.Equal(text, SymmetricEncryptUtility.PublicKeyInstance.DecryptText(cipher));
        }

        [Fact]
        public void TextIsCutByItsByteLength()
        {
            // The limit counts bytes: "a" (1) plus 中 (2) fills 3, so the second 中 is dropped
            // rather than split.
            Assert.Equal("a中", Common.GetString("a中中", 3));
            // two bytes a wide char: within the length the text stays whole, whatever the system
            // code page counts
            Assert.Equal("中文", Common.GetString("中文", 5));
        }

        [Fact]
        public void AutoCopyCopiesTheParentsProperties()
        {
            TeacherEntity teacher = new TeacherEntity { ID = "t1", FullName = "张老师" };
            // Only SchoolID was left unset on the source, so it must stay null while ID and
            // FullName carry over.
            MyTeacherInfo copy = Common.AutoCopy<TeacherEntity, MyTeacherInfo>(teacher);
            Assert.Equal("t1", copy.ID);
            Assert.Equal("张老师", copy.FullName);
            Assert.Null(copy.SchoolID);
        }
    }

    /// <summary>
    /// Each call gives a GUID-named folder under fenvelor-tests, so tests that reuse fixed names
    /// such as ad.zip and out never collide.
    /// </summary>
    internal static class TestFolder
    {
        /// <summary>A new empty folder under the system temp folder.</summary>
        public static string Create()
        {
            // ToString("N") gives 32 hex digits without hyphens, which keeps the folder name short
            // and path-safe.
            string dir = Path.Combine(Path.GetTempPath(), "fenvelor-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
