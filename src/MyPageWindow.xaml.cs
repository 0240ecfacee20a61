using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Shows the user's name and email; _result is "logout" when the user logs out.
    /// </summary>
    public partial class MyPageWindow : Window
    {
        public string _result;

        public MyPageWindow(string accesstoken)
        {
            InitializeComponent();
            WebService service = new WebService();
            service._accessToken = accesstoken;
            service.GetUserInfo(0);
            if (service._result != null)
            {
                UserName.Text = WebService.ReadValue(service._result, "name");
                Email.Text = WebService.ReadValue(service._result, "email");
            }
        }

        private void OnLogout(object sender, RoutedEventArgs e)
        {
            _result = "logout";
            Close();
        }
    }
}
