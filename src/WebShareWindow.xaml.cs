/*
 * Keeps the access token and the file path, and shows the file's name. On Share it uploads through
 * a new WebService that carries the token. A null answer shows Error; otherwise the answer's "url"
 * becomes _result and is shown in Link.
 */
using System.IO;
using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Uploads a file to share it; _result is its link.
    /// </summary>
    public partial class WebShareWindow : Window
    {
        public string _result;

        private readonly string _accessToken;
        private string _filename;

        public WebShareWindow(string accesstoken)
        {
            InitializeComponent();
            _accessToken = accesstoken;
        }

        public void SetFileInfo(string filename)
        {
            _filename = filename;
            FileName.Text = Path.GetFileName(filename);
        }

        private void OnShare(object sender, RoutedEventArgs e)
        {
            WebService service = new WebService();
            service._accessToken = _accessToken;
            service.ShareFile(_filename);
            // A later successful attempt hides an Error shown by an earlier failure.
            Error.Visibility = service._result == null ? Visibility.Visible : Visibility.Collapsed;
            if (service._result != null)
            {
                // If the answer lacks "url", _result and Link become null.
                _result = WebService.ReadValue(service._result, "url");
                Link.Text = _result;
            }
        }
    }
}
