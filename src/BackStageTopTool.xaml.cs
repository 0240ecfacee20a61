using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// The backstage's top bar: Back, the user, and the Subscribe button.
    /// </summary>
    public partial class BackStageTopTool : WPFControl
    {
        public BackStageTopTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the shared Helpers.UserInfo that the user name and image show.
        /// </summary>
        public void UpdateUserData(string strUserProfile, string strUserName)
        {
            Helpers.UserInfo.FigurePath = strUserProfile;
            Helpers.UserInfo.Name = strUserName;
        }

        public void SetLoginState(bool blogined)
        {
            Login.Visibility = blogined ? Visibility.Collapsed : Visibility.Visible;
            User.Visibility = blogined ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// nBtnText (0, 1, 2) picks the Subscribe button's text BtnText{nBtnText}.
        /// </summary>
        public void UpdateBtnText(int nBtnText)
        {
            Subscribe.SetResourceReference(ContentProperty, "BtnText" + nBtnText);
        }
    }
}
