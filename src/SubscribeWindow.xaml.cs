using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// Asks the user to subscribe; _result is "subscribe" when the user agrees.
    /// </summary>
    public partial class SubscribeWindow : Window
    {
        public string _result;

        public SubscribeWindow()
        {
            InitializeComponent();
        }

        public void SetMsg(int ntype)
        {
            Msg.SetResourceReference(TextBlock.TextProperty, "SubscribeMsg" + ntype);
        }

        private void OnSubscribe(object sender, RoutedEventArgs e)
        {
            _result = "subscribe";
            Close();
        }
    }
}
