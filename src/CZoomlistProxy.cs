/*
 * Wraps a ZoomList and lets native code attach and detach WPFControlEvent handlers, with the
 * delegate taken from the handler proxy's Target.
 */
using System;

namespace WpfControls
{
    public class CZoomlistProxy : CManagedObjectProxy
    {
        public CZoomlistProxy()
            : base(new ZoomList())
        {
        }

        private ZoomList List
        {
            get { return (ZoomList)Target; }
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
