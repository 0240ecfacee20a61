/*
 * Wraps a BackStagePage and exposes its CommandExecute event, with the handler taken from a
 * CCommandExecuteEventHandlerProxy, plus a call that refreshes its recent list.
 */
using System;

namespace WpfControls
{
    public class CBackStagePageProxy : CManagedObjectProxy
    {
        public CBackStagePageProxy()
            : base(new BackStagePage())
        {
        }

        private BackStagePage Page
        {
            get { return (BackStagePage)Target; }
        }

        public void AddCommandExecuteHandler(CCommandExecuteEventHandlerProxy commandExecuteEventHandler)
        {
            // Target must be an EventHandler<CommandExecuteEventArgs>, such as the one a
            // CCommandExecuteEventHandler builds; any other type throws InvalidCastException.
            EventHandler<CommandExecuteEventArgs> handler = (EventHandler<CommandExecuteEventArgs>)commandExecuteEventHandler.Target;
            Page.CommandExecute += handler;
        }

        public void RemoveCommandExecuteHandler(CCommandExecuteEventHandlerProxy commandExecuteEventHandler)
        {
            EventHandler<CommandExecuteEventArgs> handler = (EventHandler<CommandExecuteEventArgs>)commandExecuteEventHandler.Target;
            Page.CommandExecute -= handler;
        }

        public void RefreshRecentList()
        {
            Page.RefreshRecentList();
        }
    }
}
