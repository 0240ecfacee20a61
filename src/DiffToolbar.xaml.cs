namespace WpfControls
{
    /// <summary>
    /// Moves between the differences of two compared documents.
    /// </summary>
    public partial class DiffToolbar : WPFControl
    {
        public DiffToolbar()
        {
            InitializeComponent();
        }
    }
}
