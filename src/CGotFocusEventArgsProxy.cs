/*
 * Exposes the window handle that lost focus, read from a GotFocusEventArgs Target set by
 * CGotFocusEventHandler.
 */
using System;

namespace WpfControls
{
    public class CGotFocusEventArgsProxy : CManagedObjectProxy
    {
        public IntPtr GetHwndLostFocus()
        {
            return ((GotFocusEventArgs)Target).HwndLostFocus;
        }
    }
}
