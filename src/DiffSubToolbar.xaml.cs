namespace WpfControls
{
    /// <summary>
    /// Shows or hides the text, image and annotation differences.
    /// </summary>
    public partial class DiffSubToolbar : WPFControl
    {
        public DiffSubToolbar()
        {
            InitializeComponent();
        }
    }
}
