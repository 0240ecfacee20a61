namespace WpfControls
{
    /// <summary>
    /// Tells that the document is protected by a password, with Decrypt and Close.
    /// </summary>
    public partial class MessageBar : WPFControl
    {
        public MessageBar()
        {
            InitializeComponent();
        }
    }
}
