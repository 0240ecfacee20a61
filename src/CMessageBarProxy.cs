/*
 * Wraps a MessageBar and lets native code attach and detach WPFControlEvent handlers, with the
 * delegate taken from the handler proxy's Target.
 */
using System;

namespace WpfControls
{
    public class CMessageBarProxy : CManagedObjectProxy
    {
        public CMessageBarProxy()
            : base(new MessageBar())
        {
        }

        private MessageBar Bar
        {
            get { return (MessageBar)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            // A null Target casts to a null delegate, so nothing is attached.
            Bar.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Bar.WPFControlEvent -= handler;
        }
    }
}
