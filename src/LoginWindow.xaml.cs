/*
 * Logs in through the web service with the entered id and password. A failed login shows the error
 * and keeps the window open for another try. A successful one keeps the server's answer in _result
 * and closes.
 */
using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Logs in with id and password; _result is the server's answer (tokens and name).
    /// </summary>
    public partial class LoginWindow : Window
    {
        /// <summary>
        /// Stays null when the window is closed without a successful login.
        /// </summary>
        public string _result;

        public LoginWindow(bool btask, bool bShowInfo)
        {
            InitializeComponent();
            // Each flag shows or collapses its own message.
            TaskMsg.Visibility = btask ? Visibility.Visible : Visibility.Collapsed;
            InfoMsg.Visibility = bShowInfo ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnLogin(object sender, RoutedEventArgs e)
        {
            WebService service = new WebService();
            service.Login(Id.Text, Password.Password);
            // A null answer is treated as a failed login.
            if (service._result == null)
            {
                Error.Visibility = Visibility.Visible;
                return;
            }
            _result = service._result;
            Close();
        }
    }
}
