using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WpfControls.ViewModel
{
    /// <summary>
    /// The AI dialog's messages, and whether it may send: a document is open and a user is set.
    /// </summary>
    public class ChatViewModel
    {
        private static bool _isReadyToWork;

        /// <summary>
        /// Lets XAML bind to the static IsReadyToWork.
        /// </summary>
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        public ObservableCollection<string> Messages { get; } = new ObservableCollection<string>();

        public static bool IsReadyToWork
        {
            get { return _isReadyToWork; }
            private set
            {
                _isReadyToWork = value;
                EventHandler<PropertyChangedEventArgs> handler = StaticPropertyChanged;
                if (handler != null)
                {
                    handler(null, new PropertyChangedEventArgs("IsReadyToWork"));
                }
            }
        }

        public static void CheckReadyToWork()
        {
            IsReadyToWork = Helpers.DocumentInfo.IsOpened && !string.IsNullOrEmpty(Helpers.UserInfo.Name);
        }
    }
}
