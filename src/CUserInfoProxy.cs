using System;

namespace WpfControls
{
    /// <summary>
    /// Wraps a new UserInfoView.
    /// </summary>
    public class CUserInfoProxy : CManagedObjectProxy
    {
        public CUserInfoProxy()
            : base(new UserInfoView())
        {
        }

        private UserInfoView View
        {
            get { return (UserInfoView)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            View.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            View.WPFControlEvent -= handler;
        }

        /// <summary>
        /// Takes key messages but does nothing with them.
        /// </summary>
        public void TransferKeyMessage(uint key)
        {
        }

        public void SetUserImage(string szImg)
        {
        }

        /// <summary>
        /// Only the subscription state reaches the view.
        /// </summary>
        public void SetSubScribe(bool bSub)
        {
            View.SetSubScribe(bSub);
        }
    }
}
