using System.Windows;

namespace WpfControls
{
    /// <summary>
    /// The tool palette, with Print and the AI assistant.
    /// </summary>
    public partial class Toolkit : WPFControl
    {
        public Toolkit()
        {
            InitializeComponent();
        }

        public void UpdateCurrentTool(int tool)
        {
            CheckOnly(_tools, tool);
        }

        /// <summary>
        /// The markup tools, Highlight to Shape, need okToAnnot; EditText needs okToChange.
        /// </summary>
        public void UpdatePermissions(int okToAnnot, int okToChange, int okToPrint, int isEncrypted)
        {
            for (int i = 2; i < 9; i++)
            {
                _tools.Children[i].IsEnabled = okToAnnot != 0;
            }
            EditText.IsEnabled = okToChange != 0;
            Print.IsEnabled = okToPrint != 0;
            LockMark.Visibility = isEncrypted != 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public void SetLoginState(int nLoginState)
        {
            Ai.IsEnabled = nLoginState != 0;
        }
    }
}
