/*
 * The host frame's main toolbar. It fills the recent-file list from the shared reader and enables
 * or disables buttons from the permission flags the host passes. Its Minimize, Maximize and Close
 * buttons send WM_SYSCOMMAND to the frame window, so SetMainFrmHwnd has to be called before they
 * can act on the frame.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// The main toolbar of the host frame; Minimize, Maximize and Close act on the frame.
    /// </summary>
    public partial class MainTopTool : UserToolbar
    {
        /// <summary>
        /// The standard Win32 message and system-command values.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_CLOSE = 0xF060;

        /// <summary>
        /// Zero until SetMainFrmHwnd is called.
        /// </summary>
        private IntPtr _mainFrmHwnd;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public MainTopTool()
        {
            InitializeComponent();
            RefreshRecentList();
        }

        public void SetMainFrmHwnd(IntPtr hwnd)
        {
            _mainFrmHwnd = hwnd;
        }

        public void StopSlideShowUI()
        {
            SlideShow.IsChecked = false;
        }

        public void RefreshRecentList()
        {
            Recent.Items.Clear();
            foreach (RecentFile file in Helpers.ReadRecentList())
            {
                // The path is both the shown text and the Tag, and the favourite mark is not used
                // here.
                Recent.Items.Add(new ComboBoxItem { Content = file.Path, Tag = file.Path });
            }
        }

        /// <summary>
        /// Each flag counts as true when it is nonzero; okToSave enables both Save and SaveAs.
        /// </summary>
        public void UpdatePermissions(int okToAnnot, int okToChange, int okToPrint, int okToSave, int isEncrypted, int isDRM)
        {
            Annotate.IsEnabled = okToAnnot != 0;
            Edit.IsEnabled = okToChange != 0;
            Print.IsEnabled = okToPrint != 0;
            Save.IsEnabled = okToSave != 0;
            SaveAs.IsEnabled = okToSave != 0;
            LockMark.Visibility = isEncrypted != 0 ? Visibility.Visible : Visibility.Collapsed;
            DrmMark.Visibility = isDRM != 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnSysCommand(object sender, RoutedEventArgs e)
        {
            // Any sender other than Minimize or Maximize maps to SC_CLOSE.
            int command = sender == Minimize ? SC_MINIMIZE : sender == Maximize ? SC_MAXIMIZE : SC_CLOSE;
            // SendMessage waits until the frame's window procedure has handled the command.
            SendMessage(_mainFrmHwnd, WM_SYSCOMMAND, (IntPtr)command, IntPtr.Zero);
        }
    }
}
