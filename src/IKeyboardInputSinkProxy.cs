/*
 * Lets native code drive WPF keyboard input through the element host's IKeyboardInputSink: focus
 * checks, tabbing in, accelerators, mnemonics and characters. The overloads without modifiers read
 * the live Shift, Ctrl and Alt state through GetKeyState and then call the overloads that take
 * ModifierKeys.
 */
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Interop;

namespace WpfControls
{
    public partial class IKeyboardInputSinkProxy : CManagedObjectProxy
    {
        /// <summary>
        /// Win32 virtual-key codes for Shift, Ctrl and Alt; VK_MENU is the Alt key.
        /// </summary>
        private const int VK_SHIFT = 0x10;
        private const int VK_CONTROL = 0x11;
        private const int VK_MENU = 0x12;

        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// The sink is the HwndSource of the element host.
        /// </summary>
        public IKeyboardInputSinkProxy(CWpfElementHostProxy host)
            : base(((WpfElementHost)host.Target).Source)
        {
        }

        /// <summary>
        /// Shares the same sink through a new handle.
        /// </summary>
        public IKeyboardInputSinkProxy(IKeyboardInputSinkProxy o)
            : base(o)
        {
        }

        public IKeyboardInputSinkProxy Assign(IKeyboardInputSinkProxy o)
        {
            // Only the target moves; the method returns this, typed as this class, so calls can
            // chain.
            base.Assign(o);
            return this;
        }

        protected IKeyboardInputSink GetKeyboardInputSink()
        {
            // Cast on each use, so the target must implement IKeyboardInputSink.
            return (IKeyboardInputSink)Target;
        }

        public bool HasFocusWithin()
        {
            return GetKeyboardInputSink().HasFocusWithin();
        }

        public bool TabInto(CTraversalRequestProxy request)
        {
            // Unwraps the request proxy, so changes made with SetWrapped are seen.
            TraversalRequest traversalRequest = (TraversalRequest)request.Target;
            return GetKeyboardInputSink().TabInto(traversalRequest);
        }

        public bool TranslateAccelerator(ref MSG msg)
        {
            // Modifiers are read at call time, not taken from msg.
            return TranslateAccelerator(ref msg, GetCurrentModifiers());
        }

        public bool OnMnemonic(ref MSG msg)
        {
            return OnMnemonic(ref msg, GetCurrentModifiers());
        }

        public bool TranslateChar(ref MSG msg)
        {
            return TranslateChar(ref msg, GetCurrentModifiers());
        }

        public bool TranslateAccelerator(ref MSG msg, ModifierKeys modifiers)
        {
            return GetKeyboardInputSink().TranslateAccelerator(ref msg, modifiers);
        }

        public bool OnMnemonic(ref MSG msg, ModifierKeys modifiers)
        {
            return GetKeyboardInputSink().OnMnemonic(ref msg, modifiers);
        }

        public bool TranslateChar(ref MSG msg, ModifierKeys modifiers)
        {
            return GetKeyboardInputSink().TranslateChar(ref msg, modifiers);
        }

        /// <summary>
        /// GetKeyState reports key state as of the last message this thread read from its queue.
        /// </summary>
        public static ModifierKeys GetCurrentModifiers()
        {
            ModifierKeys modifiers = ModifierKeys.None;
            // The short is sign-extended to int, so a pressed key's high bit 0x8000 survives the
            // mask; with Ctrl and Shift down the result is Shift | Control.
            if ((GetKeyState(VK_SHIFT) & 0x8000) != 0)
            {
                modifiers |= ModifierKeys.Shift;
            }
            if ((GetKeyState(VK_CONTROL) & 0x8000) != 0)
            {
                modifiers |= ModifierKeys.Control;
            }
            if ((GetKeyState(VK_MENU) & 0x8000) != 0)
            {
                modifiers |= ModifierKeys.Alt;
            }
            return modifiers;
        }
    }
}
