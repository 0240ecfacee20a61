/*
 * Collects a DRM policy for one file and registers it with the web service using the access token
 * from the constructor. On success it raises a "DRM" event carrying the returned document id and
 * the policy; on failure it shows an error text and raises nothing. The host reports the outcome
 * through ReportWorkCompleted, which closes the window only on success. The static ActiveInstance
 * lets callers reach the window while it is open.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// Registers a DRM policy, then asks the host to protect the file; it reports back.
    /// </summary>
    public partial class DRMWindow : Window
    {
        /// <summary>
        /// Set only by a successful report, so it stays null when the window is closed in any other
        /// way.
        /// </summary>
        public string _result;

        private readonly string _accessToken;
        private string _filename;

        public DRMWindow(string accesstoken)
        {
            InitializeComponent();
            _accessToken = accesstoken;
            // The Closed handler clears the static field again, so it never refers to a closed
            // window.
            ActiveInstance = this;
            Closed += delegate { ActiveInstance = null; };
        }

        public event EventHandler<WPFControlEventArgs> WPFControlEvent;

        public static DRMWindow ActiveInstance;

        public void SetFileInfo(string filename)
        {
            _filename = filename;
            FileName.Text = Path.GetFileName(filename);
        }

        public void SetDefaultCover(string coverPDF)
        {
            Cover.Text = coverPDF;
        }

        public void ReportWorkCompleted(bool bok, string str)
        {
            Status.Text = str;
            // On failure the message stays visible and the window stays open.
            if (bok)
            {
                _result = str;
                Close();
            }
        }

        private void OnApply(object sender, RoutedEventArgs e)
        {
            // The bools format as True or False, and a null date formats as empty: print allowed,
            // copy not allowed and cover "c.pdf" give "print=True;copy=False;cover=c.pdf" after
            // the expire part.
            string policy = string.Format(CultureInfo.InvariantCulture, "expire={0:yyyy-MM-dd};print={1};copy={2};cover={3}", ExpireDate.SelectedDate, AllowPrint.IsChecked, AllowCopy.IsChecked, Cover.Text);
            WebService service = new WebService();
            service._accessToken = _accessToken;
            service.RegisterDrm(_filename, policy);
            // A null result counts as failure, and the event is not raised.
            if (service._result == null)
            {
                Status.SetResourceReference(TextBlock.TextProperty, "DRMError");
                return;
            }
            EventHandler<WPFControlEventArgs> handler = WPFControlEvent;
            if (handler != null)
            {
                // The value prepends the returned doc_id to the policy, as in "doc=" + id + ";" +
                // policy.
                handler(this, new WPFControlEventArgs("DRM", "doc=" + WebService.ReadValue(service._result, "doc_id") + ";" + policy));
            }
        }
    }
}
