/*
 * Carrier whose Target, an EventHandler<GotFocusEventArgs>, CWpfElementHostProxy subscribes to the
 * host's GotFocus.
 */
namespace WpfControls
{
    public class CGotFocusEventHandlerProxy : CManagedObjectProxy
    {
    }
}
