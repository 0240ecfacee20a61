/*
 * Wraps a BackStageTopTool and passes it size, menu enabling, user data, login state and button
 * text, with WPFControlEvent subscription through a handler proxy. Every method only delegates;
 * the proxy keeps no state of its own beyond the wrapped tool.
 */
using System;

namespace WpfControls
{
    public class CBackStageTopToolProxy : CManagedObjectProxy
    {
        public CBackStageTopToolProxy()
            : base(new BackStageTopTool())
        {
        }

        private BackStageTopTool Tool
        {
            get { return (BackStageTopTool)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, which += leaves unsubscribed.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Tool.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Tool.WPFControlEvent -= handler;
        }

        public void UpdateSize(int cx, int cy)
        {
            Tool.UpdateSize(cx, cy);
        }

        public void UpdateEnableMenu(string strCommandID, bool bEnable)
        {
            // The menu entry is named by a string id, and bEnable is passed through unchanged.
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

        public void UpdateBtnText(int nBtnText)
        {
            Tool.UpdateBtnText(nBtnText);
        }
    }
}
