/*
 * Empty carrier whose Target, an EventHandler<CommandExecuteEventArgs>, is cast and passed to
 * CommandExecute subscriptions.
 */
namespace WpfControls
{
    public class CCommandExecuteEventHandlerProxy : CManagedObjectProxy
    {
    }
}
