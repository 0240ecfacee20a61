using System.Windows;
using System.Windows.Controls;

namespace WpfControls
{
    /// <summary>
    /// The user's name and figure, the subscription state and the account buttons.
    /// </summary>
    public partial class UserInfoView : WPFControl
    {
        public UserInfoView()
        {
            InitializeComponent();
        }

        public void SetSubScribe(bool bSub)
        {
            SubscribeState.SetResourceReference(TextBlock.TextProperty, bSub ? "Subscribed" : "Free");
            Subscribe.Visibility = bSub ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
