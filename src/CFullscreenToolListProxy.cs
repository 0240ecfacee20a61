/*
 * Wraps a FullscreenTool_List and passes WPFControlEvent subscriptions and the current tool group
 * to it.
 */
using System;

namespace WpfControls
{
    public class CFullscreenToolListProxy : CManagedObjectProxy
    {
        public CFullscreenToolListProxy()
            : base(new FullscreenTool_List())
        {
        }

        private FullscreenTool_List ToolList
        {
            get { return (FullscreenTool_List)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            ToolList.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            ToolList.WPFControlEvent -= handler;
        }

        public void SetGroup(int nCurTool)
        {
            // The int goes to SetGroup unchanged.
            ToolList.SetGroup(nCurTool);
        }
    }
}
