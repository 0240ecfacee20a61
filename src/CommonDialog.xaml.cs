namespace WpfControls
{
    /// <summary>
    /// Asks whether to save the changes: Save, DontSave or Cancel.
    /// </summary>
    public partial class CommonDialog : WPFControl
    {
        public CommonDialog()
        {
            InitializeComponent();
        }
    }
}
