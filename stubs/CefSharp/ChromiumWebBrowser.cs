// CefSharp.WinForms 的替身：读取地址指向的本地页面，显示其标题与地址；不运行脚本，脚本写到标准输出
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser, IBrowser, IBrowserHost, IMenuModel
    {
        private readonly List<Tuple<CefMenuCommand, string>> menuItems = new List<Tuple<CefMenuCommand, string>>();
        private string pageTitle;

        public string Address { get; }
        public Dictionary<string, object> JsObjects { get; } = new Dictionary<string, object>();
        public IContextMenuHandler MenuHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public bool IsPopup => false;
        public bool HasDocument => pageTitle != null;

        public ChromiumWebBrowser(string address)
        {
            Address = address;
            Reload();
        }

        /// <summary>
        /// Only stores the object in JsObjects. CefSharp binds it so that page scripts can call its
        /// methods.
        /// </summary>
        public void RegisterJsObject(string name, object objectToBind)
        {
            JsObjects[name] = objectToBind;
        }

        public void ExecuteScriptAsync(string script)
        {
            Console.WriteLine(script);
        }

        /// <summary>
        /// Treats Address as a local file path and reads its title. CefSharp reloads the page in
        /// Chromium and also accepts web addresses.
        /// </summary>
        public void Reload()
        {
            pageTitle = File.Exists(Address) ? Regex.Match(File.ReadAllText(Address), "<title>(.*?)</title>", RegexOptions.Singleline).Groups[1].Value : null;
            Invalidate();
        }

        /// <summary>
        /// Copy, Paste, Back, Forward, ShowDevTools and CloseBrowser only print to standard output
        /// here, while CefSharp performs them on the browser.
        /// </summary>
        public void Copy() => Console.WriteLine("Copy");
        public void Paste() => Console.WriteLine("Paste");
        public void Back() => Console.WriteLine("Back");
        public void Forward() => Console.WriteLine("Forward");
        public void ShowDevTools() => Console.WriteLine("ShowDevTools " + Address);
        public void CloseBrowser(bool forceClose) => Console.WriteLine("CloseBrowser");
        public IBrowser GetBrowser() => this;
        public IBrowserHost GetHost() => this;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, (pageTitle ?? "页面不存在") + "\n" + Address, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        // 右键：由 MenuHandler 生成菜单，所选命令交回 OnContextMenuCommand
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || MenuHandler == null) return;
            menuItems.Clear();
            MenuHandler.OnBeforeContextMenu(this, this, null, null, this);
            if (MenuHandler.RunContextMenu(this, this, null, null, this, null)) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (var item in menuItems)
            {
                menu.Items.Add(item.Item2, null, (s, a) => MenuHandler.OnContextMenuCommand(this, this, null, null, item.Item1, CefEventFlags.None));
            }
            menu.Closed += (s, a) => MenuHandler.OnContextMenuDismissed(this, this, null);
            menu.Show(this, e.Location);
        }

        int IMenuModel.Count => menuItems.Count;
        bool IMenuModel.Clear()
        {
            menuItems.Clear();
            return true;
        }
        bool IMenuModel.AddItem(CefMenuCommand commandId, string label)
        {
            menuItems.Add(Tuple.Create(commandId, label));
            return true;
        }
        string IMenuModel.GetLabelAt(int index) => menuItems[index].Item2;
        CefMenuCommand IMenuModel.GetCommandIdAt(int index) => menuItems[index].Item1;
    }
}
