namespace WpfControls
{
    /// <summary>
    /// The choices of the slide show's tool: pen and highlighter colours, eraser sizes.
    /// </summary>
    public partial class FullscreenTool_List : WPFControl
    {
        public FullscreenTool_List()
        {
            InitializeComponent();
        }

        public void SetGroup(int nCurTool)
        {
            ShowOnly(_groups, nCurTool);
        }
    }
}
