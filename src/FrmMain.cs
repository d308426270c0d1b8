/*
 * Hosts the program's HTML front end inside a borderless skinned window and links the page to the
 * desktop side in both directions. On load it runs a file check, reads a config row, starts CEF
 * and points one Chromium browser at a local template page. If the row loads, a timer also starts
 * that copies the database every half hour. Toolbar buttons call page script functions. The page
 * calls back into FormCalvito_Api, which forwards each call to a fresh Api_* object and returns
 * its result. Three nested handlers control the browser's context menu, downloads and popups.
 * Closing asks for confirmation, then shuts down the browser and CEF and ends the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using CCWin;
using CefSharp;
using CefSharp.WinForms;
using Calvito.WTClass;
using Calvito.Base;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ZalteTro
{
    public partial class FrmMain : CCSkinMain
    {
        /// <summary>
        /// Every page and data path below is built by concatenating onto this base directory, which
        /// normally ends with a separator, so "Template\\..." appends cleanly.
        /// </summary>
        private string rootPath = AppDomain.CurrentDomain.BaseDirectory;
        //数据库备份
        private System.Timers.Timer timerDatabase;
        /// <summary>
        /// Set in FrmMain_Load. A null value chooses the data-recovery page and leaves the backup
        /// timer off.
        /// </summary>
        protected System.Data.DataRow Row_Web_config = null;
        /// <summary>
        /// Guard flag for OnTimedEvent. It is 0 while idle and 1 while a backup runs, and it is
        /// only read and written through Interlocked.
        /// </summary>
        private static int inTimer = 0;
        /// <summary>
        /// Static so the nested handler classes, which get no reference to the form, can run script
        /// in the page. It is the only browser the form creates.
        /// </summary>
        public static ChromiumWebBrowser Doc_WebBrowser = null;
        public FrmMain()
        {
            InitializeComponent();
            // The window is borderless, so MaximizedBounds limits maximizing to the primary
            // screen's working area and keeps the maximized window off the taskbar region.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The order matters here: the config row and file check come first, CEF must be
        /// initialized before any ChromiumWebBrowser exists, and the start page depends on whether
        /// the row loaded.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The result drives the page choice further down. A null row counts as damaged data.
            this.Row_Web_config = new Api_System().System_DataRow();

            // When the check returns false, the user is told to back up the data folder, and the
            // process exits before CEF is started or any browser is created.
            if (!new Api_FileCheck().File_Md5_Check())
            {
                MessageBox.Show("很遗憾，程序文件已被破坏，请自动备份您的数据后重新安装。\r\n" +
                    "写作主数据在软件安装文件下的data文件夹里。");
                Environment.Exit(Environment.ExitCode);
                this.Dispose();
                this.Close();
                return;
            }

            //为了更完美的兼容，可以预先加载一些东西
            CefSettings cefSetting = new CefSettings();
            //加载代码不加载代理
            cefSetting.CefCommandLineArgs.Add("no-proxy-server", "1");
            //禁用GPU 硬件加速的渲染.
            cefSetting.CefCommandLineArgs.Add("disable-gpu", "1");

            //加载代码代理
            cefSetting.CefCommandLineArgs.Add("proxy-server", "ProxyAddress");
            //加载flash
            cefSetting.CefCommandLineArgs.Add("ppapi-flash-path", AppDomain.CurrentDomain.BaseDirectory + "\\Plugins\\PepperFlash\\pepflashplayer.dll");
            // CEF can be initialized only once per process. This call must come before the
            // ChromiumWebBrowser below is created.
            Cef.Initialize(cefSetting, true, false);

            string Url = "";
            // Example: with no config row, Url becomes rootPath +
            // "Template\\thtml_data_caching.html", and no backup timer is created for the whole
            // session.
            if (Row_Web_config == null)
            {
                MessageBox.Show("非常抱歉!您的数据文件异常。\r\n" +
                    "您可以进和数据恢复页面进行数据恢复。");
                Url = rootPath + "Template\\thtml_data_caching.html";
            }
            else
            {
                Url = rootPath + "Template\\thtml_home.html";
                //执行备份的时间 毫秒
                inTimer = 0;
                //创建Timer类
                timerDatabase = new System.Timers.Timer();
                // 30 × 60 × 1000 = 1,800,000 ms, so with AutoReset on the first backup runs 30
                // minutes after load and then every 30 minutes.
                timerDatabase.Interval = 30 * 60 * 1000;
                timerDatabase.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
                timerDatabase.Enabled = true;
                timerDatabase.AutoReset = true;
                
            }
            // The browser is created after the URL is chosen and is stored in the static field
            // before its handlers are attached. The handlers are all set before the control is
            // added to the panel and shown.
            Doc_WebBrowser = new ChromiumWebBrowser(Url);
            // The page reaches every method of FormCalvito_Api under the script name "CalvitoApi".
            // Renaming a public method or changing its parameters changes what the page scripts
            // must call.
            Doc_WebBrowser.RegisterJsObject("CalvitoApi", new FormCalvito_Api());
            // Replaces the right-click menu. The handler objects keep no state, so one instance of
            // each is enough.
            Doc_WebBrowser.MenuHandler = new MenuHandler();
            Doc_WebBrowser.DownloadHandler = new DownloadHandler();
            Doc_WebBrowser.Dock = DockStyle.Fill;
            // Popups do not open new windows. LifeSpanHandler sends each popup URL to the page
            // instead.
            Doc_WebBrowser.LifeSpanHandler = new LifeSpanHandler();
            // Docked to fill pnl_main_box, which the designer anchors to all four edges, so the
            // page resizes with the window.
            this.pnl_main_box.Controls.Add(Doc_WebBrowser);
        }
        #region 菜单部分
        /// <summary>
        /// Each toolbar handler only runs a function in the page. The argument strings '1' to '4'
        /// must match what the page's viewwinbox expects. ExecuteScriptAsync does not wait, so no
        /// result comes back.
        /// </summary>
        private void toolstn_closeall_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("viewwinbox('1')");
        }
        private void toolstn_openall_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("viewwinbox('2')");
        }

        private void toolstn_closecatalog_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("viewwinbox('3')");
        }

        private void toolstn_opencatalog_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("viewwinbox('4')");
        }

        /// <summary>
        /// The lock screen, help guide and settings dialog are all built by the page. These buttons
        /// just call its functions by name.
        /// </summary>
        private void toolstn_locking_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("locking_box()");
        }
        private void toolstn_help_intro_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("show_help()");
        }

        private void tsbn_system_Click(object sender, EventArgs e)
        {
            Doc_WebBrowser.ExecuteScriptAsync("system_box()");
        }
        #endregion
        #region 窗口动作
        /// <summary>
        /// Shuts down in a fixed order: force-close the CEF browser, dispose the control, shut down
        /// CEF, then exit the process. Each stage has its own empty catch, so a failure in one
        /// stage still lets the process exit.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (Doc_WebBrowser != null)
                {
                    // Passing true force-closes the browser without running the page's unload
                    // handlers, so the page gets no chance to cancel.
                    Doc_WebBrowser.GetBrowser().CloseBrowser(true);
                }
            }
            catch { }
            try
            {
                if (Doc_WebBrowser != null)
                {
                    Doc_WebBrowser.Dispose();
                    // Shutdown runs only when a browser was created. This happens after the
                    // control is disposed, because CEF should shut down once no browser controls
                    // remain.
                    Cef.Shutdown();
                }
            }
            catch { }
            // Ends the whole process with its current exit code. This also stops the backup timer
            // and any other foreground work.
            Environment.Exit(Environment.ExitCode);
            this.Dispose();
            this.Close();

        }
        /// <summary>
        /// Every close through the window (title-bar close button, Alt+F4) passes through this
        /// confirmation. Only OK lets FormClosed run its shutdown.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("是否确认退出程序？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.Dispose();
                this.Close();
            }
            else
            {
                // Cancelling keeps the form open and the browser running, so FormClosed does not
                // run.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Together with the notify icon, this makes minimizing send the window to the tray: a
        /// minimized form is hidden, so it leaves the taskbar until the tray icon or its menu shows
        /// it again.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                //最小化到系统托盘

                this.Hide();
            }
            else
            {
                try
                {
                    // Wrapped in try/catch because changing ShowInTaskbar makes WinForms recreate
                    // the window handle, which can throw while the form is being resized.
                    this.ShowInTaskbar = true;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Double-clicking the tray icon and the tray menu's show item run the same steps. A form
        /// hidden by FrmMain_SizeChanged is still Minimized, so the second branch applies to it.
        /// </summary>
        private void notify_andtowrite_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //还原窗体显示    
            if (this.WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Minimized;
                this.Show();
                this.Activate();
                this.ShowInTaskbar = true;
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                // Show must come before the state is set to Normal. The form was hidden on
                // minimize, and restoring the state alone would not make it visible.
                this.Show();
                WindowState = FormWindowState.Normal;
                this.Activate();      //获得窗体的焦点    
                this.ShowInTaskbar = true;
            }
        }
        private void tsmit_close_show_Click(object sender, EventArgs e)
        {
            //还原窗体显示    
            if (this.WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Minimized;
                this.Show();
                this.Activate();
                this.ShowInTaskbar = true;
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                this.Show();
                WindowState = FormWindowState.Normal;
                this.Activate();      //获得窗体的焦点    
                this.ShowInTaskbar = true;
            }
        }

        /// <summary>
        /// Runs the FormClosed shutdown (browser, CEF, process exit) directly, so this path skips
        /// FormClosing's second exit confirmation.
        /// </summary>
        private void tsmit_close_quit_Click(object sender, EventArgs e)
        {
            // This path does not go through FormClosing, so this dialog is the only prompt the
            // user sees here. OK jumps straight to the shutdown, and the process exits inside that
            // call.
            if (MessageBox.Show("是否确认退出岸途写作？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                FrmMain_FormClosed(this, new FormClosedEventArgs(CloseReason.UserClosing));
            }
        }
        #endregion
        //定时备份数据库
        private void OnTimedEvent(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer fires on thread-pool threads, so a slow copy could overlap the
            // next tick. Exchange sets the flag to 1 and returns the old value, so only a caller
            // that saw 0 runs the backup, and any overlapping tick skips without waiting.
            if (Interlocked.Exchange(ref inTimer, 1) == 0)
            {
                string dbFile = rootPath + "data\\andtowrite.db3";
                // Guid "N" format gives 32 hex digits with no hyphens. Each backup gets a new
                // name, for example data_back\andtowrite_<32 hex>.db3, so earlier backups are not
                // overwritten.
                string backFile = rootPath + "data_back\\andtowrite_" + Guid.NewGuid().ToString("N") + ".db3";
                string backDir = rootPath + "data_back\\";
                try
                {
                    if (!Directory.Exists(backDir))
                    {
                        Directory.CreateDirectory(backDir);
                    }
                    // File.Copy without an overwrite flag throws if the target exists. It also
                    // throws if the database file is missing or locked, and the catch below then
                    // logs the failure.
                    File.Copy(dbFile, backFile);
                    // Runs after each successful copy. Its effect on the stored backups lives in
                    // Api_DataBack.
                    new Api_DataBack().DataBack_Checking();
                }
                catch
                {
                    Base_Code.WriteLog("备份失败。\r\n");
                }
                // The flag is reset after the try/catch, so the next tick can back up again even
                // when this one failed.
                Interlocked.Exchange(ref inTimer, 0);
            }
        }
        /// <summary>
        /// Builds a custom right-click menu and acts on its items. The numeric command IDs added in
        /// OnBeforeContextMenu must match the IDs checked in OnContextMenuCommand.
        /// </summary>
        public class MenuHandler : IContextMenuHandler
        {
            void IContextMenuHandler.OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
            {
                // Clearing removes all of CEF's default entries, so only the six items added below
                // appear.
                model.Clear();
                model.AddItem((CefMenuCommand)26001, "查看源码");
                model.AddItem((CefMenuCommand)26502, "复制");
                model.AddItem((CefMenuCommand)26503, "刷新");
                model.AddItem((CefMenuCommand)26504, "后退");
                model.AddItem((CefMenuCommand)26505, "前进");
                model.AddItem((CefMenuCommand)26506, "粘贴");
            }
            private static void ShowFormThread(IWebBrowser browserControl)
            {
                browserControl.Copy();
            }
            /// <summary>
            /// Returns true for each custom ID it handles, so CEF does nothing further with that
            /// ID. Any ID not matched falls through to false, and CEF handles it itself.
            /// </summary>
            bool IContextMenuHandler.OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
            {
                if (commandId == (CefMenuCommand)20000)
                {
                    return true;
                }

                //打开浏览器的F12
                if (commandId == (CefMenuCommand)26001)
                {
                    browser.GetHost().ShowDevTools();
                    return true;
                }
                //打开浏览器的F12
                if (commandId == (CefMenuCommand)26501)
                {
                    browser.GetHost().ShowDevTools();
                    return true;
                }
                //复制选中的内容
                if (commandId == (CefMenuCommand)26502)
                {
                    browserControl.Copy();

                    return true;
                }
                //后退
                if (commandId == (CefMenuCommand)26504)
                {
                    browserControl.Back();
                    return true;
                }
                //前进
                if (commandId == (CefMenuCommand)26505)
                {
                    browserControl.Forward();
                    return true;
                }
                if (commandId == (CefMenuCommand)26503)
                {
                    browserControl.Reload();
                    return true;
                }

                if (commandId == (CefMenuCommand)26506)
                {
                    browserControl.Paste();

                    return true;
                }

                // False tells CEF this handler did not process the command.
                return false;
            }

            void IContextMenuHandler.OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
            {
            }

            /// <summary>
            /// The model changed in OnBeforeContextMenu is the one shown, because returning false
            /// makes CEF display the menu itself.
            /// </summary>
            bool IContextMenuHandler.RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
            {
                //This function will be called on the UI thread, return false to display the default context menu.
                return false;
            }
            //Simple helper to extract menu items
            private static IEnumerable<Tuple<string, CefMenuCommand>> GetMenuItems(IMenuModel model)
            {
                List<Tuple<string, CefMenuCommand>> menuItems = new List<Tuple<string, CefMenuCommand>>();
                for (int index = 0; index < model.Count; ++index)
                {
                    menuItems.Add(new Tuple<string, CefMenuCommand>(model.GetLabelAt(index), model.GetCommandIdAt(index)));
                }
                return menuItems;
            }

        }
        /// <summary>
        /// Lets the page trigger file downloads. The user chooses where to save, and a message box
        /// reports each completed download.
        /// </summary>
        public class DownloadHandler : IDownloadHandler
        {
            public void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
            {
                // A disposed callback can no longer be used. The using block disposes the callback
                // once Continue has been called.
                if (!callback.IsDisposed)
                {
                    using (callback)
                    {
                        // Passing the suggested file name with showDialog true opens a Save dialog
                        // filled with that name, so the user picks the final path.
                        callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
                    }
                }
            }

            public void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
            {
                if (downloadItem.IsComplete)
                {
                    MessageBox.Show("下载成功");
                    // A popup that has no document was opened only to start this download. It is
                    // force-closed once the download completes, and the main browser is left open.
                    if (browser.IsPopup && !browser.HasDocument)
                    {
                        browser.GetHost().CloseBrowser(true);
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the single-browser design. Popups never get a window of their own, and DoClose
        /// does not block closing.
        /// </summary>
        public class LifeSpanHandler : ILifeSpanHandler
        {
            public bool DoClose(IWebBrowser browserControl, IBrowser browser)
            {
                // False lets CEF go on with its normal close of the browser.
                return false;
            }

            public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
            {
            }

            public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
            {
            }

            /// <summary>
            /// The URL is passed through JsonConvert, so it reaches the script as a quoted, escaped
            /// JS string literal, and quotes in a URL cannot break the call. A null URL becomes "",
            /// giving Browser_Winbox('网页', "").
            /// </summary>
            public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IWindowInfo windowInfo, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
            {
                //打开一个新APP窗口
                FrmMain.Doc_WebBrowser.ExecuteScriptAsync("Browser_Winbox('网页', " + JsonConvert.SerializeObject(targetUrl ?? "") + ")");
                newBrowser = null;
                // Setting newBrowser to null and returning true cancels the popup, so the page's
                // Browser_Winbox decides how the link is shown.
                return true;
            }
        }
        /// <summary>
        /// Api
        /// </summary>
        public class FormCalvito_Api
        {
            #region 系统方法
            /// <summary>
            /// 升级程序
            /// </summary>
            public string SysCheckUpdate()
            {
                // Every bridge method creates a new Api_* object per call, so no state is kept in
                // this class between calls from the page.
                Public_Msg<List<Api_AutoUpdate.RemoteInfo>> logs = new Api_AutoUpdate().SysCheckUpdate();
                // The updater starts only when the result holds at least one remote entry. Null or
                // empty data just returns the serialized result.
                if (logs.data != null)
                {
                    if (logs.data.Count > 0)
                    {
                        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                        Process ps = new Process();
                        ps.StartInfo.FileName = Path.Combine(baseDir, "calvitoUpdate.exe");
                        ps.StartInfo.UseShellExecute = true;
                        // The arguments name this program's executable for the updater. The string
                        // begins with a space, so the updater receives "ZalteTro.exe" and "1" as
                        // its two arguments.
                        ps.StartInfo.Arguments = " ZalteTro.exe 1";
                        ps.StartInfo.WorkingDirectory = baseDir;
                        ps.Start();
                    }
                }
                // The whole Public_Msg result goes back to the page as a JSON string, whether or
                // not the updater was started.
                return JsonConvert.SerializeObject(logs);
            }
            //数据恢复游览列表
            public string DataBack_List()
            {
                return new Api_DataBack().DataBack_List();
            }
            //数据恢复
            public string DataBack_Recovery(string dbpath)
            {
                // The page passes the path of the backup to restore, as returned by DataBack_List,
                // and this forwards it unchanged.
                return new Api_DataBack().DataBack_Recovery(dbpath);
            }
            #endregion
            #region 写作区
            //小说列表
            public string Novel_List()
            {
                // Like the rest of this class, this passes the page's string arguments through
                // unchanged and returns the Api layer's string to the page unchanged.
                return new Api_Novel().Novel_List();
            }
            //小说编辑
            public string Book_Edit(string guid)
            {
                return new Api_Novel().Book_Edit(guid);
            }
            //小说排序
            public string Book_Order(string guid, string flag)
            {
                return new Api_Novel().Book_Order(guid, flag);
            }
            //小说保存
            public string Book_Save(string formdata)
            {
                return new Api_Novel().Book_Save(formdata);
            }
            //小说历史游览
            public string Book_Preview(string guid)
            {
                return new Api_Novel().Book_Preview(guid);
            }
            //小说删除
            public string Book_Del(string t_guid)
            {
                return new Api_Novel().Book_Del(t_guid);
            }
            #endregion
            #region 写作区格式方法
            //编辑框格式
            public string GetWinFrmToWord(string flag, string guid)
            {
                return new Api_ToWord().GetWinFrmToWord(flag, guid);
            }

            //图片超链接保存与转base64
            public string CoverLoadPic(string pic_data)
            {
                return new Api_Novel().CoverLoadPic(pic_data);
            }
            #endregion
            //策划记录列表
            public string Synopsis_List(string guid, string order)
            {
                return new Api_Synopsis().Synopsis_List(guid,order);
            }
            //策划记录动作
            public string Synopsis_Act(string cguid, string guid)
            {
                return new Api_Synopsis().Synopsis_Act(cguid, guid);
            }
            //策划记录保存
            public string Synopsis_Save(string book_guid, string cguid, string t_guid, string t_time, string t_title, string t_content)
            {
                return new Api_Synopsis().Synopsis_Save(book_guid,cguid,t_guid,t_time, t_title, t_content);
            }
            //策划记录删除
            public string Synopsis_Delete(string guid)
            {
                return new Api_Synopsis().Synopsis_Delete(guid);
            }
            //策划记录绑定顺序
            public string Synopsis_ToOrder(string jsondata)
            {
                return new Api_Synopsis().Synopsis_ToOrder(jsondata);
            }
            //目录列表
            public string Catalog_List(string bookguid, string mode, string thide, string torder)
            {
                return new Api_Catalog().Catalog_List(bookguid,mode,thide,torder);
            }
            //通过小说查找目录
            public string Catalog_ByBook(string bookguid, string mode)
            {
                return new Api_Catalog().Catalog_ByBook(bookguid,mode);
            }
            //目录编辑
            public string Catalog_Edit(string guid)
            {
                return new Api_Catalog().Catalog_Edit(guid);
            }
            //目录保存
            public string Catalog_Save(string guid, string tname)
            {
                return new Api_Catalog().Catalog_Save(guid,tname);
            }
            //目录添加
            public string Catalog_Add(string flag, string mode, string bookguid, string catalog_guid)
            {
                return new Api_Catalog().Catalog_Add(flag,mode,bookguid,catalog_guid);
            }
            //目录删除
            public string Catalog_Del(string t_guid)
            {
                return new Api_Catalog().Catalog_Del(t_guid);
            }
            //拖拽绑定
            public string Catalog_DragOrder(string formdata)
            {
                return new Api_Catalog().Catalog_DragOrder(formdata);
            }
            //设置显隐，移动正文区
            public string Catalog_Action(string flag, string guid)
            {
                return new Api_Catalog().Catalog_Action(flag,guid);
            }
            //编写区自动保存
            public string Automatic_Save(string guid, string mode, string tcontent,int words)
            {
                // The page must send a number for words. The other three arguments are strings.
                return new Api_Automatic_Save().Automatic_Save(guid,mode,tcontent,words);
            }
            //正文区资料区
            public string Topic_Show(string guid, string mode)
            {
                return new Api_Topic().Topic_Show(guid, mode);
            }
            //Word格式化
            public string Doc_Format_Api(string tcontent)
            {
                return new Api_Topic().Doc_Format_Api(tcontent);
            }
            //角色区
            public string Doc_CharacterList(string guid,string flag,string cid,string sword)
            {
                return new Api_Topic().Doc_CharacterList(guid,flag, cid,sword);
            }
            //分组列表
            public string Doc_CharacterGroup(string bookguid, string cguid)
            {
                return new Api_Topic().Doc_CharacterGroup(bookguid,cguid);
            }
            //设定资料
            public string Doc_SetupList(string bookguid)
            {
                return new Api_Topic().Doc_SetupList(bookguid);
            }
            //分章策划
            public string Doc_SynopsisList(string bookguid)
            {
                return new Api_Topic().Doc_SynopsisList(bookguid);
            }
            //灵感区
            public string Doc_AfflatusList(string guid, string flag, string sword)
            {
                return new Api_Topic().Doc_AfflatusList(guid,flag,sword);
            }
            //预览历史
            public string Perview_Topic(string guid, string hisd_guid,string flag)
            {
                return new Api_Topic().Perview_Topic(guid,hisd_guid, flag);
            }
            //恢复历史
            public string Topic_Restore(string guid, string hisd_guid)
            {
                return new Api_Topic().Topic_Restore(guid,hisd_guid);
            }
            //删除历史
            public string Topic_History_Del(string guid)
            {
                return new Api_Topic().Topic_History_Del(guid);
            }
            //历史列表
            public string Doc_HistoryList(string guid)
            {
                return new Api_Topic().Doc_HistoryList(guid);
            }
            //资料列表
            public string Exchange_Box()
            {
                return new Api_Topic().Exchange_Box();
            }
            //词语替换
            public string Exchange_Word(string t_flag, string t_content)
            {
                return new Api_Topic().Exchange_Word(t_flag,t_content);
            }
            //设定详细
            public string SetupGroup_Edit(string guid)
            {
                return new Api_Setup().SetupGroup_Edit(guid);
            }
            //设定资料添加规矩
            public string Setup_Act(string guid, string docguid, string bookguid)
            {
                return new Api_Setup().Setup_Act(guid,docguid,bookguid);
            }
            //设定资料特征与成员插入
            public string Setup_Act_Save(string bookguid, string docguid, string guid, string tname, string tcontent)
            {
                return new Api_Setup().Setup_Act_Save(bookguid, docguid, guid, tname, tcontent);
            }
            //设定添加名称
            public string Setup_Save(string guid, string tname, string charflag)
            {
                return new Api_Setup().Setup_Save(guid,tname, charflag);
            }
            //设定模板列表
            public string Setup_Template(string guid)
            {
                return new Api_Setup().Setup_Template(guid);
            }
            //设定模板保存
            public string Setup_Template_Save(string formdata)
            {
                return new Api_Setup().Setup_Template_Save(formdata);
            }
            //显示规矩条目
            public string Show_Rules(string guid)
            {
                return new Api_Setup().Show_Rules(guid);
            }
            //规矩删除
            public string Rules_Del(string guid)
            {
                return new Api_Setup().Rules_Del(guid);
            }
            //规矩绑定顺序
            public string Rules_Order(string docid, string guid, string flag)
            {
                return new Api_Setup().Rules_Order(docid, guid, flag);
            }
            //灵感列表
            public string Afflatus_List(string guid)
            {
                return new Api_Afflatus().Afflatus_List(guid);
            }
            //灵感操作
            public string Afflatus_Act(string docguid, string guid)
            {
                return new Api_Afflatus().Afflatus_Act(docguid, guid);
            }
            //灵感保存
            public string Afflatus_Save(string cguid, string t_guid, string type, string t_content)
            {
                return new Api_Afflatus().Afflatus_Save(cguid,t_guid,type,t_content);
            }
            //灵感删除
            public string Afflatus_Delete(string guid)
            {
                return new Api_Afflatus().Afflatus_Delete(guid);
            }
            //灵感绑定顺序
            public string Afflatus_ToOrder(string jsondata)
            {
                return new Api_Afflatus().Afflatus_ToOrder(jsondata);
            }
            #region 角色数据
            //角色数据
            public string Character_List(string bookguid, string guid, string flag, string cid)
            {
                return new Api_Character().Character_List(bookguid,guid, flag,cid);
            }
            //角色数据，编辑，引用
            public string Characters_Act(string bookguid, string guid, string cid)
            {
                return new Api_Character().Characters_Act(bookguid,guid,cid);
            }
            //角色数据保存
            public string Characters_Save(string formdata)
            {
                return new Api_Character().Characters_Save(formdata);
            }
            //角色数据删除
            public string Characters_Delete(string id)
            {
                return new Api_Character().Characters_Delete(id);
            }
            //分组列表
            public string Character_Group(string bookguid, string cguid)
            {
                return new Api_Character().Character_Group(bookguid,cguid);
            }
            //图片超链接保存与转base64
            public string Images_Action(string pic_data)
            {
                return new Api_Character().Images_Action(pic_data);
            }
            #endregion
            //素材区
            public string Materials_Show(string guid)
            {
                return new Api_Materials().Materials_Show(guid);
            }
            #region 系统设置
            public string GetAppUid()
            {
                return new Api_System().GetAppUid();
            }
            //返回系统信息
            public string SystemInfo()
            {
                return new Api_System().System_Info();
            }
            //保存系统信息
            public string System_Save(string formdata)
            {
                return new Api_System().System_Save(formdata);
            }
            //敏感词
            public string Sensitive_Data(int pagesize, int showall, string sword)
            {
                // pagesize and showall are ints, so the page has to pass numeric values for them.
                return new Api_System().Sensitive_Data(pagesize,showall,sword);
            }
            //动作
            public string Sensitive_Act(string guid)
            {
                return new Api_System().Sensitive_Act(guid);
            }
            //敏感词添加修改
            public string Sensitive_Save(string guid, string t_senword, string t_repword, string t_flag)
            {
                return new Api_System().Sensitive_Save(guid,t_senword,t_repword,t_flag);
            }
            //删除
            public string Sensitive_Del(string guid)
            {
                return new Api_System().Sensitive_Del(guid);
            }
            //转载常用敏感词
            public string Sensitive_Batch()
            {
                return new Api_System().Sensitive_Batch();
            }
            //转载常用敏感词保存
            public string Sensitive_Batch_Save(string worditem)
            {
                return new Api_System().Sensitive_Batch_Save(worditem);
            }
            //锁屏
            public string System_Locking()
            {
                // The lock, unlock and reset methods in this region pass the entered words
                // straight to Api_System. Any checking happens there.
                return new Api_System().System_Locking();
            }
            //保存新锁屏
            public string System_Locking_Save(string lockword, string lockword_reg)
            {
                return new Api_System().System_Locking_Save(lockword, lockword_reg);
            }
            //解锁
            public string System_Locking_Opening(string lockword)
            {
                return new Api_System().System_Locking_Opening(lockword);
            }
            //得到重置码
            public string System_Locking_Reset(string lockword)
            {
                return new Api_System().System_Locking_Reset(lockword);
            }
            #endregion
            #region 岸途云平台
            /// <summary>
            /// Both cloud methods take the book and catalog GUIDs plus a mode and forward them to
            /// Api_Andtocom in the same order.
            /// </summary>
            public string CalviToDownBox(string bookguid, string catalog_guid, string mode,string guid, string title, string fen)
            {
                return new Api_Andtocom().CalviToDownBox(bookguid, catalog_guid, mode,guid, title,fen);
            }
            //下载章节
            public string CalviToDownApi(string bookguid, string catalog_guid, string mode,string guid)
            {
                return new Api_Andtocom().CalviToDownApi(bookguid,catalog_guid,mode, guid);
            }
            #endregion


            #region 故事板
            /// <summary>
            /// 数据初始化
            /// </summary>
            public string StoryData_Int(string outid)
            {
                // The storyboard methods below take node and link IDs plus positions as strings,
                // as the page sends them.
                return new Api_Story().Data_Int(outid);
            }
            /// <summary>
            /// 数据Josn
            /// </summary>
            public string StoryJson(string outid)
            {
                return new Api_Story().ThinlinkJson(outid);
            }

            /// <summary>
            /// 添加节点
            /// </summary>
            public string Story_NodeAdd(string docid,string treeid, string inttop, string intleft)
            {
                return new Api_Story().Story_NodeAdd(docid,treeid,inttop,intleft);
            }
            /// <summary>
            /// 修改节点名称
            /// </summary>
            public string Story_NodeEdit(string treeid, string nodename, string inttop, string intleft)
            {
                return new Api_Story().Story_NodeEdit(treeid ,nodename,inttop,intleft);
            }

            /// <summary>
            /// 删除节点
            /// </summary>
            public string Story_NodeDel(string docid, string sourceId)
            {
                return new Api_Story().Story_NodeDel(docid,sourceId);
            }
            /// <summary>
            /// 添加关系
            /// </summary>
            public string Story_LinksAdd(string docid,string sourceId,string targetId)
            {
                return new Api_Story().Story_LinksAdd(docid, sourceId, targetId);
            }
            /// <summary>
            /// 修改关系
            /// </summary>
            public string Story_LinksEdit(string linkname, string docid, string sourceId, string targetId)
            {
                return new Api_Story().Story_LinksEdit(linkname,docid, sourceId, targetId);
            }
            /// <summary>
            /// 删除关系
            /// </summary>
            public string Story_LinksDel(string docid, string sourceId, string targetId)
            {
                return new Api_Story().Story_LinksDel(docid, sourceId, targetId);
            }
            
            /// <summary>
            /// 清空所有关系
            /// </summary>
            public string Story_LinksAllDel(string docid)
            {
                return new Api_Story().Story_LinksAllDel(docid);
            }
            /// <summary>
            /// 关系修改情况
            /// </summary>
            public string Story_Links_Check(string docid, string sourceId, string targetId)
            {
                return new Api_Story().Story_Links_Check(docid, sourceId, targetId);
            }
            /// <summary>
            /// 全部数据保存
            /// </summary>
            public string Story_AllSaver(string json_data)
            {
                return new Api_Story().Story_AllSaver(json_data);
            }

            /// <summary>
            /// 保存拖拽置
            /// </summary>
            public string Story_NodeSaver(string t_cid, int t_ctop, int t_cleft)
            {
               // The page sends the dragged position as two ints. They are turned into invariant
               // digit strings because Story_NodeSaver takes strings; for example, 120 and 45
               // become "120" and "45".
               return new Api_Story().Story_NodeSaver(t_cid,t_ctop.ToString(),t_cleft.ToString());
            }

            /// <summary>
            /// 左侧人物，地点
            /// </summary>
            public Api_Story.Story_Info Story_TreeData(string sid)
            {
               // This is the only bridge method that returns an object instead of a string, and it
               // calls a static method, so no Api_Story instance is created.
               return Api_Story.Story_TreeData(sid);
            }
            #endregion
        }
    }
}
