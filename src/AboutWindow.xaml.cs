using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// Shows the version and the licence text that the host gives.
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }

        public string AppVersion
        {
            get { return Version.Text; }
            set { Version.Text = value; }
        }

        public string LicenseText
        {
            get { return License.Text; }
            set { License.Text = value; }
        }
    }
}
