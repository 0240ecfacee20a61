/*
 * Wraps a WpfElementHost. Create makes its native window from Win32-style arguments and returns
 * the handle, SetChild places a WPF element in it, and GotFocus handlers are attached through a
 * handler proxy.
 */
using System;
using System.Windows;

namespace WpfControls
{
    public class CWpfElementHostProxy : CManagedObjectProxy
    {
        public CWpfElementHostProxy()
            : base(new WpfElementHost())
        {
        }

        private WpfElementHost Host
        {
            get { return (WpfElementHost)Target; }
        }

        public IntPtr Create(int classStyle, int style, int exStyle, int x, int y, int width, int height, string name, IntPtr parent)
        {
            // All arguments pass through unchanged, and the returned IntPtr is whatever the host's
            // Create gives back.
            return Host.Create(classStyle, style, exStyle, x, y, width, height, name, parent);
        }

        public void SetChild(CUIElementProxy child)
        {
            // The child's Target must be a UIElement; a null Target yields a null element.
            UIElement element = (UIElement)child.Target;
            Host.Element = element;
        }

        public void AddGotFocusHandler(CGotFocusEventHandlerProxy gotFocusEventHandler)
        {
            // Target must be an EventHandler<GotFocusEventArgs>, such as the one
            // CGotFocusEventHandler builds.
            EventHandler<GotFocusEventArgs> handler = (EventHandler<GotFocusEventArgs>)gotFocusEventHandler.Target;
            Host.GotFocus += handler;
        }

        public void RemoveGotFocusHandler(CGotFocusEventHandlerProxy gotFocusEventHandler)
        {
            EventHandler<GotFocusEventArgs> handler = (EventHandler<GotFocusEventArgs>)gotFocusEventHandler.Target;
            Host.GotFocus -= handler;
        }
    }
}
