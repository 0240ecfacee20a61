/*
 * Wraps a SealList and lets native code attach and detach WPFControlEvent handlers, with the
 * delegate taken from the handler proxy's Target.
 */
using System;

namespace WpfControls
{
    public class CSealListProxy : CManagedObjectProxy
    {
        public CSealListProxy()
            : base(new SealList())
        {
        }

        private SealList List
        {
            get { return (SealList)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            List.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            List.WPFControlEvent -= handler;
        }
    }
}
