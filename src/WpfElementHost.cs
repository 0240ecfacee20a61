/*
 * Creates a native child window as an HwndSource from the caller's Win32 class, style and extended
 * styles, position, size and parent. It hooks the window procedure, puts Element on as the root
 * visual and returns the handle for the native side. Element may be set before or after Create,
 * since Create uses the stored value. WM_SETFOCUS is reported through GotFocus.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace WpfControls
{
    /// <summary>
    /// Shows a WPF element in a native child window through an HwndSource.
    /// </summary>
    public class WpfElementHost : IDisposable
    {
        private const int WM_SETFOCUS = 0x0007;

        private UIElement _element;

        public event EventHandler<GotFocusEventArgs> GotFocus;

        public HwndSource Source { get; private set; }

        /// <summary>
        /// The root visual of the window; it may be set before Create.
        /// </summary>
        public UIElement Element
        {
            get { return _element; }
            set
            {
                _element = value;
                // Before Create there is no source, so the value is only stored and applied when
                // Create runs.
                if (Source != null)
                {
                    Source.RootVisual = value;
                }
            }
        }

        public IntPtr Create(int classStyle, int style, int exStyle, int x, int y, int width, int height, string name, IntPtr parent)
        {
            HwndSourceParameters parameters = new HwndSourceParameters(name, width, height);
            parameters.WindowClassStyle = classStyle;
            parameters.WindowStyle = style;
            parameters.ExtendedWindowStyle = exStyle;
            parameters.SetPosition(x, y);
            parameters.ParentWindow = parent;
            Source = new HwndSource(parameters);
            // The hook has to be added before the window is used, or no WM_SETFOCUS would reach
            // GotFocus.
            Source.AddHook(WndProc);
            Source.RootVisual = _element;
            return Source.Handle;
        }

        /// <summary>
        /// WM_SETFOCUS carries the window that lost focus in wParam.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SETFOCUS)
            {
                EventHandler<GotFocusEventArgs> handler = GotFocus;
                if (handler != null)
                {
                    handler(this, new GotFocusEventArgs(wParam));
                }
            }
            // handled is never set, so every message, WM_SETFOCUS included, still goes on to WPF's
            // own handling.
            return IntPtr.Zero;
        }

        public void Dispose()
        {
            // Dispose before Create does nothing. Source is kept afterwards.
            if (Source != null)
            {
                Source.Dispose();
            }
        }
    }
}
