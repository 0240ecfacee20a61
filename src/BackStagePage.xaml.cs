using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// New, Open and the recent files with their favourite marks, heard through CommandExecute.
    /// </summary>
    public partial class BackStagePage : UserControl
    {
        public BackStagePage()
        {
            InitializeComponent();
            RefreshRecentList();
        }

        public event EventHandler<CommandExecuteEventArgs> CommandExecute;

        public void RefreshRecentList()
        {
            RecentList.ItemsSource = Helpers.ReadRecentList();
        }

        /// <summary>
        /// New and Open raise their names, a recent file or its favourite CheckBox its path.
        /// </summary>
        private void OnClick(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)e.OriginalSource;
            CheckBox favorite = element as CheckBox;
            EventHandler<CommandExecuteEventArgs> handler = CommandExecute;
            if (handler != null)
            {
                handler(this, favorite != null
                    ? new CommandExecuteEventArgs((string)favorite.Tag, favorite.IsChecked == true, true)
                    : new CommandExecuteEventArgs((string)element.Tag ?? element.Name, false, false));
            }
        }
    }
}
