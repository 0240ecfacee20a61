/*
 * Bridges WPF events to native callbacks. Each subclass sets its Target to an EventHandler that
 * wraps the event args in a proxy and passes it to the Action given to SetEventHandler. Handler
 * proxies carry that Target delegate into the controls' Add methods, so the Action can be set or
 * swapped even after subscription.
 */
using System;

namespace WpfControls
{
    public class CEventHandler<TArgs> : CManagedObjectProxy
    {
        private Action<TArgs> _eventHandler;

        /// <summary>
        /// Copies the target delegate through the base and then the Action, so both proxies call
        /// the same native code.
        /// </summary>
        public CEventHandler<TArgs> Assign(CEventHandler<TArgs> o)
        {
            base.Assign(o);
            // On self-assignment the Action is already correct and is left as it is.
            if (o != this)
            {
                _eventHandler = o._eventHandler;
            }
            return this;
        }

        public void SetEventHandler(Action<TArgs> eventHandler)
        {
            // Setting the same Action again changes nothing; passing null clears it, so later
            // events are dropped.
            if (_eventHandler != eventHandler)
            {
                _eventHandler = eventHandler;
            }
        }

        /// <summary>
        /// Calls the stored Action, when one is set, with the args proxy.
        /// </summary>
        protected void Invoke(TArgs args)
        {
            if (_eventHandler != null)
            {
                _eventHandler(args);
            }
        }
    }

    /// <summary>
    /// Its target is the EventHandler that the controls raise; Assign hands it to a handler proxy.
    /// </summary>
    public class CWPFControlEventHandler : CEventHandler<CWPFControlEventArgsProxy>
    {
        public CWPFControlEventHandler()
        {
            // The sender is discarded; only the args reach the Action, wrapped in a new proxy for
            // each event.
            Target = new EventHandler<WPFControlEventArgs>((sender, e) => Invoke(new CWPFControlEventArgsProxy(e)));
        }
    }

    public class CCommandExecuteEventHandler : CEventHandler<CCommandExecuteEventArgsProxy>
    {
        public CCommandExecuteEventHandler()
        {
            // The args proxy's default constructor allocates an empty handle, and the initializer
            // then sets its Target.
            Target = new EventHandler<CommandExecuteEventArgs>((sender, e) => Invoke(new CCommandExecuteEventArgsProxy { Target = e }));
        }
    }

    public class CGotFocusEventHandler : CEventHandler<CGotFocusEventArgsProxy>
    {
        public CGotFocusEventHandler()
        {
            Target = new EventHandler<GotFocusEventArgs>((sender, e) => Invoke(new CGotFocusEventArgsProxy { Target = e }));
        }
    }
}
