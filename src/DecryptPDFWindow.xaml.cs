using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// Asks for a file's password, or with bRedeem its redeem code; cancelled, _password is null.
    /// </summary>
    public partial class DecryptPDFWindow : Window
    {
        public string _password;

        public DecryptPDFWindow(string filename, bool bRedeem)
        {
            InitializeComponent();
            FileName.Text = Path.GetFileName(filename);
            if (bRedeem)
            {
                Prompt.SetResourceReference(TextBlock.TextProperty, "RedeemPrompt");
            }
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            _password = Password.Password;
            Close();
        }
    }
}
