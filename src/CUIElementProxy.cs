/*
 * Carrier for a UIElement; CWpfElementHostProxy.SetChild casts its Target.
 */
namespace WpfControls
{
    public class CUIElementProxy : CManagedObjectProxy
    {
    }
}
