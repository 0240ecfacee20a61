/*
 * Holds a MessageBar for WPFControlEvent subscriptions and, separately, opens a fresh modal
 * DecryptPDFWindow on request, returning what that window stored as its password.
 */
using System;

namespace WpfControls
{
    /// <summary>
    /// Wraps a new MessageBar, forwards its Decrypt and Close events and shows the decrypt window.
    /// </summary>
    public class CDecryptWindowProxy : CManagedObjectProxy
    {
        public CDecryptWindowProxy()
            : base(new MessageBar())
        {
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            ((MessageBar)Target).WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            ((MessageBar)Target).WPFControlEvent -= handler;
        }

        public string ShowDecryptWindow(IntPtr mainWnd, string filename, bool bRedeem)
        {
            // Each call builds a new window that has nothing to do with the wrapped MessageBar.
            DecryptPDFWindow window = new DecryptPDFWindow(filename, bRedeem);
            // The owner is set before ShowDialog so the modal window attaches to mainWnd;
            // IntPtr.Zero leaves it unowned.
            SetOwner(window, mainWnd);
            window.ShowDialog();
            // ShowDialog blocks until the window closes, so _password is read only after the user
            // has finished.
            return window._password;
        }
    }
}
