/*
 * Wraps a CommonDialog and lets native code do only one thing: attach and detach WPFControlEvent
 * handlers taken from a handler proxy's Target.
 */
using System;

namespace WpfControls
{
    public class CCommonDialogProxy : CManagedObjectProxy
    {
        public CCommonDialogProxy()
            : base(new CommonDialog())
        {
        }

        private CommonDialog Dialog
        {
            get { return (CommonDialog)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Dialog.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            // Detaching needs the same delegate that was attached.
            Dialog.WPFControlEvent -= handler;
        }
    }
}
