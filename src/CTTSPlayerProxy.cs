/*
 * Wraps a TTSPlayer and passes WPFControlEvent subscriptions and text to it.
 */
using System;

namespace WpfControls
{
    public class CTTSPlayerProxy : CManagedObjectProxy
    {
        public CTTSPlayerProxy()
            : base(new TTSPlayer())
        {
        }

        private TTSPlayer Player
        {
            get { return (TTSPlayer)Target; }
        }

        public void AddEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            // A null Target casts to a null delegate, so nothing is attached.
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Player.WPFControlEvent += handler;
        }

        public void RemoveEventHandler(CWPFControlEventHandlerProxy WPFControlEventHandler)
        {
            EventHandler<WPFControlEventArgs> handler = (EventHandler<WPFControlEventArgs>)WPFControlEventHandler.Target;
            Player.WPFControlEvent -= handler;
        }

        public void SetText(string text)
        {
            // The string goes to the player unchanged.
            Player.SetText(text);
        }
    }
}
