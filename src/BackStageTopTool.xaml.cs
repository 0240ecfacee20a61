namespace WpfControls
{
    /// <summary>
    /// The backstage's top bar: Back, the user, and the Subscribe button.
    /// </summary>
    public partial class BackStageTopTool : UserToolbar
    {
        public BackStageTopTool()
        {
            InitializeComponent();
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
