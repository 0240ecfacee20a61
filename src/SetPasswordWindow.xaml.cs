/*
 * Asks for a new password twice. OK accepts only a non-empty password that matches its
 * confirmation; otherwise it shows the error and the window stays open.
 */
using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Asks for a new password twice; _result is the password.
    /// </summary>
    public partial class SetPasswordWindow : Window
    {
        /// <summary>
        /// Stays null when the window is closed without a valid OK.
        /// </summary>
        public string _result;

        public SetPasswordWindow()
        {
            InitializeComponent();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            // Either an empty password or a mismatch shows the error.
            if (Password.Password.Length == 0 || Password.Password != Confirm.Password)
            {
                Error.Visibility = Visibility.Visible;
                return;
            }
            _result = Password.Password;
            Close();
        }
    }
}
