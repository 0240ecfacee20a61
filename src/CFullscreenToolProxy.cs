/*
 * Wraps a FullscreenTool and passes WPFControlEvent subscriptions and the selected tool number to
 * it.
 */
using System;

namespace WpfControls
{
    public class CFullscreenToolProxy : CManagedObjectProxy
    {
        public CFullscreenToolProxy()
            : base(new FullscreenTool())
        {
        }

        private FullscreenTool Tool
        {
            get { return (FullscreenTool)Target; }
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

        public void SetTool(int nTool)
        {
            // The tool number goes through unchanged.
            Tool.SetTool(nTool);
        }
    }
}
