namespace WpfControls
{
    /// <summary>
    /// The slide show's page buttons, pointer and pen tools and Exit.
    /// </summary>
    public partial class FullscreenTool : WPFControl
    {
        public FullscreenTool()
        {
            InitializeComponent();
        }

        public void SetTool(int nTool)
        {
            CheckOnly(_tools, nTool);
        }
    }
}
