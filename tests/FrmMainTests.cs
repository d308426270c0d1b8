/*
 * Drives FrmMain and its CefSharp handlers directly. Private members are reached by reflection
 * through Field and Invoke, and script or command output is read back with Output. The tests cover
 * form load, the damaged-database and changed-file checks, the timed backup and its ten-file
 * limit, restoring a chosen backup, and the popup and context-menu handlers.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvito.Base;
using Calvito.WTClass;
using CefSharp;
using CefSharp.WinForms;
using Xunit;

namespace ZalteTro.Tests
{
    public class FrmMainTests : Fixture
    {
        /// <summary>
        /// Reads a non-public field, instance or static. With a wrong name GetField returns null
        /// and GetValue then throws, which fails the test.
        /// </summary>
        private static object Field(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);

        private static void Invoke(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        private static string BackDir => Path.Combine(Base_Code.RootPath, "data_back");

        [Fact]
        public void Load_OpensHomePage_RegistersApi_ArmsTimer_AndToolbarRunsScripts()
        {
            using (FrmMain form = new FrmMain())
            {
                Assert.NotNull(form.Icon);
                // The form is never shown, so the Load handler is invoked by hand with the form as
                // sender.
                Invoke(form, "FrmMain_Load", form, EventArgs.Empty);
                Assert.EndsWith("/Template\\thtml_home.html", FrmMain.Doc_WebBrowser.Address);
                Assert.True(FrmMain.Doc_WebBrowser.HasDocument);
                Assert.IsType<FrmMain.FormCalvito_Api>(FrmMain.Doc_WebBrowser.JsObjects["CalvitoApi"]);
                Assert.True(Cef.IsInitialized);
                System.Timers.Timer timer = (System.Timers.Timer)Field(form, "timerDatabase");
                Assert.True(timer.Enabled);
                Assert.Equal(1800000, timer.Interval);
                // Disposing stops the armed timer so it cannot fire during later tests.
                timer.Dispose();
                string scripts = Output(() =>
                {
                    // Each button writes one script line to the console, and the expected list
                    // below follows this click order.
                    foreach (string name in new[] { "toolstn_closeall", "toolstn_openall", "toolstn_closecatalog", "toolstn_opencatalog", "toolstn_locking", "toolstn_help_intro", "tsbn_system" })
                    {
                        ((ToolStripButton)Field(form, name)).PerformClick();
                    }
                });
                Assert.Equal("viewwinbox('1')|viewwinbox('2')|viewwinbox('3')|viewwinbox('4')|locking_box()|show_help()|system_box()", string.Join("|", scripts.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)));
            }
        }

        [Fact]
        public void ConfigRow_IsNullOnDamagedDatabase()
        {
            Assert.NotNull(new Api_System().System_DataRow());
            // Overwriting the file with non-SQLite text must make the config read return null
            // rather than throw.
            File.WriteAllText(SqliteHelper.DbFile, "这不是数据库这不是数据库这不是数据库这不是数据库这不是数据库这不是数据库这不是数据库");
            Assert.Null(new Api_System().System_DataRow());
        }

        [Fact]
        public void FileCheck_FailsWhenAShippedFileChanges()
        {
            string page = Path.Combine(Base_Code.RootPath, "Template", "thtml_data_caching.html");
            string text = File.ReadAllText(page);
            Assert.True(new Api_FileCheck().File_Md5_Check());
            // One appended space is enough to change the checksum. The finally block puts the
            // original text back so later tests see the shipped file.
            File.AppendAllText(page, " ");
            try
            {
                Assert.False(new Api_FileCheck().File_Md5_Check());
            }
            finally
            {
                File.WriteAllText(page, text);
            }
        }

        [Fact]
        public void BackupTick_CopiesDatabase_AndKeepsTheNewestTen()
        {
            // Reading the config row first, on the freshly deleted database, leaves a database
            // file for the backup to copy and for the size check to read.
            new Api_System().System_DataRow();
            Directory.CreateDirectory(BackDir);
            foreach (FileInfo file in new DirectoryInfo(BackDir).GetFiles()) file.Delete();
            // Twelve empty old backups are aged 1 to 12 days, so old0 is newest and old11 oldest.
            // The tick adds one copy, making 13. Trimming to the newest ten keeps the copy plus
            // old0 to old8, so old9 is gone.
            for (int i = 0; i < 12; i++)
            {
                string old = Path.Combine(BackDir, "andtowrite_old" + i + ".db3");
                File.WriteAllText(old, "");
                File.SetLastWriteTimeUtc(old, DateTime.UtcNow.AddDays(-1 - i));
            }
            using (FrmMain form = new FrmMain())
            {
                Invoke(form, "OnTimedEvent", null, null);
            }
            string[] names = new DirectoryInfo(BackDir).GetFiles().Select(f => f.Name).ToArray();
            Assert.Equal(10, names.Length);
            Assert.Single(names, n => !n.Contains("old") && new FileInfo(Path.Combine(BackDir, n)).Length == new FileInfo(SqliteHelper.DbFile).Length);
            Assert.DoesNotContain("andtowrite_old9.db3", names);
        }

        [Fact]
        public void Recovery_CopiesTheChosenBackupOverTheDatabase()
        {
            Directory.CreateDirectory(BackDir);
            // The older backup is dated a day back and the newer one is dated now, so the list,
            // newest first, starts with the newer.
            File.WriteAllText(Path.Combine(BackDir, "andtowrite_older.db3"), "旧");
            File.SetLastWriteTimeUtc(Path.Combine(BackDir, "andtowrite_older.db3"), DateTime.UtcNow.AddDays(-1));
            File.WriteAllText(Path.Combine(BackDir, "andtowrite_newer.db3"), "新");
            Assert.Equal("andtowrite_newer.db3", (string)Data(Api.DataBack_List())[0]["name"]);
            // Recovery copies the named backup over the database file, so the backup's text
            // becomes the file's content.
            Data(Api.DataBack_Recovery("andtowrite_older.db3"));
            Assert.Equal("旧", File.ReadAllText(SqliteHelper.DbFile));
            File.Delete(SqliteHelper.DbFile);
        }

        [Fact]
        public void Popup_OpensInThePageWindow_WithTheUrlQuoted()
        {
            FrmMain.Doc_WebBrowser = new ChromiumWebBrowser("none.html");
            ILifeSpanHandler handler = new FrmMain.LifeSpanHandler();
            bool noJs = false;
            IWebBrowser created = null;
            bool cancelled = false;
            // Returning true cancels the popup and leaves created null. Instead a Browser_Winbox
            // call is printed, with the URL's double quote escaped inside the double-quoted string
            // and the single quote left as is.
            string script = Output(() => cancelled = handler.OnBeforePopup(null, null, null, "http://a/?q=\"x'y", "", WindowOpenDisposition.NewPopup, true, null, ref noJs, out created));
            Assert.True(cancelled);
            Assert.Null(created);
            Assert.Equal("Browser_Winbox('网页', \"http://a/?q=\\\"x'y\")", script.Trim());
        }

        [Fact]
        public void ContextMenu_ListsItsCommands_AndRunsEach()
        {
            ChromiumWebBrowser browser = new ChromiumWebBrowser("none.html");
            IContextMenuHandler handler = new FrmMain.MenuHandler();
            IMenuModel model = browser;
            // One item is added before the handler runs, so the count of six shows what remains
            // after the handler edits the menu, with its own label first.
            model.AddItem(CefMenuCommand.NotFound, "默认");
            handler.OnBeforeContextMenu(browser, browser, null, null, model);
            Assert.Equal(6, model.Count);
            Assert.Equal("查看源码", model.GetLabelAt(0));
            string done = Output(() =>
            {
                // All six command ids are handled and return true, while id 1 is not. Only five
                // lines are printed, so one handled command writes nothing.
                foreach (int id in new[] { 26001, 26502, 26503, 26504, 26505, 26506 })
                {
                    Assert.True(handler.OnContextMenuCommand(browser, browser, null, null, (CefMenuCommand)id, CefEventFlags.None));
                }
                Assert.False(handler.OnContextMenuCommand(browser, browser, null, null, (CefMenuCommand)1, CefEventFlags.None));
            });
            Assert.Equal("ShowDevTools none.html|Copy|Back|Forward|Paste", string.Join("|", done.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)));
        }
    }
}
