/*
 * xUnit tests for pinyin conversion, model saving, page generation and FTP upload. Each class but
 * PinYinTests derives from SiteFolder, which gives every test a new temp folder as the current
 * directory, a GB2312 chapter template and two page configs. Dispose then restores and removes
 * that folder. Chapter content is built from repeated three-character sentences, so the sentence
 * count sets how many pages a chapter gets. The FTP tests start a pyftpdlib server on a free
 * loopback port, or deliberately leave the port empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GalviRo.Model;
using GalviRo.Pages;
using InfoManager;
using Lephone.Data;
using Xunit;

// Each test works in its own current folder (templates, pages and the SQLite file), which the
// whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalviRo.Tests
{
    /// <summary>A fresh working folder with templete/chapter.html and its two configs.</summary>
    public abstract class SiteFolder : IDisposable
    {
        private readonly string oldFolder = Directory.GetCurrentDirectory();
        /// <summary>
        /// xUnit makes a new class instance per test, so each GUID gives each test an empty folder.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected SiteFolder()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "templete"));
            // This is set before anything is written, so the template and the generated test
            // folder resolve inside this folder.
            Directory.SetCurrentDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "templete", "chapter.html"), "<html>{content}{page}</html>", Encoding.GetEncoding("gb2312"));
            // The FTP tests queue history rows with CateId 0 and IsSimple 1, and only this config
            // matches those rows.
            new StuOperPageConfig { IsSimpleId = 1, CateId = 0, TempUrl = "chapter.html" }.Save();
            new StuOperPageConfig { IsSimpleId = 1, CateId = 1, TempUrl = "other.html" }.Save();
        }

        protected static StuBookChapter Chapter(long bookId, int sentences)
        {
            // Each sentence is the three characters 汉字。, so 3 sentences make 9 characters and 65
            // make 195.
            StuBookChapter chapter = new StuBookChapter { BookId = bookId, ChapterName = "第一章", ChapterContent = string.Concat(Enumerable.Repeat("汉字。", sentences)) };
            chapter.Save();
            return chapter;
        }

        protected string[] Files(string folder)
        {
            // Names are sorted so tests can compare whole arrays. A folder that does not exist
            // gives an empty array instead of throwing.
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldFolder);
            // The old folder is restored before the delete, so later tests never run inside a
            // removed directory.
            Directory.Delete(Folder, true);
        }
    }

    public class PinYinTests
    {
        [Fact]
        public void ToPinYin_JoinsThePinyinOfEachHanziAndSkipsTheRest()
        {
            // The space and Latin letters give no output, so the four hanzi readings are joined
            // with no separator.
            Assert.Equal("hànzìpīnyīn", PinYin.ToPinYin("汉字 ab拼音"));
            Assert.Equal("hàn", PinYin.ToPinYin('汉'));
        }
    }

    public class ModelTests : SiteFolder
    {
        [Fact]
        public void Save_StoresTheRowAndUpdatesOnlyTheChangedColumns()
        {
            StuBookChapter saved = Chapter(7, 1);
            StuBookChapter first = DbEntry.From<StuBookChapter>().Where(o => o.Id == saved.Id).Select().Single();
            // These are two independent loads of the same row, so each one tracks only its own
            // changed column. The second save must not write back the old chapter name.
            StuBookChapter second = DbEntry.From<StuBookChapter>().Where(o => o.Id == saved.Id).Select().Single();
            Assert.Equal(7, first.BookId);
            Assert.Equal("第一章", first.ChapterName);
            Assert.Equal("汉字。", first.ChapterContent);

            first.ChapterName = "第二章";
            first.Save();
            second.ChapterContent = "拼音。";
            second.Save();

            StuBookChapter loaded = DbEntry.From<StuBookChapter>().Where(o => o.Id == saved.Id).Select().Single();
            Assert.Equal("第二章", loaded.ChapterName);
            // Both edits survive only because each save writes just the column it changed.
            Assert.Equal("拼音。", loaded.ChapterContent);
        }
    }

    public class CreatPageTests : SiteFolder
    {
        [Fact]
        public void UpdatePage_WritesShortChaptersWholeAndPagesLongOnes()
        {
            StuBookChapter shortChapter = Chapter(1, 3);
            StuBookChapter longChapter = Chapter(2, 65);
            // The assertion below lists no file for this book-84 chapter.
            Chapter(84, 3);

            new CreatPage().UpdatePage();

            string prefix = "chapter" + longChapter.Id + "_";
            // Three sentences fit one page named chapter plus Id, while 65 sentences split into
            // exactly three numbered pages.
            Assert.Equal(new[] { "chapter" + shortChapter.Id + ".html", prefix + "1.html", prefix + "2.html", prefix + "3.html" }, Files(Path.Combine(Folder, "test")));
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            string page = File.ReadAllText(Path.Combine(Folder, "test", "chapter" + shortChapter.Id + ".html"), gb2312);
            // Splitting on the markup for 汉字 and subtracting one counts its occurrences, which
            // should be three, one per sentence.
            Assert.Equal(3, page.Split(new[] { "<A class=fontbox >汉<SPAN>hàn</SPAN></A><A class=fontbox >字<SPAN>zì</SPAN></A>" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("{page}", page);
            string middle = File.ReadAllText(Path.Combine(Folder, "test", prefix + "2.html"), gb2312);
            Assert.Contains("<a href=\"" + prefix + "1.html\"> <  向前</a>", middle);
            Assert.Contains("<a href=\"" + prefix + "3.html\">向后  > </a>", middle);
        }

        [Fact]
        public void UpdatePage_ThrowsWhenTheTemplateIsMissing()
        {
            Chapter(1, 3);
            File.Delete(Path.Combine(Folder, "templete", "chapter.html"));

            // With the template gone, generation must fail instead of writing pages.
            Assert.Throws<FileNotFoundException>(() => new CreatPage().UpdatePage());
        }
    }

    public class FTPHelperTests : SiteFolder
    {
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system choose a free port. The listener is stopped so the FTP server
            // can bind that port.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void UpdatePage_UploadsThePendingChapterAndDeletesItsRow()
        {
            StuBookChapter pending = Chapter(1, 65);
            // This short chapter also gets a page but has no history row, so it must not reach the
            // server.
            Chapter(1, 3);
            new StuOperPageHistory { CateId = 0, IsSimple = 1, DataId = pending.Id, OperName = "Edit" }.Save();
            string root = Path.Combine(Folder, "ftp");
            Directory.CreateDirectory(root);
            int port = FreePort();
            // In pyftpdlib, -w grants write access so uploads are accepted, and -d makes root the
            // folder uploads land in.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u galviro -P secret -d " + root + " -w") { UseShellExecute = false });
            try
            {
                // Polls up to 100 times, 100 ms apart (about ten seconds), until the port accepts
                // a connection.
                for (int i = 0; i < 100 && !Listening(port); i++)
                {
                    Thread.Sleep(100);
                }
                new FTPHelper("127.0.0.1:" + port, "galviro", "secret").UpdatePage();
            }
            finally
            {
                // Killing the server in finally means a failed upload still stops it.
                server.Kill();
            }

            string prefix = "chapter" + pending.Id + "_";
            // No unnumbered file appears because a 65-sentence chapter has only numbered pages.
            // The first Upload returns false, and the loop then sends all three pages.
            Assert.Equal(new[] { prefix + "1.html", prefix + "2.html", prefix + "3.html" }, Files(root));
            Assert.Equal(File.ReadAllBytes(Path.Combine(Folder, "test", prefix + "1.html")), File.ReadAllBytes(Path.Combine(root, prefix + "1.html")));
            // The single queued row was deleted once its uploads finished.
            Assert.Empty(DbEntry.From<StuOperPageHistory>().Where(Condition.Empty).Select());
        }

        [Fact]
        public void UpdatePage_WithNoServerThrowsAndKeepsTheRow()
        {
            StuBookChapter pending = Chapter(1, 3);
            new StuOperPageHistory { CateId = 0, IsSimple = 1, DataId = pending.Id, OperName = "Edit" }.Save();

            // Nothing listens on the freed port, so the first upload throws WebException before
            // the row's delete is reached.
            Assert.Throws<WebException>(() => new FTPHelper("127.0.0.1:" + FreePort(), "galviro", "secret").UpdatePage());
            Assert.Single(DbEntry.From<StuOperPageHistory>().Where(Condition.Empty).Select());
        }

        private static bool Listening(int port)
        {
            try
            {
                // Connecting and closing at once only checks that the port accepts connections. A
                // refusal raises SocketException.
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
