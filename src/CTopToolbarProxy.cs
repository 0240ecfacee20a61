/*
 * Wraps a MainTopTool and passes it keys, size, menu enabling, user data, login state, permissions
 * and the main frame handle, plus requests to stop the slide show UI and refresh the recent list.
 * Each method only delegates to the tool.
 */
using System;

namespace WpfControls
{
    public class CTopToolbarProxy : CManagedObjectProxy
    {
        public CTopToolbarProxy()
            : base(new MainTopTool())
        {
        }

        private MainTopTool Tool
        {
            get { return (MainTopTool)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Tool.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Tool.WPFControlEvent -= handler;
        }

        public void TransferKeyMessage(uint key)
        {
            // Key codes above int.MaxValue wrap negative under the default unchecked cast.
            Tool.TransferKeyMessage((int)key);
        }

        public void UpdateSize(int cx, int cy)
        {
            Tool.UpdateSize(cx, cy);
        }

        public void UpdateEnableMenu(string strCommandID, bool bEnable)
        {
            Tool.UpdateEnableMenu(strCommandID, bEnable);
        }

        public void UpdateUserData(string strUserProfile, string strUserName)
        {
            Tool.UpdateUserData(strUserProfile, strUserName);
        }

        public void SetLoginState(bool blogined)
        {
            Tool.SetLoginState(blogined);
        }

        public void UpdatePermissions(int okToAnnot, int okToChange, int okToPrint, int okToSave, int isEncrypted, int isDRM)
        {
            // Six int flags, two more than the Toolkit version takes: okToSave and isDRM.
            Tool.UpdatePermissions(okToAnnot, okToChange, okToPrint, okToSave, isEncrypted, isDRM);
        }

        public void SetMainFrmHwnd(IntPtr hwnd)
        {
            // The native frame handle is handed to the tool as given.
            Tool.SetMainFrmHwnd(hwnd);
        }

        public void StopSlideShowUI()
        {
            Tool.StopSlideShowUI();
        }

        public void RefreshRecentList()
        {
            Tool.RefreshRecentList();
        }
    }
}
