/*
 * Wraps a DiffSubToolbar and passes WPFControlEvent subscriptions and key messages to it.
 */
using System;

namespace WpfControls
{
    public class CDiffSubToolbarProxy : CManagedObjectProxy
    {
        public CDiffSubToolbarProxy()
            : base(new DiffSubToolbar())
        {
        }

        private DiffSubToolbar Toolbar
        {
            get { return (DiffSubToolbar)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Toolbar.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Toolbar.WPFControlEvent -= handler;
        }

        public void TransferKeyMessage(uint key)
        {
            // Key codes above int.MaxValue wrap negative under the default unchecked cast.
            Toolbar.TransferKeyMessage((int)key);
        }
    }
}
