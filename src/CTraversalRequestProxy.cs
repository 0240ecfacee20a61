/*
 * Wraps a TraversalRequest made for one focus direction, letting native code read the direction
 * and read or set Wrapped before passing it to IKeyboardInputSinkProxy.TabInto.
 */
using System.Windows.Input;

namespace WpfControls
{
    public class CTraversalRequestProxy : CManagedObjectProxy
    {
        public CTraversalRequestProxy(FocusNavigationDirection focusNavigationDirection)
            : base(new TraversalRequest(focusNavigationDirection))
        {
        }

        private TraversalRequest Request
        {
            get { return (TraversalRequest)Target; }
        }

        public FocusNavigationDirection GetFocusNavigationDirection()
        {
            return Request.FocusNavigationDirection;
        }

        public bool GetWrapped()
        {
            return Request.Wrapped;
        }

        public void SetWrapped(bool wrapped)
        {
            // Changes the wrapped request in place, so a later TabInto sees the new value.
            Request.Wrapped = wrapped;
        }
    }
}
