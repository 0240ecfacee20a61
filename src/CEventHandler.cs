using System;

namespace WpfControls
{
    /// <summary>
    /// Stores an Action&lt;TArgs&gt; beside the proxied handle.
    /// </summary>
    public class CEventHandler<TArgs> : CManagedObjectProxy
    {
        private Action<TArgs> _eventHandler;

        public CEventHandler<TArgs> Assign(CEventHandler<TArgs> o)
        {
            // The handle target is copied even on self-assignment; only the stored delegate skips
            // it.
            base.Assign(o);
            if (o != this)
            {
                _eventHandler = o._eventHandler;
            }
            return this;
        }

        /// <summary>
        /// Passing null clears the stored delegate.
        /// </summary>
        public void SetEventHandler(Action<TArgs> eventHandler)
        {
            if (_eventHandler != eventHandler)
            {
                _eventHandler = eventHandler;
            }
        }
    }

    public class CWPFControlEventHandler : CEventHandler<CWPFControlEventArgsProxy>
    {
    }

    public class CCommandExecuteEventHandler : CEventHandler<CCommandExecuteEventArgsProxy>
    {
    }

    public class CGotFocusEventHandler : CEventHandler<CGotFocusEventArgsProxy>
    {
    }
}
