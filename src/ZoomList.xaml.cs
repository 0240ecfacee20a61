namespace WpfControls
{
    /// <summary>
    /// Chooses a zoom percentage or a fit.
    /// </summary>
    public partial class ZoomList : WPFControl
    {
        public ZoomList()
        {
            InitializeComponent();
        }
    }
}
