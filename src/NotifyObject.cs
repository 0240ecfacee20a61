/*
 * Base class for the items that views bind to. A setter calls SetValue, which stores the value and
 * raises PropertyChanged with the name of the calling property.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WpfControls
{
    /// <summary>
    /// Base of the items that the views bind to.
    /// </summary>
    public class NotifyObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a call from the Name setter
        /// raises "Name".
        /// </summary>
        protected void SetValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // There is no equality check, so every set raises the event, even when the value is
            // unchanged.
            field = value;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
