/*
 * Read-only view of a CommandExecuteEventArgs that CCommandExecuteEventHandler creates for each
 * event, exposing its name and two flags.
 */
namespace WpfControls
{
    public class CCommandExecuteEventArgsProxy : CManagedObjectProxy
    {
        private CommandExecuteEventArgs Args
        {
            // Casts on every read, so Target must already be set to the event args.
            get { return (CommandExecuteEventArgs)Target; }
        }

        public string GetName()
        {
            return Args.Name;
        }

        public bool IsChecked()
        {
            return Args.IsChecked;
        }

        public bool IsFavChange()
        {
            return Args.IsFavChange;
        }
    }
}
