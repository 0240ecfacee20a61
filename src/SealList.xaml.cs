namespace WpfControls
{
    /// <summary>
    /// Chooses a digital stamp or a sticker; the host opens the window.
    /// </summary>
    public partial class SealList : WPFControl
    {
        public SealList()
        {
            InitializeComponent();
        }
    }
}
