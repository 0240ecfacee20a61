/*
 * Builds a WPF window to stand in for a native frame and puts the top toolbar into it as a child
 * window through the proxy classes. Toolbar events go to the console as "name: value", and keys
 * from the thread's message loop are handed to the hosted content while it has focus. The frame's
 * native handle has to exist before the child window is created, and the toolbar is given that
 * handle so its buttons can act on the frame. The login window's result is printed before the
 * application's loop starts.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using WpfControls;

namespace Host
{
    /// <summary>
    /// Plays the native program's part: a frame window that hosts the top toolbar through the
    /// proxies, prints its events and opens the login window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WS_CHILD | WS_VISIBLE gives 0x50000000, so the host window is created as a visible child
        /// of the frame.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;

        [STAThread]
        public static void Main()
        {
            WpfResourceManagerProxy.InitializeLanguage("en");
            Window frame = new Window { Title = "Host", Width = 1000, Height = 600 };
            // EnsureHandle creates the native handle without showing the window, so the child can
            // be parented to it before Show.
            IntPtr frameHwnd = new WindowInteropHelper(frame).EnsureHandle();

            CWpfElementHostProxy host = new CWpfElementHostProxy();
            host.Create(0, WS_CHILD | WS_VISIBLE, 0, 0, 0, 1000, 80, "TopToolbar", frameHwnd);
            CTopToolbarProxy toolbar = new CTopToolbarProxy();
            CUIElementProxy element = new CUIElementProxy();
            // The toolbar is wrapped in an element proxy because SetChild takes that element
            // proxy, not the toolbar itself.
            element.Assign(toolbar);
            host.SetChild(element);

            CWPFControlEventHandler handler = new CWPFControlEventHandler();
            handler.SetEventHandler(args => Console.WriteLine(args.GetControlName() + ": " + args.Value()));
            CWPFControlEventHandlerProxy handlerProxy = new CWPFControlEventHandlerProxy();
            handlerProxy.Assign(handler);
            toolbar.AddEventHandler(handlerProxy);

            // A native message loop hands the keys to the hosted content through the sink.
            IKeyboardInputSinkProxy keyboard = new IKeyboardInputSinkProxy(host);
            ComponentDispatcher.ThreadPreprocessMessage += (ref MSG msg, ref bool handled) =>
            {
                // A message already handled by an earlier subscriber is left alone, and keys are
                // forwarded only while focus is inside the hosted content.
                if (!handled && keyboard.HasFocusWithin())
                {
                    // The sink's answer becomes handled, so a key it uses is not processed again
                    // by the rest of the loop.
                    handled = keyboard.TranslateAccelerator(ref msg);
                }
            };
            toolbar.SetMainFrmHwnd(frameHwnd);

            frame.Closed += delegate { Application.Current.Shutdown(); };
            frame.Show();
            Console.WriteLine("Login: " + new CSideToolbarProxy().ShowLoginWindow(frameHwnd, false, true));
            Application.Current.Run();
        }
    }
}
