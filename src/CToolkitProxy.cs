/*
 * Wraps a Toolkit and passes it the current tool, permission flags and login state, with
 * WPFControlEvent subscription through a handler proxy.
 */
using System;

namespace WpfControls
{
    public class CToolkitProxy : CManagedObjectProxy
    {
        public CToolkitProxy()
            : base(new Toolkit())
        {
        }

        private Toolkit Kit
        {
            get { return (Toolkit)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Kit.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Kit.WPFControlEvent -= handler;
        }

        public void UpdateCurrentTool(int tool)
        {
            Kit.UpdateCurrentTool(tool);
        }

        public void UpdatePermissions(int okToAnnot, int okToChange, int okToPrint, int isEncrypted)
        {
            // Permissions arrive as ints rather than bools and pass through unchanged.
            Kit.UpdatePermissions(okToAnnot, okToChange, okToPrint, isEncrypted);
        }

        public void SetLoginState(int nLoginState)
        {
            // Login state is an int here, while the top toolbars take a bool.
            Kit.SetLoginState(nLoginState);
        }
    }
}
