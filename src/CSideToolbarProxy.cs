/*
 * Wraps a SideToolbar for page, pane, zoom and menu updates, and is also the entry point for modal
 * windows and account calls that do not use the toolbar instance. Each Show method builds a new
 * window, gives it an owner through SetOwner, blocks in ShowDialog, and returns a result field
 * read after the window closes. Each account method uses a new WebService, sets a token, calls it
 * and returns its _result. Document state goes into the shared Helpers.DocumentInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace WpfControls
{
    public class CSideToolbarProxy : CManagedObjectProxy
    {
        /// <summary>
        /// Win32 flag that makes GetAncestor return the root owner window, following both parent
        /// and owner links.
        /// </summary>
        private const uint GA_ROOTOWNER = 3;

        [DllImport("user32.dll")]
        private static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

        public CSideToolbarProxy()
            : base(new SideToolbar())
        {
        }

        private SideToolbar Toolbar
        {
            get { return (SideToolbar)Target; }
        }

        /// <summary>
        /// Resolves mainWnd to its root owner so the About and My Page windows are owned by the
        /// top-level frame.
        /// </summary>
        private static IntPtr GetTopLevelWindow(IntPtr mainWnd)
        {
            if (mainWnd == IntPtr.Zero)
            {
                // No handle means no owner; SetOwner then leaves the window unowned.
                return IntPtr.Zero;
            }
            IntPtr topLevel = GetAncestor(mainWnd, GA_ROOTOWNER);
            // GetAncestor returns zero on failure, and in that case mainWnd itself is used.
            return topLevel != IntPtr.Zero ? topLevel : mainWnd;
        }

        public string GetUserInfo(string strAccessToken)
        {
            // A new service per call, so tokens and results never carry over from one call to the
            // next.
            WebService service = new WebService();
            service._accessToken = strAccessToken;
            // _result is read only after this call has returned.
            service.GetUserInfo(0);
            return service._result;
        }

        public string AutoLogin(string strRefreshToken)
        {
            WebService service = new WebService();
            service._refreshToken = strRefreshToken;
            // The refresh token is the only input; the return value is whatever this call left in
            // _result.
            service.AutoLoginSync();
            return service._result;
        }

        public string Logout(string strRefreshToken)
        {
            WebService service = new WebService();
            service._refreshToken = strRefreshToken;
            service.LogoutSync();
            return service._result;
        }

        public void ShowAboutWindow(IntPtr mainWnd, string version, string license)
        {
            AboutWindow window = new AboutWindow();
            window.AppVersion = version;
            window.LicenseText = license;
            SetOwner(window, GetTopLevelWindow(mainWnd));
            window.ShowDialog();
        }

        public string ShowMyPageWindow(IntPtr mainWnd, string accesstoken)
        {
            MyPageWindow window = new MyPageWindow(accesstoken);
            SetOwner(window, GetTopLevelWindow(mainWnd));
            window.ShowDialog();
            return window._result;
        }

        public string ShowDigitalStampWindow(IntPtr mainWnd, string sealpath)
        {
            DigitalStampWindow window = new DigitalStampWindow(sealpath);
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window.SelectedStampPath;
        }

        public string ShowStickerWindow(IntPtr mainWnd)
        {
            StickerWindow window = new StickerWindow();
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window.ResultFullPath;
        }

        public void ReportDRMWorkCompleted(bool bok, string str)
        {
            // The DRM window is reached through a static instance, so the caller needs no
            // reference to the window ShowDRMWindow opened; with no active instance the report is
            // dropped without error.
            DRMWindow window = DRMWindow.ActiveInstance;
            if (window != null)
            {
                window.ReportWorkCompleted(bok, str);
            }
        }

        public string ShowDRMWindow(IntPtr mainWnd, string filename, string CoverPDF, string accesstoken, CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            DRMWindow window = new DRMWindow(accesstoken);
            window.SetFileInfo(filename);
            window.SetDefaultCover(CoverPDF);
            // Subscribed before ShowDialog so that events raised while the modal window is open
            // reach the native handler.
            window.WPFControlEvent += (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            // mainWnd is used as given here, not resolved to its root owner as in the About and My
            // Page windows.
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window._result;
        }

        public string ShowWebShareWindow(IntPtr mainWnd, string filename, string accesstoken)
        {
            WebShareWindow window = new WebShareWindow(accesstoken);
            window.SetFileInfo(filename);
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window._result;
        }

        public string ShowSubscribeWindow(IntPtr mainWnd, int ntype)
        {
            SubscribeWindow window = new SubscribeWindow();
            SetOwner(window, mainWnd);
            // The message type is set before ShowDialog so the window opens with it.
            window.SetMsg(ntype);
            window.ShowDialog();
            return window._result;
        }

        public string ShowLoginWindow(IntPtr mainWnd, bool btask, bool bShowInfo)
        {
            LoginWindow window = new LoginWindow(btask, bShowInfo);
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window._result;
        }

        public string ShowSetPasswordWindow(IntPtr mainWnd)
        {
            SetPasswordWindow window = new SetPasswordWindow();
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window._result;
        }

        public string ShowDecryptWindow(IntPtr mainWnd, string filename)
        {
            // Same flow as CDecryptWindowProxy.ShowDecryptWindow, with its second argument fixed
            // to false.
            DecryptPDFWindow window = new DecryptPDFWindow(filename, false);
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window._password;
        }

        public string ShowPreferenceWindow(IntPtr mainWnd, DocInfo pInfo, CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            PreferenceWindow window = new PreferenceWindow();
            // With a null pInfo, the info fields keep the window's own defaults.
            if (pInfo != null)
            {
                // Each DocInfo field is copied to the matching property; all are strings except
                // IsEditor4.
                window._infoGeneralItem.DocInfo_Title = pInfo.Title;
                window._infoGeneralItem.DocInfo_Subject = pInfo.Subject;
                window._infoGeneralItem.DocInfo_Author = pInfo.Author;
                window._infoGeneralItem.DocInfo_CreationDate = pInfo.CreationDate;
                window._infoGeneralItem.DocInfo_ModDate = pInfo.ModDate;
                window._infoGeneralItem.PDFInfo_NumPage = pInfo.NumPage;
                window._infoGeneralItem.PDFInfo_PageSize = pInfo.PageSize;
                window._infoGeneralItem.PDFInfo_PDFVersion = pInfo.PDFVersion;
                window._infoGeneralItem.PDFInfo_FilePath = pInfo.FilePath;
                window._infoGeneralItem.PDFInfo_FileSize = pInfo.FileSize;
                window._infoGeneralItem.SecInfo_SecurityMethods = pInfo.SecurityMethods;
                window._infoGeneralItem.SecInfo_Print = pInfo.Print;
                window._infoGeneralItem.SecInfo_CopyContents = pInfo.CopyContents;
                window._infoGeneralItem.SecInfo_Annotations = pInfo.Annotations;
                window._infoGeneralItem.SecInfo_DocAssembly = pInfo.DocAssembly;
                window._infoGeneralItem.SecInfo_FormField = pInfo.FormField;
                window._infoGeneralItem.IsEditor4 = pInfo.IsEditor4;
            }
            // Subscribed before the window is shown so the handler hears events from the open
            // dialog.
            window.WPFControlEvent += (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            SetOwner(window, mainWnd);
            window.ShowDialog();
            return window._result;
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Toolbar.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Toolbar.WPFControlEvent -= handler;
        }

        public void SetPageInfo(string curpage, string totalpage)
        {
            // Both values are written straight into the toolbar's page item rather than through a
            // method.
            Toolbar._pageItem.CurPage = curpage;
            Toolbar._pageItem.TotalPage = totalpage;
        }

        public void SetEnablePageBtn(bool prev, bool next)
        {
            Toolbar.SetEnablePageBtn(prev, next);
        }

        public void ShowPane(uint paneId)
        {
            // The uint-to-int cast wraps ids above int.MaxValue to negative values in the default
            // unchecked context.
            Toolbar.ShowPane((int)paneId);
        }

        public void InitializePanes()
        {
            Toolbar.InitializePanes();
        }

        public void SetCheckValue(string btnName, bool bValue)
        {
            Toolbar.SetCheckValue(btnName, bValue);
        }

        public void SetDocumentOpened(bool isOpened)
        {
            // This is static shared state, not the toolbar instance; every reader of
            // Helpers.DocumentInfo sees the change.
            Helpers.DocumentInfo.IsOpened = isOpened;
        }

        public void SetSyncCloud(bool isSyncCloud)
        {
            Helpers.DocumentInfo.IsSyncCloud = isSyncCloud;
        }

        public void SetCurZoom(string curzoom)
        {
            // Like SetPageInfo, this writes the page item field directly.
            Toolbar._pageItem.CurZoom = curzoom;
        }

        public void SetMenuChecked(int nFit, int ViewMode, int useCover, int pageTurnMode)
        {
            Toolbar.SetMenuChecked(nFit, ViewMode, useCover, pageTurnMode);
        }
    }
}
