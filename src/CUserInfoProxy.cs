/*
 * Wraps a UserInfoView and passes it events, keys and subscription state; the user image goes into
 * shared static state instead of the view.
 */
using System;

namespace WpfControls
{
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
            // A null Target casts to a null delegate, so nothing is attached.
            View.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            View.WPFControlEvent -= handler;
        }

        public void TransferKeyMessage(uint key)
        {
            // Key codes above int.MaxValue wrap negative under the default unchecked cast.
            View.TransferKeyMessage((int)key);
        }

        /// <summary>
        /// Sets the shared Helpers.UserInfo, whose figure the view shows.
        /// </summary>
        public void SetUserImage(string szImg)
        {
            Helpers.UserInfo.FigurePath = szImg;
        }

        public void SetSubScribe(bool bSub)
        {
            // The flag goes to the view unchanged.
            View.SetSubScribe(bSub);
        }
    }
}
