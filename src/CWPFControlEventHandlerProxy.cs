/*
 * Empty carrier whose Target must be an EventHandler<WPFControlEventArgs>, which the
 * AddEventHandler methods cast.
 */
using System;

namespace WpfControls
{
    public class CWPFControlEventHandlerProxy : CManagedObjectProxy
    {
    }
}
