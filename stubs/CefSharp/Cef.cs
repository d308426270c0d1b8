// CefSharp 的替身（无处可取，Mono 下也无法承载 Chromium）：只有 FrmMain 用到的类型与成员
using System;
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>
    /// Only NotFound is defined here. CefSharp's CefMenuCommand also lists the built-in commands
    /// such as Back, Copy and Paste.
    /// </summary>
    public enum CefMenuCommand { NotFound = -1 }
    public enum CefEventFlags { None }
    public enum WindowOpenDisposition { Unknown, CurrentTab, NewForegroundTab, NewBackgroundTab, NewPopup, NewWindow }

    public interface IFrame { }
    public interface IContextMenuParams { }
    public interface IRunContextMenuCallback { }
    public interface IWindowInfo { }
    public interface IDownloadItemCallback { }

    public interface IBrowserHost
    {
        void ShowDevTools();
        void CloseBrowser(bool forceClose);
    }

    public interface IBrowser
    {
        bool IsPopup { get; }
        bool HasDocument { get; }
        IBrowserHost GetHost();
        void CloseBrowser(bool forceClose);
    }

    public interface IWebBrowser
    {
        void Copy();
        void Paste();
        void Back();
        void Forward();
        void Reload();
    }

    public interface IMenuModel
    {
        int Count { get; }
        bool Clear();
        bool AddItem(CefMenuCommand commandId, string label);
        string GetLabelAt(int index);
        CefMenuCommand GetCommandIdAt(int index);
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);
        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; }
        public bool IsComplete { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
        void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    public interface ILifeSpanHandler
    {
        bool DoClose(IWebBrowser browserControl, IBrowser browser);
        void OnAfterCreated(IWebBrowser browserControl, IBrowser browser);
        void OnBeforeClose(IWebBrowser browserControl, IBrowser browser);
        bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IWindowInfo windowInfo, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    public class CefSettings
    {
        public Dictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    public static class Cef
    {
        public static CefSettings Settings { get; private set; }
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Only records the settings and reports success, ignoring both flags. CefSharp's
        /// Initialize starts the Chromium runtime and can return false.
        /// </summary>
        public static bool Initialize(CefSettings settings, bool shutdownOnProcessExit, bool performDependencyCheck)
        {
            Settings = settings;
            return IsInitialized = true;
        }

        /// <summary>
        /// Only clears the flag; CefSharp's Shutdown also shuts down the Chromium runtime.
        /// </summary>
        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }
}
